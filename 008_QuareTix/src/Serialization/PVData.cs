// The project file's XML classes (PVData and its parts): the data classes the project's own
// Save and Load map to and from, read and written by XmlSerializer. Only 008 uses them.
namespace QuareTix.Serialization
{
    /// <summary>
    /// The project file's data (Projekt.wbproj inside a project zip), as Save writes and Load reads it.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class PVData
    {
        /// <summary>
        /// A double is written with XmlConvert, independent of the culture (for example 1.5 as
        /// "1.5"). A missing element reads as 0.
        /// </summary>
        public double Versionsnummer { get; set; }
        public string Applikation { get; set; }
        /// <summary>
        /// Every part below is optional: a null part writes no element, and a missing element reads
        /// as null.
        /// </summary>
        public PVDataAnlagenTyp AnlagenTyp { get; set; }
        public PVDataProjektdaten Projektdaten { get; set; }
        public PVDataProjektdatenV1 ProjektdatenV1 { get; set; }
        /// <summary>
        /// The wrapper element is named PVModule after the property, while each entry inside is
        /// named PVDataModulfelder after its class.
        /// </summary>
        public PVDataModulfelder[] PVModule { get; set; }
        public PVDataWechselrichter Wechselrichter { get; set; }
        public PVDataKabel Kabel { get; set; }
        public PVDataErgebnisse Ergebnisse { get; set; }
        public PVDataVerbrauch Verbrauch { get; set; }
    }

    /// <summary>
    /// One stored value with the id of its validator entry.
    /// </summary>
    public class WerteType
    {
        /// <summary>
        /// Names the validator entry the value belongs to; reading the value itself does not use
        /// it.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Because the declared type is object, XmlSerializer writes an xsi:type attribute with the
        /// value, such as xsd:double, and reads the value back as that type. An element without
        /// xsi:type reads back as an XmlNode array. A value of a type unknown to the serializer
        /// makes writing fail.
        /// </summary>
        public object Value { get; set; }
    }

    public class PVDataAnlagenTyp
    {
        public string SystemType { get; set; }
        /// <summary>
        /// A missing element reads as false, so an analysis is off unless the file states
        /// otherwise.
        /// </summary>
        public bool WithFinancialAnalysis { get; set; }
        public string FinancialAnalysisType { get; set; }
    }

    /// <summary>
    /// Project data in the older layout (read only; files now carry ProjektdatenV1).
    /// </summary>
    public class PVDataProjektdaten
    {
        /// <summary>
        /// A file may carry this part, ProjektdatenV1, both or neither, because each is a separate
        /// nullable property.
        /// </summary>
        public WerteType MeteoFile { get; set; }
        public WerteType Bearbeiterin { get; set; }
        public WerteType Projektabbildung { get; set; }
        public WerteType Projektbeschreibung { get; set; }
        public WerteType Projektnummer { get; set; }
        public WerteType Projekttitel { get; set; }
        public WerteType Projektstandort { get; set; }
        public PVDataProjektdatenKundendaten Kundendaten { get; set; }
    }

    public class PVDataProjektdatenKundendaten
    {
        public WerteType Adresse1 { get; set; }
        public WerteType Adresse2 { get; set; }
        public WerteType Land { get; set; }
        public WerteType Kundennummer { get; set; }
        public WerteType Ansprechpartner { get; set; }
        public WerteType Unternehmen { get; set; }
        public WerteType Telefon { get; set; }
        public WerteType Telefax { get; set; }
        public WerteType Mail { get; set; }
    }

    public class PVDataProjektdatenV1
    {
        public WerteType Bearbeiterin { get; set; }
        /// <summary>
        /// Like every WerteType, the value's type here depends on the xsi:type that was written
        /// with it.
        /// </summary>
        public WerteType InbetriebnahmeDatum { get; set; }
        public WerteType MeteoFile { get; set; }
        public WerteType Projektabbildung { get; set; }
        public WerteType Projektbeschreibung { get; set; }
        public WerteType Projektnummer { get; set; }
        public WerteType Projekttitel { get; set; }
        public PVDataProjektdatenV1AnlagenStandort AnlagenStandort { get; set; }
        public PVDataProjektdatenV1KundenAdresse KundenAdresse { get; set; }
    }

    public class PVDataProjektdatenV1AnlagenStandort
    {
        public WerteType City { get; set; }
        /// <summary>
        /// The element name is exactly "Contry". Renaming the property would change that name, and
        /// files already saved would then read back as null here.
        /// </summary>
        public WerteType Contry { get; set; }
        public WerteType RoadAndNumber { get; set; }
        public WerteType State { get; set; }
        public WerteType ZIPCode { get; set; }
        public WerteType Anschrift { get; set; }
    }

    public class PVDataProjektdatenV1KundenAdresse
    {
        public WerteType City { get; set; }
        public WerteType Contry { get; set; }
        public WerteType RoadAndNumber { get; set; }
        public WerteType State { get; set; }
        public WerteType ZIPCode { get; set; }
        public WerteType Anschrift { get; set; }
        /// <summary>
        /// Nested one level below the address; a missing element reads as null, like any other
        /// part.
        /// </summary>
        public PVDataProjektdatenV1KundenAdresseCustomerDetails CustomerDetails { get; set; }
    }

    public class PVDataProjektdatenV1KundenAdresseCustomerDetails
    {
        public WerteType Kundennummer { get; set; }
        public WerteType Ansprechpartner { get; set; }
        public WerteType Unternehmen { get; set; }
        public WerteType Telefon { get; set; }
        public WerteType Telefax { get; set; }
        public WerteType Mail { get; set; }
    }

    public class PVDataModulfelder
    {
        public string Modulname { get; set; }
        public string ModulfeldID { get; set; }
        public WerteType Einbausituation { get; set; }
        /// <summary>
        /// Plain int: a missing element reads as 0, and text that is not an integer makes reading
        /// fail.
        /// </summary>
        public int Generatorauslegung { get; set; }
        public WerteType SolareDeckungsrate { get; set; }
        public bool IsWarning { get; set; }
        public WerteType Modulanzahl { get; set; }
        public WerteType GewuenschteGeneratorleistung { get; set; }
        public PVDataModulfelderVerluste Verluste { get; set; }
        public WerteType Modulausrichtung { get; set; }
        public WerteType Modulneigung { get; set; }
        public string ModulID { get; set; }
    }

    public class PVDataModulfelderVerluste
    {
        public WerteType Verschattung { get; set; }
        public WerteType Jahr1 { get; set; }
        public WerteType Jahr2 { get; set; }
        public WerteType Verlust1 { get; set; }
        public WerteType Verlust2 { get; set; }
        /// <summary>
        /// Also a plain int that reads as 0 when the element is missing.
        /// </summary>
        public int ModuldegradationsArt { get; set; }
    }

    public class PVDataWechselrichter
    {
        /// <summary>
        /// Nested arrays, read along this path: Verschaltung, then a
        /// PVDataWechselrichterVerschaltung entry, its WRObj entries, and each entry's MPPListe of
        /// PVDataWechselrichterVerschaltungWRObjMPPListe items.
        /// </summary>
        public PVDataWechselrichterVerschaltung[] Verschaltung { get; set; }
        public PVDataWechselrichterVerschaltungsgrenzen Verschaltungsgrenzen { get; set; }
        public PVDataWechselrichterVerschaltungskriterien Verschaltungskriterien { get; set; }
    }

    public class PVDataWechselrichterVerschaltung
    {
        public PVDataWechselrichterVerschaltungWRObj[] WRObj { get; set; }
    }

    public class PVDataWechselrichterVerschaltungWRObj
    {
        /// <summary>
        /// A missing count reads as 0.
        /// </summary>
        public int Haeufigkeit { get; set; }
        public string InverterID { get; set; }
        public PVDataWechselrichterVerschaltungWRObjMPPListe[] MPPListe { get; set; }
    }

    public class PVDataWechselrichterVerschaltungWRObjMPPListe
    {
        public PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil[] ModulfeldTeil { get; set; }
        /// <summary>
        /// A property with the same name as its enclosing class. Each entry must fit a signed byte,
        /// from -128 to 127, or reading fails.
        /// </summary>
        public sbyte[] MPPListe { get; set; }
    }

    public class PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil
    {
        public int AnzahlInReihe { get; set; }
        public int AnzahlStrings { get; set; }
        /// <summary>
        /// Spelled ModulfeldId here but ModulfeldID in PVDataModulfelder. XML names are
        /// case-sensitive, so the two are distinct element names.
        /// </summary>
        public string ModulfeldId { get; set; }
    }

    public class PVDataWechselrichterVerschaltungsgrenzen
    {
        public WerteType AbsMax_I_WR { get; set; }
        public WerteType AbsMaxDimFaktor { get; set; }
        public WerteType AbsMaxMPP_U_Faktor { get; set; }
        public WerteType AbsMinDimFaktor { get; set; }
        public WerteType AbsMinMPP_U_Faktor { get; set; }
        public WerteType GLeerU { get; set; }
        public WerteType GMaxMPP_U { get; set; }
        public WerteType GMinMPP_U { get; set; }
        public WerteType CosPhi { get; set; }
        public WerteType RelMax_I_WR { get; set; }
        public WerteType RelMaxDimFaktor { get; set; }
        public WerteType RelMaxMPP_U_Faktor { get; set; }
        public WerteType RelMinDimFaktor { get; set; }
        public WerteType RelMinMPP_U_Faktor { get; set; }
        public WerteType Schieflast { get; set; }
        public WerteType TLeerU { get; set; }
        public WerteType TMaxMPP_U { get; set; }
        public WerteType TMinMPP_U { get; set; }
        public WerteType MaxSystemSpannung { get; set; }
        public WerteType ProzentualeAbregelung { get; set; }
        /// <summary>
        /// These switches are always written and read as false when the element is missing.
        /// </summary>
        public bool IstDimFaktorBerechnen { get; set; }
        public bool IstSchieflast { get; set; }
        public bool IstMaxSystemSpannung { get; set; }
        public bool NEC_Temperatures { get; set; }
        public bool IstProzentualeAbregelung { get; set; }
    }

    public class PVDataWechselrichterVerschaltungskriterien
    {
        public WerteType AnzahlWRTypen { get; set; }
        public bool IsFreeMPP { get; set; }
        public bool IsMaxBelegen { get; set; }
    }

    public class PVDataKabel
    {
        public WerteType NetzSpannung { get; set; }
        public WerteType PhasenAnzahl { get; set; }
        public WerteType Gesamtverlust { get; set; }
        public bool IsGesamtverlust { get; set; }
        /// <summary>
        /// One wrapper element holding PVDataKabelKabelObjekt entries; a missing wrapper reads as
        /// null, and an empty one as an empty array.
        /// </summary>
        public PVDataKabelKabelObjekt[] KabelObjekt { get; set; }
    }

    public class PVDataKabelKabelObjekt
    {
        public WerteType KabellaengeAC { get; set; }
        public WerteType QuerschnittAC { get; set; }
        /// <summary>
        /// Each entry holds the DC and string lengths and cross-sections as WerteType values.
        /// </summary>
        public PVDataKabelKabelObjektMPPKabel[] MPPKabel { get; set; }
    }

    public class PVDataKabelKabelObjektMPPKabel
    {
        public WerteType KabellaengeDC { get; set; }
        public WerteType KabellaengeString { get; set; }
        public WerteType QuerschnittDC { get; set; }
        public WerteType QuerschnittString { get; set; }
    }

    public class PVDataErgebnisse
    {
        /// <summary>
        /// An array wrapper of PVDataErgebnisseReportConfigItems elements; null writes nothing.
        /// </summary>
        public PVDataErgebnisseReportConfigItems[] ReportConfigItems { get; set; }
    }

    public class PVDataErgebnisseReportConfigItems
    {
        /// <summary>
        /// Here ID is a child element, not an XML attribute.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// A missing element reads as false, so that item counts as unchecked.
        /// </summary>
        public bool IsChecked { get; set; }
    }

    public class PVDataVerbrauch
    {
        /// <summary>
        /// The only field in this part; it is stored as a WerteType, like the other project values.
        /// </summary>
        public WerteType Gesamtverbrauch { get; set; }
    }
}
