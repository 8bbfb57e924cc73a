// The XML classes of the edition's feature file (features.xml), read by FeatureSettings.ReadFeatures
// with XmlSerializer.
namespace QuareTix.Serialization
{
    /// <summary>
    /// The edition's feature file (features.xml in Db_Configuration.zip), read by FeatureSettings.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ConfigFile
    {
        public ConfigFileProgram Program { get; set; }
        public ConfigFileFeatures Features { get; set; }
        public ConfigFileMenu Menu { get; set; }
    }

    public class ConfigFileProgram
    {
        public ItemType FullMeteoSyn { get; set; }
    }

    public class ConfigFileFeatures
    {
        public ItemType Systems { get; set; }
        public ItemType FinancialAnalisys { get; set; }
        public ItemType WelcomePage { get; set; }
        public ConfigFileFeaturesPVField PVField { get; set; }
        public SubItemType[] Inverters { get; set; }
        public SubItemType[] Simulation { get; set; }
    }

    public class ConfigFileFeaturesPVField
    {
        public ValueItemType MaxNumberOfModules { get; set; }
        public SubItemType[] SubItems { get; set; }
    }

    public class ConfigFileMenu
    {
        public SubItemType[] SubItems { get; set; }
        public ItemType Languages { get; set; }
        public ItemType Units { get; set; }
        public SubItemType[] Options { get; set; }
    }

    /// <summary>
    /// A switch (ID, e.g. "true") with the choices it offers.
    /// </summary>
    public class ItemType
    {
        [System.Xml.Serialization.XmlAttribute]
        public string ID { get; set; }
        public SubItemType[] SubItems { get; set; }
    }

    public class SubItemType
    {
        [System.Xml.Serialization.XmlAttribute]
        public string ID { get; set; }
    }

    public class ValueItemType
    {
        [System.Xml.Serialization.XmlAttribute]
        public string Value { get; set; }
    }
}
