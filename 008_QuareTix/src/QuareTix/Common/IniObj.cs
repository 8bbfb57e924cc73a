/*
 * Keeps the program's user settings in one lazily created shared object and stores them in an XML
 * file. The constructor sets in-code defaults first. DefaultLoad then reads a default file, and
 * Load reads the user file, so each later source overrides the earlier one for the settings it
 * contains. Both loaders walk the children of the root element and pass each child, by name, to a
 * private loader or to a nested settings class. Save rebuilds the whole document from the Save
 * methods of those same parts and writes it to the user path. Read errors are swallowed, so a
 * damaged file leaves every setting applied before the failing element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Globalization;
using QuareTix.Deklarationen;
using QuareTix.PVSOL.Configuration;

using QuareTix.Properties;

namespace QuareTix.Common
{
    public class IniObj
    {
        /// <summary>
        /// Neither Save nor Load touches this dictionary, so its entries last only as long as the
        /// process.
        /// </summary>
        public Dictionary<string, Dictionary<string, bool>> TransientFeatureDict;

        /// <summary>
        /// Backing field for Instance; it stays null until the first access creates the object.
        /// </summary>
        private static IniObj _IniObj;

        #region Deklarationen

        /// <summary>
        /// Holds the document most recently loaded or built by Save. Each call overwrites it, and
        /// it is only used inside that call.
        /// </summary>
        private XDocument xmlDoc;
        /// <summary>
        /// Set only by the UserUnitSystem setter after its value parsed as a Guid. SaveProjektliste
        /// checks it to decide whether to write the unit system attribute.
        /// </summary>
        private string unitSystemId;
        #endregion

        #region Properties

        /// <summary>
        /// Starts at 10 and is stored as an attribute of the XmlDbGuidHashcode element.
        /// </summary>
        public int AnzahlVsProSeite { get; set; }

        public Favoritenverwaltung Favoriten { get; set; }

        public bool IsProjectStatus { get; set; }

        public bool FormerDbFilesImported { get; set; }

        public bool IsToleranz { get; set; }

        /// <summary>
        /// Stored as numbered LastSelectedBat attributes. LoadLastBats appends to this list without
        /// clearing it first.
        /// </summary>
        public List<Guid> LastBatIDs { get; set; }

        public string LastCompanyId { get; set; }

        /// <summary>
        /// Stored as numbered LastSelectedWrid attributes. LoadDbGuidHashcode appends to this list
        /// without clearing it first.
        /// </summary>
        public List<string> LastWrid { get; set; }

        public ProjectNewConfig ProjectNew { get; set; }

        public string Projekte { get; set; }

        public List<string> RecentProjects { get; set; }

        public bool ResetDb { get; set; }

        /// <summary>
        /// Cleared by DeleteIniFile. Save does not write it.
        /// </summary>
        public bool ResetIni { get; set; }

        public bool ShowPageChangeMessage { get; set; }

        public bool ShowSimulationAbortedMessage { get; set; }

        public string Sprache { get; set; }

        public Internet_Update Update { get; set; }

        public Benutzerdaten UserData { get; set; }

        /// <summary>
        /// The getter reads the global UnitExtension value rather than the stored string, so Save
        /// writes whatever unit system is active at that moment.
        /// </summary>
        public string UserUnitSystem
        {
            get 
            { 
                return UnitExtension.Instance.UnitSystemID.ToString();
            }
            set 
            {
                try
                {
                    // new Guid throws on a null or badly formatted value. The empty catch then
                    // leaves both the global unit system and unitSystemId unchanged.
                    UnitExtension.Instance.UnitSystemID = new Guid(value);
                    unitSystemId = value;
                }
                catch 
                {
                }
            }
        }

        /// <summary>
        /// Maps an element name to a list of Guids. Each key becomes an XML element name on Save,
        /// so it must be a valid XML name.
        /// </summary>
        public Dictionary<string, List<Guid>> ChoosedDbCharacteristic { get; set; }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Protected, so the class can only be built through Instance or by a subclass.
        /// </summary>
        protected IniObj()
        {
            TransientFeatureDict = new Dictionary<string, Dictionary<string, bool>>();
            FormerDbFilesImported = false;
            IsProjectStatus = true;
            ShowPageChangeMessage = true;
            ShowSimulationAbortedMessage = true;
            Favoriten = new Favoritenverwaltung();
            Projekte = string.Empty;
            LastCompanyId = string.Empty;
            Sprache = string.Empty;
            AnzahlVsProSeite = 10;
            IsToleranz = true;
            ChoosedDbCharacteristic = new Dictionary<string, List<Guid>>();
            LastWrid = new List<string>();
            LastBatIDs = new List<Guid>();
            RecentProjects = new List<string>();
            ProjectNew = new ProjectNewConfig();
            UserData = new Benutzerdaten();
            Update = new Internet_Update();
            // The order matters: DefaultLoad runs before Load so the user file can override the
            // default file. Both override the assignments above.
            DefaultLoad();
            Load();
        }

        public static IniObj Instance
        {
            // The object, and with it both file reads, is created on the first access only. Later
            // accesses return the same object.
            get { return _IniObj ?? (_IniObj = new IniObj()); }
        }

        #endregion

        public void DefaultLoad()
        {
            // fill data from default ini
            if (File.Exists(ConfigInfo.IniDefaultPath))
            {
                try
                {
                    xmlDoc = XDocument.Load(ConfigInfo.IniDefaultPath);
                    // Wraps the file's root element inside a new element with the same name.
                    // root.Elements() therefore yields the file's root element itself, and the
                    // loop below runs once. If the file has no such root, xmlDoc.Element returns
                    // null, the wrapper stays empty, and nothing is loaded.
                    var root = new XElement(Common.XmlRootIni, xmlDoc.Element(Common.XmlRootIni));

                    foreach (var elem in root.Elements())
                    {
                        // If this attribute is missing, .Value throws, and the catch ends reading
                        // of the default file at this point.
                        string statusProjekt = elem.Attribute(Common.XmlIsProjectStatus).Value;
                        IsProjectStatus = Convert.ToBoolean(statusProjekt);

                        foreach (var unterelem in elem.Elements())
                        {
                            // The default file only supplies the shared elements and the language.
                            // Last companies, favourites, recent projects and similar items come
                            // only from the user file.
                            this.LoadCommonElement(unterelem);

                            if (unterelem.Name == Common.XmlSelectedLanguage)
                            {
                                this.LoadSprache(unterelem);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes only the user file and leaves the default file in place. The next load of a new
        /// instance would therefore fall back to the defaults.
        /// </summary>
        public void DeleteIniFile()
        {
            if (File.Exists(ConfigInfo.IniPath))
            {
                File.Delete(ConfigInfo.IniPath);
            }
            ResetIni = false;
        }

        /// <summary>
        /// Applies the user file on top of the values already set. Each child element name is
        /// checked against every known name, so one element can only reach the loaders whose name
        /// it matches. An exception in any loader ends the loop, and the settings applied before it
        /// stay in effect.
        /// </summary>
        public void Load()
        {
            // lade alles aus ini, sofern vorhanden
            if (File.Exists(ConfigInfo.IniPath))
            {
                try
                {
                    xmlDoc = XDocument.Load(ConfigInfo.IniPath);
                    var root = new XElement(Common.XmlRootIni, xmlDoc.Element(Common.XmlRootIni));

                    foreach (var elem in root.Elements())
                    {
                        string statusProjekt = elem.Attribute(Common.XmlIsProjectStatus).Value;
                        // Unlike the three optional flags below, this attribute is required. If it
                        // is missing, the whole user file is skipped after any earlier
                        // assignments.
                        IsProjectStatus = Convert.ToBoolean(statusProjekt);

                        if (elem.Attribute(Common.XmlPageChangeMessage) != null)
                        {
                            string messageProjektseiteWechseln = elem.Attribute(Common.XmlPageChangeMessage).Value;
                            // Convert.ToBoolean accepts "True" or "False" in any case, which
                            // matches the bool.ToString output that Save writes.
                            ShowPageChangeMessage = Convert.ToBoolean(messageProjektseiteWechseln);
                        }

                        if (elem.Attribute(Common.XmlFormerDbFilesImported) != null)
                        {
                            string messageImportierteDbs = elem.Attribute(Common.XmlFormerDbFilesImported).Value;
                            FormerDbFilesImported = Convert.ToBoolean(messageImportierteDbs);
                        }

                        if (elem.Attribute(Common.XmlSimulationAbortedMessage) != null)
                        {
                            string messageAbortedSimulation = elem.Attribute(Common.XmlSimulationAbortedMessage).Value;
                            ShowSimulationAbortedMessage = Convert.ToBoolean(messageAbortedSimulation);
                        }

                        foreach (var unterelem in elem.Elements())
                        {
                            this.LoadCommonElement(unterelem);

                            if (unterelem.Name == Common.XmlSelectedLanguage)
                            {
                                this.LoadSprache(unterelem);
                            }
                            if (unterelem.Name == Common.XmlDbGuidHashcode)
                            {
                                // This element also carries LastCompanyId. The XmlLetzteFirma
                                // element that follows in saved files sets it again, so that
                                // element's value is the one kept.
                                this.LoadDbGuidHashcode(unterelem);
                            }
                            if (unterelem.Name == Common.XmlLetzteFirma)
                            {
                                this.LoadLastBats(unterelem);
                            }
                            // gewählte Datenbankmerkmal-Elemente
                            if (unterelem.Name == Common.XmlChoosedDbCharacteristic)
                            {
                                // Adds keys with Dictionary.Add, which throws for a key already
                                // present. Running Load again on a filled instance therefore stops
                                // at this element.
                                this.LoadChoosedDbCharacteristic(unterelem);
                            }
                            // Favoriten-Elemente
                            if (unterelem.Name == Common.XmlFavoritenverwaltung)
                            {
                                this.Favoriten.Load(unterelem);
                            }
                            // Zuletzt geöffnete Projekte
                            if (unterelem.Name == Common.XmlRecentProjects)
                            {
                                this.LoadRecentProjects(unterelem);
                            }
                        }
                    }
                }
                catch
                {
                    //Fehler wird nicht gemeldet, falls Lesevorgang nicht funktioniert
                }
            }
        }

        public void Save()
        {
            // Child elements and attributes are passed in one list. LINQ to XML places the
            // XAttribute items on the root element, and the loaders read them back from there. A
            // null from Favoriten.Save is skipped as content, so no favourites element is written.
            xmlDoc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"),
                new XElement(Common.XmlRootIni, 
                    ProjectNew.Save(),
                    UserData.Save(),
                    Update.Save(),
                    this.SaveProjektliste(),
                    SaveDbGuidHashcode(),
                    this.SaveLastBats(),
                    this.SaveChoosedDbCharacteristic(),
                    this.SaveSprache(),
                    Favoriten.Save(),
                    this.SaveRecentProjects(),
                    new XAttribute(Common.XmlIsProjectStatus, IsProjectStatus.ToString()),
                    new XAttribute(Common.XmlPageChangeMessage, ShowPageChangeMessage.ToString()),
                    new XAttribute(Common.XmlSimulationAbortedMessage, ShowSimulationAbortedMessage.ToString()),
                    new XAttribute(Common.XmlFormerDbFilesImported, FormerDbFilesImported.ToString())));
            // No try block here, so I/O or XML errors from writing reach the caller.
            xmlDoc.Save(ConfigInfo.IniPath);
        }

        #region private Methoden

        /// <summary>
        /// Each child element name becomes a key. Its value is every attribute whose name starts
        /// with the item prefix, parsed as Guids in document order. A malformed Guid throws and
        /// ends Load through its catch.
        /// </summary>
        private void LoadChoosedDbCharacteristic(XContainer unterelem)
        {
            // schreibe gewählte Datenbankmerkmale in Dictionary

            foreach (var dbChar in unterelem.Elements())
            {
                string dbCharCaption = dbChar.Name.ToString();

                List<Guid> createdGuidList = dbChar.Attributes().Where(att => att.Name.ToString().StartsWith(Common.XmlSelectedDbCharacteristicItems)).Select(att => new Guid(att.Value)).ToList();
                ChoosedDbCharacteristic.Add(dbCharCaption, createdGuidList);
            }
        }

        private XElement SaveChoosedDbCharacteristic()
        {
            var elem = new XElement(Common.XmlChoosedDbCharacteristic);
            foreach (KeyValuePair<string, List<Guid>> keyValuePair in ChoosedDbCharacteristic)
            {
                // The index makes attribute names unique within an element. For example, three
                // Guids become the prefix plus 0, 1 and 2, which the StartsWith filter in
                // LoadChoosedDbCharacteristic matches again.
                int index = 0;
                var unterelem = new XElement(keyValuePair.Key);
                foreach (Guid guid in keyValuePair.Value)
                {
                    unterelem.Add(new XAttribute(Common.XmlSelectedDbCharacteristicItems + index, guid.ToString()));
                    index++;
                }
                elem.Add(unterelem);

            }
            return elem;
        }

        /// <summary>
        /// Sets the global unit system directly and does not touch unitSystemId. A unit system read
        /// only from this element is therefore not rewritten by SaveProjektliste.
        /// </summary>
        private void LoadSelectedTypes(XElement unterelem)
        {
            var attProjekt = from a in unterelem.Attributes()
                             where a.Name == Common.XmlSelectedUnitSystem
                             select a;

            foreach (var att in attProjekt)
            {
                UnitExtension.Instance.UnitSystemID = new Guid(att.Value);
            }
        }

        /// <summary>
        /// Reads both the project list string and the unit system from one element. It matches
        /// every attribute, so if a name repeats, the last one wins.
        /// </summary>
        private void LoadProjektliste(XElement unterelem)
        {
            foreach (var att in unterelem.Attributes())
            {
                if (att.Name == Common.XmlProjektliste)
                {
                    this.Projekte = att.Value;
                }
                if (att.Name == Common.XmlSelectedUnitSystem)
                {
                    // Goes through the property setter, so an invalid Guid is ignored there, and a
                    // valid one also updates unitSystemId for the next Save.
                    UserUnitSystem = att.Value;
                }
            }
        }

        private XElement SaveProjektliste()
        {
            var elem = new XElement(Common.XmlProjektliste, new XAttribute(Common.XmlProjektliste, Projekte));
            // The unit system attribute is written only when a valid id was set during this run,
            // either from the ini or from a caller.
            if (!unitSystemId.IsEmpty())
            {
                elem.Add(new XAttribute(Common.XmlSelectedUnitSystem, UserUnitSystem));
            }

            return elem;
        }

        /// <summary>
        /// The container and each entry share the same name, and every entry holds its project name
        /// in an attribute also of that name. For projects a and b this gives R holding R R="a" and
        /// R R="b".
        /// </summary>
        private XElement SaveRecentProjects()
        {
            var elem = new XElement(Common.XmlRecentProjects);

            foreach (string projektname in this.RecentProjects)
            {
                // XAttribute rejects a null value, so every entry in RecentProjects must be
                // non-null at Save.
                elem.Add(new XElement(Common.XmlRecentProjects, new XAttribute(Common.XmlRecentProjects, projektname)));
            }

            return elem;
        }

        /// <summary>
        /// Handles the elements that both the default file and the user file may contain.
        /// DefaultLoad and Load both call it for every child element.
        /// </summary>
        private void LoadCommonElement(XElement unterelem)
        {
            if (unterelem.Name == Common.XmlUserData)
            {
                // Passes false, so an image path from the ini is kept as written and not combined
                // with the images folder.
                this.UserData.Load(unterelem, false);
            }
            if (unterelem.Name == Common.XmlDbUpdate)
            {
                this.Update.Load(unterelem);
            }
            if (unterelem.Name == Common.XmlProjektliste)
            {
                this.LoadProjektliste(unterelem);
            }
            if (unterelem.Name == Common.XmlProjectNewConfig)
            {
                this.ProjectNew.Load(unterelem);
            }
            if (unterelem.Name == Common.XmlSelectedTypes)
            {
                this.LoadSelectedTypes(unterelem);
            }
        }

        private void LoadRecentProjects(XContainer unterelem)
        {
            // Replaces the list instead of adding to it, so repeated loads do not build up
            // duplicates.
            this.RecentProjects = new List<string>();
            // Reads only attributes named XmlRecentProjects on the matching child elements, in
            // document order, which keeps the order the list was saved in.
            var projektnamen = from a in unterelem.Elements(Common.XmlRecentProjects).SelectMany(xElement => xElement.Attributes())
                               where a.Name == Common.XmlRecentProjects
                               select a;
            foreach (var projektname in projektnamen)
            {
                this.RecentProjects.Add(projektname.Value);
            }
        }

        /// <summary>
        /// The language is read from the attribute SaveSprache writes; the last one wins.
        /// </summary>
        private void LoadSprache(XElement unterelem)
        {
            var attSprache = from a in unterelem.Attributes()
                             where a.Name == Common.XmlSelectedLanguage
                             select a;

            foreach (var att in attSprache)
            {
                this.Sprache = att.Value;
            }
        }

        private XElement SaveSprache()
        {
            var elem = new XElement(Common.XmlSelectedLanguage, new XAttribute(Common.XmlSelectedLanguage, Sprache));
            return elem;
        }

        /// <summary>
        /// LastCompanyId comes from the XmlLetzteFirma attribute, and each attribute whose name
        /// starts with LastSelectedBat adds one Guid.
        /// </summary>
        private void LoadLastBats(XElement unterelem)
        {
            foreach (var att in unterelem.Attributes())
            {
                if (att.Name == Common.XmlLetzteFirma)
                {
                    this.LastCompanyId = att.Value;
                }
                if (att.Name.ToString().StartsWith("LastSelectedBat"))
                {
                    // A value that is not a Guid throws and ends Load through its catch. IDs
                    // already added stay in the list.
                    this.LastBatIDs.Add(new Guid(att.Value));
                }
            }
        }

        private XElement SaveLastBats()
        {
            // LastCompanyId is written here and again in SaveDbGuidHashcode, so both elements
            // carry the same value.
            var elem = new XElement(Common.XmlLetzteFirma, new XAttribute(Common.XmlLetzteFirma, LastCompanyId));

            int index = 0;
            foreach (Guid id in LastBatIDs)
            {
                elem.Add(new XAttribute("LastSelectedBat" + index, id.ToString()));
                index++;
            }
            return elem;
        }

        /// <summary>
        /// Besides its own values, this reads LastCompanyId and the LastSelectedWrid entries.
        /// Non-numeric page counts and non-boolean tolerance text throw here.
        /// </summary>
        private void LoadDbGuidHashcode(XElement unterelem)
        {
            foreach (var att in unterelem.Attributes())
            {
                if (att.Name == Common.XmlLetzteFirma)
                {
                    this.LastCompanyId = att.Value;
                }
                if (att.Name == Common.XmlAnzahlVs)
                {
                    this.AnzahlVsProSeite = Convert.ToInt32(att.Value);
                }
                if (att.Name == Common.XmlToleranz)
                {
                    this.IsToleranz = Convert.ToBoolean(att.Value);
                }
                if (att.Name.ToString().StartsWith("LastSelectedWrid"))
                {
                    this.LastWrid.Add(att.Value);
                }
            }
        }

        /// <summary>
        /// The bool and int are written through XAttribute's XML formatting as lowercase true/false
        /// and a plain integer. Convert.ToBoolean and Convert.ToInt32 read these back.
        /// </summary>
        private XElement SaveDbGuidHashcode()
        {
            var elem = new XElement(Common.XmlDbGuidHashcode, new XAttribute(Common.XmlLetzteFirma, LastCompanyId),
                    new XAttribute(Common.XmlAnzahlVs, AnzahlVsProSeite),
                    new XAttribute(Common.XmlToleranz, IsToleranz));

            int counter = 0;
            foreach (var wrid in LastWrid)
            {
                // Names run LastSelectedWrid0, LastSelectedWrid1 and so on, matching the
                // StartsWith check in LoadDbGuidHashcode.
                elem.Add(new XAttribute("LastSelectedWrid" + counter, wrid));
                counter = counter + 1;
            }

            return elem;
        }
        #endregion
        #region UserDataClass

        /// <summary>
        /// Company and contact details for the user, plus label strings for display that are built
        /// from resources.
        /// </summary>
        public class Benutzerdaten
        {
            #region Deklarationen

            private string m_adresse1;
            private string m_adresse2;
            private string m_ansprechpartner;
            private string m_bildpfad;
            private string m_EMail;
            private string m_land;
            private string m_telefax;
            private string m_telefon;
            private string m_unternehmen;

            #endregion

            #region Konstruktoren

            /// <summary>
            /// All fields start empty. The text properties depend on that, and Save also needs them
            /// non-null.
            /// </summary>
            public Benutzerdaten()
            {
                m_ansprechpartner = string.Empty;
                m_unternehmen = string.Empty;
                m_adresse1 = string.Empty;
                m_adresse2 = string.Empty;
                m_land = string.Empty;
                m_telefon = string.Empty;
                m_telefax = string.Empty;
                m_EMail = string.Empty;
                m_bildpfad = string.Empty;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Only the contact name, company and both address lines count. Phone, fax, mail and
            /// country are ignored.
            /// </summary>
            public bool NothingIsDefined
            {
                get { return Ansprechpartner.IsEmpty() && Unternehmen.IsEmpty() && Adresse1.IsEmpty() && Adresse2.IsEmpty(); }
            }

            public string Adresse1
            {
                get { return m_adresse1; }
                set { m_adresse1 = value; }
            }

            public string Adresse2
            {
                get { return m_adresse2; }
                set { m_adresse2 = value; }
            }

            public string Ansprechpartner
            {
                get { return m_ansprechpartner; }
                set { m_ansprechpartner = value; }
            }

            public string AnsprechpartnerOderLeertext
            {
                // Shows the resource placeholder only when all four fields checked by
                // NothingIsDefined are empty.
                get { return NothingIsDefined ? Resources.RS_Benutzerdaten_eingeben : Ansprechpartner; }
            }

            public string AnsprechpartnerText
            {
                get
                {
                    return !Ansprechpartner.IsEmpty()
                               ? string.Format("{0}: ", Resources.RS_Ansprechpartner)
                               : string.Empty;
                }
            }

            public string Bildpfad
            {
                get { return m_bildpfad; }
                set { m_bildpfad = value; }
            }

            public string EMail
            {
                get { return m_EMail; }
                set { m_EMail = value; }
            }

            public string FaxText
            {
                // Compares against an empty string only, so a null Telefax still produces the
                // label followed by ": ". The same holds for MailText and TelefonText.
                get { return Telefax == string.Empty ? string.Empty : string.Format("{0}: {1}", Resources.RS_Telefax, Telefax); }
            }

            public string Land
            {
                get { return m_land; }
                set { m_land = value; }
            }

            public string MailText
            {
                get { return EMail == string.Empty ? string.Empty : string.Format("{0}: {1}", Resources.RS_Mail, EMail); }
            }

            public string Telefax
            {
                get { return m_telefax; }
                set { m_telefax = value; }
            }

            public string Telefon
            {
                get { return m_telefon; }
                set { m_telefon = value; }
            }

            public string TelefonText
            {
                get { return Telefon == string.Empty ? string.Empty : string.Format("{0}: {1}", Resources.RS_Telefon, Telefon); }
            }

            public string Unternehmen
            {
                get { return m_unternehmen; }
                set { m_unternehmen = value; }
            }

            public string UnternehmenOderLeertext
            {
                // Uses IsNullOrEmpty, so a null company also shows the placeholder.
                get { return string.IsNullOrEmpty(Unternehmen) ? Resources.RS_Benutzerdaten_eingeben : Unternehmen; }
            }

            #endregion

            #region public Methoden

            /// <summary>
            /// Matches each attribute against the known names, so unknown attributes are ignored
            /// and a repeated name keeps its last value.
            /// </summary>
            public void Load(XElement elem, bool isDefault)
            {
                foreach (XAttribute att in elem.Attributes())
                {
                    if (att.Name == Common.XmlAnsprechpartner)
                    {
                        Ansprechpartner = att.Value;
                    }
                    if (att.Name == Common.XmlUnternehmen)
                    {
                        Unternehmen = att.Value;
                    }
                    if (att.Name == Common.XmlAdresse1)
                    {
                        Adresse1 = att.Value;
                    }
                    if (att.Name == Common.XmlAdresse2)
                    {
                        Adresse2 = att.Value;
                    }
                    if (att.Name == Common.XmlLandPlzOrt)
                    {
                        Land = att.Value;
                    }
                    if (att.Name == Common.XmlTelefon)
                    {
                        Telefon = att.Value;
                    }
                    if (att.Name == Common.XmlTelefax)
                    {
                        Telefax = att.Value;
                    }
                    if (att.Name == Common.XmlEmail)
                    {
                        EMail = att.Value;
                    }
                    if (att.Name == Common.XmlBildpfad)
                    {
                        Bildpfad = att.Value;
                    }
                    // Runs inside the attribute loop, once per attribute, combining the images
                    // folder with Bildpfad. With isDefault set to false, as LoadCommonElement
                    // passes, it never runs.
                    if (isDefault)
                    {
                        Bildpfad = Path.Combine(ConfigInfo.ImagesDir, Bildpfad);
                    }
                }
            }

            /// <summary>
            /// Writes all nine fields as attributes of one element. XAttribute rejects null, so
            /// each property must hold a string.
            /// </summary>
            public XElement Save()
            {
                var elem = new XElement(Common.XmlUserData,
                                            new XAttribute(Common.XmlAnsprechpartner, Ansprechpartner),
                                            new XAttribute(Common.XmlUnternehmen, Unternehmen),
                                            new XAttribute(Common.XmlAdresse1, Adresse1),
                                            new XAttribute(Common.XmlAdresse2, Adresse2),
                                            new XAttribute(Common.XmlLandPlzOrt, Land),
                                            new XAttribute(Common.XmlTelefon, Telefon),
                                            new XAttribute(Common.XmlTelefax, Telefax),
                                            new XAttribute(Common.XmlEmail, EMail),
                                            new XAttribute(Common.XmlBildpfad, Bildpfad));
                return elem;
            }

            #endregion
        }

        #endregion

        #region"Favoritenverwaltung"

        /// <summary>
        /// Holds the favourites element as read, without parsing it, and writes it back unchanged.
        /// </summary>
        public class Favoritenverwaltung
        {
            public XElement AlleFavoriten { get; set; }

            public void Load(XElement xe)
            {
                // Keeps a reference to the element from the loaded document rather than a copy.
                this.AlleFavoriten = xe;
            }

            public XElement Save()
            {
                // Returns null until Load has run, and Save of the enclosing class then writes no
                // favourites element.
                XElement elem = (XElement)this.AlleFavoriten;
                return elem;
            }
        }
        #endregion

        #region Update

        public class Internet_Update
        {
            public Internet_Update()
            {
                // Defaults to true. LastUpdate stays at DateTime.MinValue until a file provides
                // it.
                this.IsOnceADay = true;
            }

            public bool IsOnceADay { get; set; }

            public DateTime LastUpdate { get; set; }

            public void Load(XElement elem)
            {
                foreach (XAttribute att in elem.Attributes())
                {
                    if (att.Name == Common.XmlIsOnceADay)
                    {
                        IsOnceADay = att.Value.ToBool();
                    }
                    if (att.Name == Common.XmlLastUpdate)
                    {
                        // Parsed with the invariant culture so the stored date reads the same
                        // under any UI culture. Text that cannot be parsed throws and ends Load.
                        LastUpdate = DateTime.Parse(att.Value, CultureInfo.InvariantCulture);
                    }
                }
            }

            public XElement Save()
            {
                var elem = new XElement(Common.XmlDbUpdate,
                                            new XAttribute(Common.XmlIsOnceADay, IsOnceADay.ToString()),
                                            new XAttribute(Common.XmlLastUpdate, LastUpdate.ToInvString()));
                return elem;
            }
        }
        #endregion

        #region"ProjectNewConfig"

        public class ProjectNewConfig
        {
            #region Deklarationen

            private string myClimateData;
            private string myCountry;
            private bool myIsInitialised;
            private RegionalTemplate myRegionalTemplate;

            #endregion

            #region Konstruktoren

            public ProjectNewConfig()
            {
                this.IsInitialised = false;
                this.Country = string.Empty;
                this.ClimateData = string.Empty;
            }

            #endregion

            #region Properties

            public static List<RegionalTemplate> AvailableTemplates
            {
                get
                {
                    // Checks the disk on every access. An enum member is available only if a
                    // subfolder with exactly its name exists under ConfigFswDir.
                    return Enum.GetValues(typeof(RegionalTemplate)).Cast<RegionalTemplate>().Where(member => Directory.Exists(Path.Combine(ConfigInfo.ConfigFswDir, member.ToString()))).ToList();
                }
            }

            public string ClimateData
            {
                get { return myClimateData; }
                set { myClimateData = value; }
            }

            public string Country
            {
                get { return myCountry; }
                set { myCountry = value; }
            }

            public bool IsInitialised
            {
                get { return myIsInitialised; }
                set { myIsInitialised = value; }
            }

            public RegionalTemplate RegionalTemplate
            {
                get { return myRegionalTemplate; }
                set { myRegionalTemplate = value; }
            }

            #endregion

            #region public Methoden

            public ProjectNewConfig Clone()
            {
                // A shallow copy. All fields are strings, a bool and an enum, so changing the
                // copy's properties does not affect the original.
                return (ProjectNewConfig)this.MemberwiseClone();
            }

            public void InitialiseRegionalTemplateSettingByCulture()
            {
                // Uses the three-letter region code, for example DEU for Germany, to pick a
                // template name.
                var regionCode = RegionInfo.CurrentRegion.ThreeLetterISORegionName;

                this.Country = regionCode;
                this.ClimateData = ConfigInfo.MeteoDefaultPath;
                // The fallback values apply when the region code is not an enum member or its
                // folder is missing.
                this.RegionalTemplate = RegionalTemplate.General;

                RegionalTemplate regionTemplate;
                // For example, "DEU" parses to the member of the same name and is kept only if
                // AvailableTemplates contains it. Otherwise the template stays General.
                if (Enum.TryParse<RegionalTemplate>(regionCode, out regionTemplate))
                {
                    if (AvailableTemplates.Contains(regionTemplate))
                    {
                        this.RegionalTemplate = regionTemplate;
                    }
                }

                // Temporary fix, to use German instead of Irish, until Ireland is added to the program
                if (regionCode == "IRL")
                    this.RegionalTemplate = RegionalTemplate.DEU;
            }

            /// <summary>
            /// An unknown template name leaves the current template unchanged. IsInitialised
            /// becomes true even when no attribute matched.
            /// </summary>
            public void Load(XElement elem)
            {
                foreach (XAttribute att in elem.Attributes())
                {
                    if (att.Name == Common.XmlRegionTemplate)
                    {
                        RegionalTemplate regionTemplate;
                        if (Enum.TryParse<RegionalTemplate>(att.Value, out regionTemplate))
                        {
                            this.RegionalTemplate = regionTemplate;
                        }
                    }
                    if (att.Name == Common.XmlCountrySetting)
                    {
                        Country = att.Value;
                    }
                    if (att.Name == Common.XmlClimateData)
                    {
                        ClimateData = att.Value;
                    }
                }
                IsInitialised = true;
            }

            public XElement Save()
            {
                // The enum is written by name, which Enum.TryParse in Load turns back into the
                // same member.
                var elem = new XElement(Common.XmlProjectNewConfig,
                                            new XAttribute(Common.XmlCountrySetting, Country),
                                            new XAttribute(Common.XmlClimateData, ClimateData),
                                            new XAttribute(Common.XmlRegionTemplate, RegionalTemplate));
                return elem;
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Stores the unit system id as plain text, reading and writing the same XmlSelectedTypes
        /// element that LoadSelectedTypes reads.
        /// </summary>
        public class SelectedUnitSystem
        {
            #region Deklarationen

            private string unitSystemsId;

            #endregion

            #region Konstruktoren

            public SelectedUnitSystem()
            {
                this.UnitSystemId = string.Empty;
            }

            #endregion

            #region Properties

            public string UnitSystemId
            {
                get { return unitSystemsId; }
                set { unitSystemsId = value; }
            }

            #endregion

            #region public Methoden

            public void Load(XElement elem)
            {
                // Considers only the unit system attribute; if several match, the last one wins.
                foreach (XAttribute att in elem.Attributes().Where(att => att.Name == Common.XmlSelectedUnitSystem))
                {
                    this.UnitSystemId = Convert.ToString(att.Value);
                }
            }

            public XElement Save()
            {
                // UnitSystemId starts empty, so a never-loaded instance writes an empty attribute.
                // XAttribute rejects null, so the id must not be set to null before Save.
                var elem = new XElement(Common.XmlSelectedTypes,
                                            new XAttribute(Common.XmlSelectedUnitSystem, UnitSystemId));
                return elem;
            }

            #endregion
        }
    }
}
