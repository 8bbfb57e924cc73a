// The roof layout of a module area (Roof2D), the root of the roof classes in QuareTix.Serialization
// (Roof2DProjektdaten, Roof2DRoof, Roof2DAllocationField, RoofItemType): read and written with
// XmlSerializer by RoofDocument, Save and Load. Only 008 uses the root and the reference module.
namespace QuareTix.Serialization
{
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Roof2D
    {
        /// <summary>
        /// A new roof has its project data and its roof item, which ModuleArea.RoofRetranslate
        /// and RoofDocument use without a check.
        /// </summary>
        public Roof2D()
        {
            Projektdaten = new Roof2DProjektdaten();
            Roof = new Roof2DRoof { RoofItem = new RoofItemType() };
        }

        public Roof2DProjektdaten Projektdaten { get; set; }
        public Roof2DRoof Roof { get; set; }
        public Roof2DReferencePVModule ReferencePVModule { get; set; }
        public RoofItemType[] RestrictedArea { get; set; }
        public Roof2DAllocationField[] AllocationField { get; set; }
    }

    /// <summary>
    /// The module the roof is laid out with, and its placement on the roof.
    /// </summary>
    public class Roof2DReferencePVModule
    {
        public System.Guid ID { get; set; }
        public string AbstandModuleX { get; set; }
        public string AbstandModuleY { get; set; }
        public string Aufstaenderungswinkel { get; set; }
        public string Azimut { get; set; }
        public string Neigung { get; set; }
        public string OrientierungZumDach { get; set; }
        public string IstNeuesPVModul { get; set; }
        public string Height { get; set; }
        public string Width { get; set; }
        public string PV_Power { get; set; }
        public string PVModuleDescription { get; set; }
        public string Laengengrad { get; set; }
        public string Breitengrad { get; set; }
    }
}
