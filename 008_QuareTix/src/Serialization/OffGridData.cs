// The off-grid XML classes (OffGridData and its parts), as OffGridDataMapper writes and
// OffGridConfigLoader reads them with XmlSerializer. Only 008 uses them.
namespace QuareTix.Serialization
{
    /// <summary>
    /// The off-grid part of a project (Simulation\ausgabeOffgrid.xml) and of the defaults archive.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class OffGridData
    {
        /// <summary>
        /// XmlSerializer maps each property to a child element of the same name. A null part writes
        /// no element, and a missing element reads back as null, so code that reads these objects
        /// has to check each part before using it.
        /// </summary>
        public OffGridDataVerbrauch Verbrauch { get; set; }
        public OffGridDataPVGenerator PVGenerator { get; set; }
        public OffGridDataZusatzgeneratorData ZusatzgeneratorData { get; set; }
        public OffGridDataClustersData ClustersData { get; set; }
        public OffGridDataWirtschaftlichkeitOffGrid WirtschaftlichkeitOffGrid { get; set; }
    }

    public class OffGridDataVerbrauch
    {
        /// <summary>
        /// The numbers and switches are kept as strings, so the XML text passes through unchanged.
        /// Parsing, ranges and culture are left to the code that maps these classes.
        /// </summary>
        public string Lastabwurf { get; set; }
        public string LeistungEingebenStattBerechnen { get; set; }
        public string LeistungEingabe { get; set; }
        public PrioData Prio1 { get; set; }
        public PrioData Prio2 { get; set; }
    }

    public class OffGridDataPVGenerator
    {
        public string Auslegungszeitraum { get; set; }
    }

    public class OffGridDataZusatzgeneratorData
    {
        public string GeneratorId { get; set; }
        public string Generatorstrom { get; set; }
        /// <summary>
        /// Unlike the string fields, a bool is always written. A missing element reads as false,
        /// and the text must be true, false, 1 or 0, or reading fails.
        /// </summary>
        public bool GeneratorBetrieb { get; set; }
        /// <summary>
        /// Uses PrioData again, so the generator's start rule has the same fields as a consumer
        /// priority.
        /// </summary>
        public PrioData SOCStart { get; set; }
    }

    /// <summary>
    /// Start and stop rule of a consumer priority or of the generator: times, charge states, thresholds.
    /// </summary>
    public class PrioData
    {
        public string Time1 { get; set; }
        public string Time2 { get; set; }
        public string SOC1 { get; set; }
        public string SOC2 { get; set; }
        public string SOC3 { get; set; }
        public string SOC4 { get; set; }
        public bool LastStart { get; set; }
        public string StartLastSchwelle { get; set; }
        public string StoppLastSchwelle { get; set; }
    }

    public class OffGridDataClustersData
    {
        public OffGridDataClustersDataMCBox MCBox { get; set; }
        public string Autonomiezeit { get; set; }
        public string Auslegungsfenster { get; set; }
        /// <summary>
        /// With no XmlArray attributes, the array is written as a Cluster element that wraps one
        /// ClusterType element per entry. An empty wrapper reads back as an empty array, and a
        /// missing one as null.
        /// </summary>
        public ClusterType[] Cluster { get; set; }
    }

    public class OffGridDataClustersDataMCBox
    {
        /// <summary>
        /// Here ID is a plain child element, not an XML attribute as in the configuration file
        /// classes.
        /// </summary>
        public string ID { get; set; }
        public string Name { get; set; }
        public string MaxCurrent { get; set; }
    }

    public class ClusterType
    {
        public string ClusterName { get; set; }
        public string AnzahlWR { get; set; }
        public string AnzahlBatt { get; set; }
        public string AnzahlBattReihe { get; set; }
        public ClusterTypeBatterie Batterie { get; set; }
        public ClusterTypeBatteriewechselrichter Batteriewechselrichter { get; set; }
    }

    public class ClusterTypeBatterie
    {
        public string BatterieId { get; set; }
        public string CalculateLadeMax { get; set; }
        public string ILadeMaxProzent { get; set; }
        public string UseStandardLoadValues { get; set; }
        public string TLade1 { get; set; }
        public string TLade2 { get; set; }
        public string TLade3 { get; set; }
        public string ULade1 { get; set; }
        public string ULade2 { get; set; }
        public string ULade3 { get; set; }
        public string ULadeFloat { get; set; }
        public string Zyklus2 { get; set; }
        public string Zyklus3 { get; set; }
    }

    public class ClusterTypeBatteriewechselrichter
    {
        public string BatterieInvId { get; set; }
        public string SOCStufe1 { get; set; }
        public string SOCStufe2 { get; set; }
        public string SOCStufe3 { get; set; }
        public string Time1Stufe1 { get; set; }
        public string Time2Stufe1 { get; set; }
        public string Time1Stufe2 { get; set; }
        public string Time2Stufe2 { get; set; }
    }

    public class OffGridDataWirtschaftlichkeitOffGrid
    {
        public string Kapitalzins { get; set; }
        public string Preissteigerung { get; set; }
        public string Arbeitskosten { get; set; }
        public string Brennstoffkosten { get; set; }
        public string Betrachtungszeitraum { get; set; }
        public string Kabelkosten { get; set; }
        public string SonstigeKosten { get; set; }
        /// <summary>
        /// Written as a Komponente wrapper holding KomponenteType elements. Each of these has its
        /// own Komponente child element, so the name appears twice along the path Komponente,
        /// KomponenteType, Komponente.
        /// </summary>
        public KomponenteType[] Komponente { get; set; }
    }

    public class KomponenteType
    {
        public string Komponente { get; set; }
        public string Id { get; set; }
        public string Kosten { get; set; }
        public string Lebensdauer { get; set; }
    }
}
