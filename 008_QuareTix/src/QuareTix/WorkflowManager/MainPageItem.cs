using System;
using System.Linq.Expressions;
using QuareTix.Properties;
using QuareTix.GarroTix;

namespace QuareTix.WorkflowManager
{
    /// <summary>
    /// Steuert ein MainPanelPage; Steuerung für zb: Text, ob die Seite angezeigt wird oder nicht; die Workflowsettings, die Usercontrol-Klasse
    /// </summary>
    public class MainPageItem
    {
        /// <summary>
        /// Boolsches Flag um den Tab zu aktivieren oder deaktivieren
        /// </summary>
        private bool _isPageEnabled;

        /// <summary>
        /// Boolsches Flag für die Anzeige des Tabs, false - Anzeige des Tabs ist nicht sichtbar
        /// </summary>
        private bool _isPageVisible;

        private bool _simBee;

        /// <summary>
        /// Expression für das ResourcenDictionary um die jeweiligen (Umbegung) Ressource-Namen des Tabs zu tanslaten
        /// </summary>
        private Expression<Func<Resources, object>> _valueOfCaptionName;

        /// <summary>
        /// Class-Name der Workflow-Page; entspricht dem UC
        /// </summary>
        private string _className;

        /// <summary>
        /// Identifier der Workflow-Page; entspricht dem Tag der XML
        /// </summary>
        private string _identifier;

        /// <summary>
        /// Bolsches Flag für die Kennzeichnung des Ökonomie-Tabs
        /// </summary>
        private bool _economyPage;

        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { _isPageVisible = value; }
        }

        /// <summary>
        /// A new page starts hidden and enabled, with BeforeSimulation false; the economy flag
        /// keeps its default of false.
        /// </summary>
        public MainPageItem()
        {
            BeforeSimulation = false;
            IsPageVisible = false;
            _isPageEnabled = true;

        }
        
        /// <summary>
        /// This simply wraps _simBee; nothing in this class reads the value.
        /// </summary>
        public bool BeforeSimulation
        {
            get { return _simBee; }
            set { _simBee = value; }
        }

        /// <summary>
        /// Captionname-Expression
        /// </summary>
        public Expression<Func<Resources, object>> CaptionMember
        {
            // The getter is private, so callers read the caption only through CaptionName, which
            // resolves it for the current resources.
            private get { return _valueOfCaptionName; }
            set { _valueOfCaptionName = value; }
        }

        /// <summary>
        /// Captionname, aufgelöst der Expression
        /// </summary>
        public string CaptionName
        {
            get
            {
                // The caption is resolved on every read instead of being cached, so after a
                // language switch the new text shows up without resetting the expression.
                return ResourceHelper.GetString(CaptionMember);
            }
        }

        /// <summary>
        /// Class-Name der Usercontrol
        /// <para>
        /// Es kann mehrere Classnamen für einen Tab geben
        /// </para>
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// Identifier = Tagname der XML, eindeutig
        /// </summary>
        public string Identifier 
        { 
            get { return _identifier; } 
            set { _identifier = value; } 
        }

        /// <summary>
        /// gibt an ob es sich bei diesem Tab um ein MainPageEconomy handelt
        /// </summary>
        public bool IsEconomyPage 
        { 
            get { return _economyPage; }
            set { _economyPage = value; } 
        }

        /// <summary>
        /// Setzt die Freischaltung des Tabs
        /// </summary>
        public bool IsPageEnabled 
        { 
            get { return _isPageEnabled; } 
            set { _isPageEnabled = value; } 
        }

        /// <summary>
        /// Wertet aus ob die zugehörige Page angezeigt werden muss; ergibt sich aus der Flags IsEconomyPage, IsPageVisible und IsPageEnabled
        /// </summary>
        public bool IsPageShown
        {
            get
            {
                // An economy page needs to be both visible and enabled; every other page depends
                // on visibility alone and ignores IsPageEnabled. For example, an economy page that
                // is visible but not enabled returns false, while a normal page in the same state
                // returns true.
                return IsEconomyPage ? IsPageVisible && IsPageEnabled : IsPageVisible;
            }
        }
    }
}
