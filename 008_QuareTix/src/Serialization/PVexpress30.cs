// The XML classes of a project imported from the older express program (written by the core
// DLL's PVExpress30alsXML to ConfigInfo.ImportExpressPath and read by Load.ImportPvexpressProject).
namespace QuareTix.Serialization
{
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class PVexpress30
    {
        public string StandortDatei { get; set; }
        public string Projekttitel { get; set; }
        public PVexpress30KDDaten KDDaten { get; set; }
        public string Aufstellwinkel { get; set; }
        public string Azimut { get; set; }
        public GeneratorPowerType GeneratorLstgArt { get; set; }
        public string Wunschleistung { get; set; }
        public string GesamtanzahlModule { get; set; }
        public ModuleConstructionType Einbauart { get; set; }
        public string Modul_Datei { get; set; }
        public string Verschattungsverlust { get; set; }
        [System.Xml.Serialization.XmlElement("TG")]
        public Teilgenerator[] TG { get; set; }
    }

    public class PVexpress30KDDaten
    {
        public string Kundennummer { get; set; }
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
    }

    /// <summary>
    /// One part of the generator: its inverters, their strings and the DC cable.
    /// </summary>
    public class Teilgenerator
    {
        public string AnzahlWR { get; set; }
        public string WR_Datei { get; set; }
        public string[] AnzahlStrings { get; set; }
        public string[] AnzahlproString { get; set; }
        public string LeitungsLaenge { get; set; }
        public string Leitungsquerschnitt { get; set; }
    }

    /// <summary>
    /// How the generator size was given: by power, by module count or by the selected modules.
    /// </summary>
    public enum GeneratorPowerType
    {
        Power,
        ModuleCount,
        SelectedModuleCount
    }

    public enum ModuleConstructionType
    {
        Schrägdach,
        Flachdach,
        Freifeld
    }
}
