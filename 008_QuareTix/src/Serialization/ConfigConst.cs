// The XML classes of the edition's constraints file (constraints.xml in Db_Configuration.zip), read
// by ConstraintSerializer with XmlSerializer: per product type (PT) the allowed and forbidden
// companies, the forbidden products, the GUI elements to disable and the allowed products.
namespace QuareTix.Serialization
{
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ConfigConst
    {
        [System.Xml.Serialization.XmlElement("PT")]
        public ItemsType[] PT { get; set; }
    }

    public class ItemsType
    {
        [System.Xml.Serialization.XmlAttribute]
        public string ID { get; set; }

        /// <summary>Allowed companies.</summary>
        public SubItemsType[] SubItems1 { get; set; }

        /// <summary>Forbidden companies.</summary>
        public SubItemsType[] SubItems2 { get; set; }

        /// <summary>Forbidden products.</summary>
        public SubItemsType[] SubItems3 { get; set; }

        /// <summary>Disabled GUI elements.</summary>
        public SubItemsType[] SubItems4 { get; set; }

        /// <summary>Allowed products.</summary>
        public SubItemsType[] SubItems5 { get; set; }
    }

    public class SubItemsType
    {
        [System.Xml.Serialization.XmlAttribute]
        public string ID { get; set; }
    }
}
