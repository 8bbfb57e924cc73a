using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using QuareTix.Serialization;

namespace QuareTix.PVexpress
{
    /// <summary>
    /// Class to manage different features
    /// </summary>
    public class FeatureSettings : QuareTix.Contracts.IMenuFeatureManager,
                                   QuareTix.Contracts.IPagesManager,
                                   QuareTix.Contracts.IFeaturesManager
    {
        #region Fields

        /// <summary>
        /// Null or empty means no start page is shown. It is set only from the WelcomePage entry of
        /// the configuration file.
        /// </summary>
        private string welcomePage;
        private List<string> visibleMenuItems;
        /// <summary>
        /// Static, so the value is shared by every FeatureSettings instance. It is only ever set to
        /// true in this class, so reading a second file never clears it.
        /// </summary>
        private static bool fullMeteoSynEnabled;
        private bool enableLanguageSelection;
        private List<string> languages;
        private bool enableUnitsSelection;
        private List<string> unitSystems;
        private bool enableSystemSelection;
        private List<string> pvSytems;
        private bool enableFinancialAnalysis;
        private List<string> economySystems;
        private bool multipleAreas;
        private bool photoPlan;
        private bool coverageRatio;
        private bool hasMaxModuleNumber;
        private int maxModuleNumber;
        private bool csvExport;
        private bool showButtonStandardTerms;
        private bool canEnterDBFolder;
        private bool inverterFilterSMA;

        #endregion

        #region Members

        #region IMenuManager

        /// <summary>
        /// Gets all visible menu items
        /// </summary>
        public List<string> VisibleMenuItems
        {
            get
            {
                return visibleMenuItems;
            }
            private set
            {
                visibleMenuItems = value;
            }
        }

        /// <summary>
        /// Returns visibility of a menu item
        /// </summary>
        /// <param name="id">menu item id</param>
        /// <returns>visibility state</returns>
        public bool GuiItemVisible(string id)
        {
            // The match is exact and case-sensitive, so an ID must be spelled in the file exactly
            // as the GUI asks for it. Duplicate entries in the list do no harm here.
            bool visible = VisibleMenuItems.Exists(i => i.Equals(id));
            return visible;
        }

        /// <summary>
        /// Gets a value indicating whether [full meteo syn enabled].
        /// </summary>
        /// <value><c>true</c> if [full meteo syn enabled]; otherwise, <c>false</c>.</value>
        public static bool FullMeteoSyn
        {
            get
            {
                return fullMeteoSynEnabled;
            }
            private set
            {
                fullMeteoSynEnabled = value;
            }
        }
        #endregion

        #region Language

        /// <summary>
        /// Gets a value indicating whether [enable language selection].
        /// </summary>
        /// <value><c>true</c> if [enable language selection]; otherwise, <c>false</c>.</value>
        public bool LanguageSelection
        {
            get
            {
                return enableLanguageSelection;
            }
            private set
            {
                enableLanguageSelection = value;
            }
        }

        /// <summary>
        /// Gets the available languages.
        /// </summary>
        /// <value>The languages.</value>
        public List<string> Languages
        {
            get
            {
                return languages;
            }
            private set
            {
                languages = value;
            }
        }
        #endregion

        #region Units

        /// <summary>
        /// Gets a value indicating whether [enable units selection].
        /// </summary>
        /// <value><c>true</c> if [enable units selection]; otherwise, <c>false</c>.</value>
        public bool UnitsSelection
        {
            get
            {
                return enableUnitsSelection;
            }
            private set
            {
                enableUnitsSelection = value;
            }
        }

        /// <summary>
        /// Gets the unit system.
        /// </summary>
        /// <value>The unit systems.</value>
        public List<string> UnitSystems
        {
            get
            {
                return unitSystems;
            }
            private set
            {
                unitSystems = value;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if a PVSOLunit exists
        /// </summary>
        public bool PVSOLUnits
        {
            get
            {
                // The check is an exact, case-sensitive match against the IDs listed under the
                // Units menu entry. It is true even when unit selection itself is disabled.
                bool isExists = UnitSystems.Contains("PVSOLunits");
                return isExists;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if a USLunit exists
        /// </summary>
        public bool USUnits
        {
            get
            {
                bool isExists = UnitSystems.Contains("USLinits");
                return isExists;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if a USLMetricunit exists
        /// </summary>
        public bool USMetricUnits
        {
            get
            {
                bool isExists = UnitSystems.Contains("USLMetriclinits");
                return isExists;
            }
        }
        #endregion

        #region System

        /// <summary>
        /// Gets a value indicating whether [enable system selection].
        /// </summary>
        /// <value><c>true</c> if [enable system selection]; otherwise, <c>false</c>.</value>
        public bool SystemSelection
        {
            get
            {
                return enableSystemSelection;
            }
            private set
            {
                enableSystemSelection = value;
            }
        }

        /// <summary>
        /// Gets the pv systems.
        /// </summary>
        /// <value>The pv systems.</value>
        public List<string> PvSystems
        {
            get
            {
                return pvSytems;
            }
            private set
            {
                pvSytems = value;
            }
        }
        #endregion

        #region Economy

        /// <summary>
        /// Gets a value indicating whether [enable financial analysis].
        /// </summary>
        /// <value><c>true</c> if [enable financial analysis]; otherwise, <c>false</c>.</value>
        public bool FinancialAnalysis
        {
            get
            {
                return enableFinancialAnalysis;
            }
            private set
            {
                enableFinancialAnalysis = value;
            }
        }

        /// <summary>
        /// Gets the economy systems.
        /// </summary>
        /// <value>The economy systems.</value>
        public List<string> EconomySystems
        {
            get
            {
                return economySystems;
            }
            private set
            {
                economySystems = value;
            }
        }

        /// <summary>
        /// Returns if economical with update
        /// </summary>
        public bool WithTariffUpdate
        {
            get
            {
                // Either of the two IDs switches the tariff update on. The list is never null
                // after ReadFeatures, so this does not throw on an empty configuration.
                int index = EconomySystems.FindIndex(i => (i.Equals("withupdate") || i.Equals("withupdatei")));
                bool withupdate = (index > -1);
                return withupdate;
            }
        }

        /// <summary>
        /// Returns if economical with batterie state update
        /// </summary>
        public bool WithBatterieUpdate
        {
            get
            {
                // This looks in PvSystems, the Systems feature entries, not in EconomySystems.
                int index = PvSystems.FindIndex(i => i.Equals("with_batteryupdate"));
                bool withbat = (index > -1);
                return withbat;
            }
        }

        /// <summary>
        /// Returns if economical with batterie invert state update
        /// </summary>
        public bool WithBatterieInvUpdate
        {
            get
            {
                int index = PvSystems.FindIndex(i => i.Equals("with_bat_inverterupdate"));
                bool withbat = (index > -1);
                return withbat;
            }
        }

        /// <summary>
        /// Returns if economical with generator state update
        /// </summary>
        public bool WithGeneratorUpdate
        {
            get
            {
                int index = PvSystems.FindIndex(i => i.Equals("with_generatorupdate"));
                bool withgenset = (index > -1);
                return withgenset;
            }
        }

        #endregion

        #region Installation area

        /// <summary>
        /// Gets a value indicating whether [multiple areas].
        /// </summary>
        /// <value><c>true</c> if [multiple areas]; otherwise, <c>false</c>.</value>
        public bool MultipleAreas
        {
            get
            {
                return multipleAreas;
            }
            private set
            {
                multipleAreas = value;
            }
        }

        #endregion

        #region Montage

        /// <summary>
        /// Gets a value indicating whether [photo plan].
        /// </summary>
        /// <value><c>true</c> if [photo plan]; otherwise, <c>false</c>.</value>
        public bool PhotoPlan
        {
            get
            {
                return photoPlan;
            }
            private set
            {
                photoPlan = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [coverage ratio].
        /// </summary>
        /// <value><c>true</c> if [coverage ratio]; otherwise, <c>false</c>.</value>
        public bool CoverageRatio
        {
            get
            {
                return coverageRatio;
            }
            private set
            {
                coverageRatio = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [max module number].
        /// </summary>
        /// <value><c>true</c> if [max module number]; otherwise, <c>false</c>.</value>
        public bool HasMaxModuleNumber
        {
            get
            {
                return hasMaxModuleNumber;
            }
            private set
            {
                hasMaxModuleNumber = value;
            }
        }

        /// <summary>
        /// Gets the max module number.
        /// </summary>
        /// <value>The max module number.</value>
        public int MaxModuleNumber
        {
            get
            {
                return maxModuleNumber;
            }
            private set
            {
                maxModuleNumber = value;
            }
        }
        #endregion

        #region Simulation

        /// <summary>
        /// Gets a value indicating whether [CSV export].
        /// </summary>
        /// <value><c>true</c> if [CSV export]; otherwise, <c>false</c>.</value>
        public bool CSVExport
        {
            get
            {
                return csvExport;
            }
            private set
            {
                csvExport = value;
            }
        }
        #endregion

        #region Option Teils

        /// <summary>
        /// Gets a value indicating whether [show button standard terms].
        /// </summary>
        /// <value><c>true</c> if [show button standard terms]; otherwise, <c>false</c>.</value>
        public bool ShowButtonStandardTerms
        {
            get
            {
                return showButtonStandardTerms;
            }
            private set
            {
                showButtonStandardTerms = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [can enter DB folder].
        /// </summary>
        /// <value><c>true</c> if [can enter DB folder]; otherwise, <c>false</c>.</value>
        public bool CanEnterDBFolder
        {
            get
            {
                return canEnterDBFolder;
            }
            private set
            {
                canEnterDBFolder = value;
            }
        }
        #endregion

        #region Inverter

        /// <summary>
        /// Gets a value indicating whether [inverter filter SMA].
        /// </summary>
        /// <value><c>true</c> if [inverter filter SMA]; otherwise, <c>false</c>.</value>
        public bool InverterFilterSMA
        {
            get
            {
                return inverterFilterSMA;
            }
            private set
            {
                inverterFilterSMA = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns <c>true</c> if a welcome page is configured and <c>false</c> otherwise
        /// </summary>
        /// <param name="pageName">Page name to show</param>
        /// <returns>Indication whether the welcome page has to be shown at the start</returns>
        public bool ShowWelcomePage(out string pageName)
        {
            bool showWelcomePage = false;
            // A null and an empty page name are treated the same: no welcome page.
            if (!(String.IsNullOrEmpty(welcomePage)))
            {
                pageName = welcomePage;
                showWelcomePage = true;
            }
            else
            {
                // The out value is never null, so callers can use it without a null check even
                // when this returns false.
                pageName = String.Empty;
            }
            return showWelcomePage;
        }

        #endregion

        #region Method

        /// <summary>
        /// Reads all feature
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns></returns>
        public static FeatureSettings ReadFeatures( string fileName )
        {
            // The defaults are set before the file is checked. A missing or empty file therefore
            // still yields a usable object: Help is the only visible menu item, the standard terms
            // button is shown, and every list is empty rather than null, so the list-based
            // properties do not throw.
            FeatureSettings features = new FeatureSettings();

            features.Languages = new List<string>();
            features.UnitSystems = new List<string>();
            features.VisibleMenuItems = new List<string>();
            // Menu_Help is always visible, whatever the file lists. Entries from the file are
            // appended after it.
            features.VisibleMenuItems.Add( "Menu_Help" );
            // This is the only feature that defaults to on. Nothing in the file can turn it off.
            features.ShowButtonStandardTerms = true;
            features.PvSystems = new List<string>();
            features.EconomySystems = new List<string>();

            // No configuration file is not an error. The defaults above apply.
            if ( !File.Exists( fileName ) )
            {
                return features;
            }

            ConfigFile config = null;
            using ( TextReader reader = new StreamReader( fileName ) )
            {
                XmlSerializer serializer = new XmlSerializer( typeof( ConfigFile ) );

                // Malformed XML makes Deserialize throw. It is not caught here, so the exception
                // reaches the caller.
                config = serializer.Deserialize( reader ) as ConfigFile;
            }

            if ( config == null )
            {
                return features;
            }

            // The three readers only add items or switch flags on. Between them, only the menu
            // reader and the feature reader touch the menu list.
            features.ReadProgramSettings( config );

            features.ReadMenuSettings( config );

            features.ReadFeatureSettings( config );

            return features;
        }

        private void ReadProgramSettings( ConfigFile config )
        {
            if ( config.Program == null )
            {
                return;
            }

            // The comparison is exact and case-sensitive: "True" or "1" leave the flag unchanged.
            if ( config.Program.FullMeteoSyn.ID == "true" )
            {
                FullMeteoSyn = true;
            }
        }

        private void ReadFeatureSettings( ConfigFile config )
        {
            if ( config.Features != null )
            {
                ConfigFileFeatures configFeatures = config.Features;

                if ( configFeatures.Systems != null )
                {
                    // The ID holds the switch for the selection feature, while the SubItems hold
                    // the offered choices. The choices are collected even when the switch is not
                    // "true".
                    if ( configFeatures.Systems.ID == "true" )
                    {
                        SystemSelection = true;
                    }

                    //Add all pv systems
                    if ( configFeatures.Systems.SubItems != null )
                    {
                        foreach ( SubItemType subItem in configFeatures.Systems.SubItems )
                        {
                            PvSystems.Add( subItem.ID );
                        }
                    }
                }

                if ( configFeatures.FinancialAnalisys != null )
                {
                    if ( configFeatures.FinancialAnalisys.ID == "true" )
                    {
                        FinancialAnalysis = true;
                    }

                    //Add all economy systems
                    if ( configFeatures.FinancialAnalisys.SubItems != null )
                    {
                        foreach ( SubItemType subItem in configFeatures.FinancialAnalisys.SubItems )
                        {
                            EconomySystems.Add( subItem.ID );
                        }
                    }
                }

                if ( configFeatures.WelcomePage != null )
                {
                    welcomePage = configFeatures.WelcomePage.ID;
                }

                // These run only when a Features element exists. Without one, every PV field,
                // inverter and simulation flag keeps its default of false.
                ReadPVFieldSettings( configFeatures );
                ReadInverterSettings( configFeatures );
                ReadSimulationSettings( configFeatures );
            }
        }

        private void ReadInverterSettings( ConfigFileFeatures configFeatures )
        {
            if ( configFeatures.Inverters != null )
            {
                // Any one matching entry is enough. Other IDs in the list are ignored.
                foreach ( SubItemType subItem in configFeatures.Inverters )
                {
                    if ( subItem.ID == "INVERTER_LIST_FILTER_SMA" )
                    {
                        InverterFilterSMA = true;
                    }
                }
            }
        }

        private void ReadSimulationSettings( ConfigFileFeatures configFeatures )
        {
            if ( configFeatures.Simulation != null )
            {
                foreach ( SubItemType subItem in configFeatures.Simulation )
                {
                    if ( subItem.ID == "Simulation_With_CSV_Export" )
                    {
                        CSVExport = true;
                    }
                }
            }
        }

        private void ReadPVFieldSettings( ConfigFileFeatures configFeatures )
        {
            if ( configFeatures.PVField != null )
            {
                if ( configFeatures.PVField.MaxNumberOfModules != null )
                {
                    // This assigns the field directly, so the property setter is bypassed. A value
                    // Convert.ToInt32 cannot convert throws and stops the rest of the reading. For
                    // example, a value of "250" gives MaxModuleNumber 250 with HasMaxModuleNumber
                    // true.
                    maxModuleNumber = Convert.ToInt32( configFeatures.PVField.MaxNumberOfModules.Value );
                    // The limit only counts as present when the element exists. Otherwise
                    // MaxModuleNumber stays 0 and HasMaxModuleNumber stays false.
                    HasMaxModuleNumber = true;
                }

                if ( configFeatures.PVField.SubItems != null )
                {
                    // One entry can match at most one of the checks below. Unknown IDs are
                    // ignored, and repeated IDs have no further effect.
                    foreach ( SubItemType subItem in configFeatures.PVField.SubItems )
                    {
                        //Multiple PV areas
                        if ( subItem.ID == "Multiple_PV_areas" )
                        {
                            MultipleAreas = true;
                        }

                        //Coverage ratio
                        if ( subItem.ID == "Coverage_Ratio" )
                        {
                            CoverageRatio = true;
                        }

                        //PhotoPlan
                        if ( subItem.ID == "PhotoPlan" )
                        {
                            PhotoPlan = true;
                        }
                    }
                }
            }
        }

        private void ReadMenuSettings( ConfigFile config )
        {
            if ( config.Menu != null )
            {
                if ( config.Menu.SubItems != null )
                {
                    foreach ( SubItemType subItem in config.Menu.SubItems )
                    {
                        // IDs are added as given, without de-duplication or validation, after the
                        // default Menu_Help.
                        VisibleMenuItems.Add( subItem.ID );
                    }
                }

                if ( config.Menu.Languages != null )
                {
                    if ( config.Menu.Languages.ID == "true" )
                    {
                        // The language menu item is added only through this switch. Listing
                        // Menu_Language among the menu SubItems also makes it visible, but does
                        // not set LanguageSelection.
                        VisibleMenuItems.Add( "Menu_Language" );
                        LanguageSelection = true;
                    }

                    // Languages are collected even when selection is off, so the list can be
                    // non-empty while LanguageSelection is false.
                    if ( config.Menu.Languages.SubItems != null )
                    {
                        foreach ( SubItemType subItem in config.Menu.Languages.SubItems )
                        {
                            Languages.Add( subItem.ID );
                        }
                    }
                }

                if ( config.Menu.Units != null )
                {
                    if ( config.Menu.Units.ID == "true" )
                    {
                        // Same pattern as languages: the menu entry and the flag depend on the ID,
                        // and the unit list is filled regardless.
                        VisibleMenuItems.Add( "Menu_Units" );
                        UnitsSelection = true;
                    }

                    if ( config.Menu.Units.SubItems != null )
                    {
                        foreach ( SubItemType subItem in config.Menu.Units.SubItems )
                        {
                            UnitSystems.Add( subItem.ID );
                        }
                    }
                }

                if ( config.Menu.Options != null )
                {
                    foreach ( SubItemType subItem in config.Menu.Options )
                    {
                        // Only this ID is recognised among the options. Any other option entries
                        // have no effect.
                        if ( subItem.ID == "Menu_Options_DBPath" )
                        {
                            CanEnterDBFolder = true;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
