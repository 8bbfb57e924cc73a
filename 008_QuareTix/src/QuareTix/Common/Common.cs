/*
 * Keeps the ini file's element and attribute names as compile-time string constants, so all code
 * reading or writing the file shares one spelling of each name. Being const, each value is built
 * into the code that uses it, so a changed value reaches other assemblies only once they are
 * rebuilt.
 */
namespace QuareTix.Common
{
    /// <summary>
    /// Element and attribute names of the ini file (IniObj): each name is the constant's own word.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The constants stand in ordinal alphabetical order of their names; a new one keeps that
        /// order, so a second constant with the same value would stand next to the first.
        /// </summary>
        public const string XmlAdresse1 = "Adresse1";
        public const string XmlAdresse2 = "Adresse2";
        public const string XmlAnsprechpartner = "Ansprechpartner";
        public const string XmlAnzahlVs = "AnzahlVs";
        public const string XmlBildpfad = "Bildpfad";
        public const string XmlChoosedDbCharacteristic = "ChoosedDbCharacteristic";
        public const string XmlClimateData = "ClimateData";
        public const string XmlCountrySetting = "CountrySetting";
        public const string XmlDbGuidHashcode = "DbGuidHashcode";
        public const string XmlDbUpdate = "DbUpdate";
        public const string XmlEmail = "Email";
        public const string XmlFavoritenverwaltung = "Favoritenverwaltung";
        public const string XmlFormerDbFilesImported = "FormerDbFilesImported";
        public const string XmlIsOnceADay = "IsOnceADay";
        public const string XmlIsProjectStatus = "IsProjectStatus";
        public const string XmlLandPlzOrt = "LandPlzOrt";
        public const string XmlLastUpdate = "LastUpdate";
        public const string XmlLetzteFirma = "LetzteFirma";
        public const string XmlPageChangeMessage = "PageChangeMessage";
        public const string XmlProjectNewConfig = "ProjectNewConfig";
        public const string XmlProjektliste = "Projektliste";
        public const string XmlRecentProjects = "RecentProjects";
        public const string XmlRegionTemplate = "RegionTemplate";
        public const string XmlRootIni = "RootIni";
        public const string XmlSelectedDbCharacteristicItems = "SelectedDbCharacteristicItems";
        public const string XmlSelectedLanguage = "SelectedLanguage";
        public const string XmlSelectedTypes = "SelectedTypes";
        public const string XmlSelectedUnitSystem = "SelectedUnitSystem";
        public const string XmlSimulationAbortedMessage = "SimulationAbortedMessage";
        public const string XmlTelefax = "Telefax";
        public const string XmlTelefon = "Telefon";
        public const string XmlToleranz = "Toleranz";
        public const string XmlUnternehmen = "Unternehmen";
        /// <summary>
        /// XML names are case-sensitive, so a value such as UserData matches only an element or
        /// attribute spelled with exactly that casing.
        /// </summary>
        public const string XmlUserData = "UserData";
    }
}
