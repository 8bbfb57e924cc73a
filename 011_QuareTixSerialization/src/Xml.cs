namespace QuareTix.Serialization
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RoofItemType {
        
        private PointType[] pointField;
        
        private string nameField;
        
        private PointType ofsField;
        
        private string colorField;
        
        private RoofItemTypeRandabstand[] randabstandField;
        
        private string isBlockedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public PointType[] Point {
            get {
                return this.pointField;
            }
            set {
                this.pointField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public PointType Ofs {
            get {
                return this.ofsField;
            }
            set {
                this.ofsField = value;
            }
        }
        
        /// <remarks/>
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Randabstand")]
        public RoofItemTypeRandabstand[] Randabstand {
            get {
                return this.randabstandField;
            }
            set {
                this.randabstandField = value;
            }
        }
        
        /// <remarks/>
        public string IsBlocked {
            get {
                return this.isBlockedField;
            }
            set {
                this.isBlockedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PointType {
        
        private string xField;
        
        private string yField;
        
        /// <remarks/>
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        /// <remarks/>
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class RoofItemTypeRandabstand {
        
        private string randAbstField;
        
        private PointType pk1Field;
        
        private PointType pk2Field;
        
        /// <remarks/>
        public string RandAbst {
            get {
                return this.randAbstField;
            }
            set {
                this.randAbstField = value;
            }
        }
        
        /// <remarks/>
        public PointType Pk1 {
            get {
                return this.pk1Field;
            }
            set {
                this.pk1Field = value;
            }
        }
        
        /// <remarks/>
        public PointType Pk2 {
            get {
                return this.pk2Field;
            }
            set {
                this.pk2Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Roof2DAllocationField {
        
        private RoofItemType roofItemField;
        
        private RoofItemType[] allocationFieldItemsField;
        
        private object isHorizontalField;
        
        private object abstandModuleYField;
        
        private object abstandModuleXField;
        
        /// <remarks/>
        public RoofItemType RoofItem {
            get {
                return this.roofItemField;
            }
            set {
                this.roofItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AllocationFieldItems")]
        public RoofItemType[] AllocationFieldItems {
            get {
                return this.allocationFieldItemsField;
            }
            set {
                this.allocationFieldItemsField = value;
            }
        }
        
        /// <remarks/>
        public object IsHorizontal {
            get {
                return this.isHorizontalField;
            }
            set {
                this.isHorizontalField = value;
            }
        }
        
        /// <remarks/>
        public object AbstandModuleY {
            get {
                return this.abstandModuleYField;
            }
            set {
                this.abstandModuleYField = value;
            }
        }
        
        /// <remarks/>
        public object AbstandModuleX {
            get {
                return this.abstandModuleXField;
            }
            set {
                this.abstandModuleXField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Roof2DProjektdaten {
        
        private string aufstellwinkelPVModulField;
        
        private string anlagenArtField;
        
        private string azimut_DachField;
        
        private string datumField;
        
        private string gammaField;
        
        private string s_obenField;
        
        private string s_linksField;
        
        private string s_untenField;
        
        private string s_rechtsField;
        
        private string hoehenWinkelField;
        
        private string dachNeigungField;
        
        private string modulflaechenNameField;
        
        /// <remarks/>
        public string AufstellwinkelPVModul {
            get {
                return this.aufstellwinkelPVModulField;
            }
            set {
                this.aufstellwinkelPVModulField = value;
            }
        }
        
        /// <remarks/>
        public string AnlagenArt {
            get {
                return this.anlagenArtField;
            }
            set {
                this.anlagenArtField = value;
            }
        }
        
        /// <remarks/>
        public string Azimut_Dach {
            get {
                return this.azimut_DachField;
            }
            set {
                this.azimut_DachField = value;
            }
        }
        
        /// <remarks/>
        public string Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        /// <remarks/>
        public string Gamma {
            get {
                return this.gammaField;
            }
            set {
                this.gammaField = value;
            }
        }
        
        /// <remarks/>
        public string s_oben {
            get {
                return this.s_obenField;
            }
            set {
                this.s_obenField = value;
            }
        }
        
        /// <remarks/>
        public string s_links {
            get {
                return this.s_linksField;
            }
            set {
                this.s_linksField = value;
            }
        }
        
        /// <remarks/>
        public string s_unten {
            get {
                return this.s_untenField;
            }
            set {
                this.s_untenField = value;
            }
        }
        
        /// <remarks/>
        public string s_rechts {
            get {
                return this.s_rechtsField;
            }
            set {
                this.s_rechtsField = value;
            }
        }
        
        /// <remarks/>
        public string HoehenWinkel {
            get {
                return this.hoehenWinkelField;
            }
            set {
                this.hoehenWinkelField = value;
            }
        }
        
        /// <remarks/>
        public string DachNeigung {
            get {
                return this.dachNeigungField;
            }
            set {
                this.dachNeigungField = value;
            }
        }
        
        /// <remarks/>
        public string ModulflaechenName {
            get {
                return this.modulflaechenNameField;
            }
            set {
                this.modulflaechenNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Roof2DRoof {
        
        private RoofItemType roofItemField;
        
        /// <remarks/>
        public RoofItemType RoofItem {
            get {
                return this.roofItemField;
            }
            set {
                this.roofItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SimResultsXML {
        
        private string modelStringField;
        
        private ResultType[] tGResultsField;
        
        private ResultType etaSystemField;
        
        private ResultType emissionseinsparungField;
        
        private ResultType einstrahlungHorField;
        
        private ResultType einstrahlungGeneigtField;
        
        private ResultType e_Erzeugt_DCField;
        
        private ResultType e_Erzeugt_ACField;
        
        private ResultType e_NetzeinspeisungField;
        
        private ResultType pRField;
        
        private ResultType eigenverbrauchField;
        
        private ResultType aussentemperaturField;
        
        private ResultType verbrauchField;
        
        private ResultType verbrauch_geregeltField;
        
        private ResultType zusatzgeneratorenergieField;
        
        private ResultType zusatzgeneratorueberlastungField;
        
        private ResultType brennstoffverbrauchField;
        
        private ResultType pVGeneratorenergieField;
        
        private ResultType wRStandByField;
        
        private ResultType pVGeneratorenergie_geregeltField;
        
        private ResultType clusterEnergyGivenField;
        
        private ResultType clusterEnergyTakenField;
        
        private ResultType[] sOCsField;
        
        private ResultType[] batterieSchonbetriebField;
        
        private ResultType[] zyklenbelastungenField;
        
        private ResultType[] lebensDauernBatterieField;
        
        private ResultType systemverlusteField;
        
        private ResultType zyklenbelastungField;
        
        private ResultType solaredeckungsrateField;
        
        private ResultType spezJahresErtragField;
        
        private ResultType eigenverbrauchsanteilField;
        
        private ResultType e_NetzbezugField;
        
        /// <remarks/>
        public string ModelString {
            get {
                return this.modelStringField;
            }
            set {
                this.modelStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TGResults")]
        public ResultType[] TGResults {
            get {
                return this.tGResultsField;
            }
            set {
                this.tGResultsField = value;
            }
        }
        
        /// <remarks/>
        public ResultType EtaSystem {
            get {
                return this.etaSystemField;
            }
            set {
                this.etaSystemField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Emissionseinsparung {
            get {
                return this.emissionseinsparungField;
            }
            set {
                this.emissionseinsparungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType EinstrahlungHor {
            get {
                return this.einstrahlungHorField;
            }
            set {
                this.einstrahlungHorField = value;
            }
        }
        
        /// <remarks/>
        public ResultType EinstrahlungGeneigt {
            get {
                return this.einstrahlungGeneigtField;
            }
            set {
                this.einstrahlungGeneigtField = value;
            }
        }
        
        /// <remarks/>
        public ResultType E_Erzeugt_DC {
            get {
                return this.e_Erzeugt_DCField;
            }
            set {
                this.e_Erzeugt_DCField = value;
            }
        }
        
        /// <remarks/>
        public ResultType E_Erzeugt_AC {
            get {
                return this.e_Erzeugt_ACField;
            }
            set {
                this.e_Erzeugt_ACField = value;
            }
        }
        
        /// <remarks/>
        public ResultType E_Netzeinspeisung {
            get {
                return this.e_NetzeinspeisungField;
            }
            set {
                this.e_NetzeinspeisungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PR {
            get {
                return this.pRField;
            }
            set {
                this.pRField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Eigenverbrauch {
            get {
                return this.eigenverbrauchField;
            }
            set {
                this.eigenverbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Aussentemperatur {
            get {
                return this.aussentemperaturField;
            }
            set {
                this.aussentemperaturField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Verbrauch {
            get {
                return this.verbrauchField;
            }
            set {
                this.verbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Verbrauch_geregelt {
            get {
                return this.verbrauch_geregeltField;
            }
            set {
                this.verbrauch_geregeltField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Zusatzgeneratorenergie {
            get {
                return this.zusatzgeneratorenergieField;
            }
            set {
                this.zusatzgeneratorenergieField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Zusatzgeneratorueberlastung {
            get {
                return this.zusatzgeneratorueberlastungField;
            }
            set {
                this.zusatzgeneratorueberlastungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Brennstoffverbrauch {
            get {
                return this.brennstoffverbrauchField;
            }
            set {
                this.brennstoffverbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVGeneratorenergie {
            get {
                return this.pVGeneratorenergieField;
            }
            set {
                this.pVGeneratorenergieField = value;
            }
        }
        
        /// <remarks/>
        public ResultType WRStandBy {
            get {
                return this.wRStandByField;
            }
            set {
                this.wRStandByField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVGeneratorenergie_geregelt {
            get {
                return this.pVGeneratorenergie_geregeltField;
            }
            set {
                this.pVGeneratorenergie_geregeltField = value;
            }
        }
        
        /// <remarks/>
        public ResultType ClusterEnergyGiven {
            get {
                return this.clusterEnergyGivenField;
            }
            set {
                this.clusterEnergyGivenField = value;
            }
        }
        
        /// <remarks/>
        public ResultType ClusterEnergyTaken {
            get {
                return this.clusterEnergyTakenField;
            }
            set {
                this.clusterEnergyTakenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SOCs")]
        public ResultType[] SOCs {
            get {
                return this.sOCsField;
            }
            set {
                this.sOCsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BatterieSchonbetrieb")]
        public ResultType[] BatterieSchonbetrieb {
            get {
                return this.batterieSchonbetriebField;
            }
            set {
                this.batterieSchonbetriebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zyklenbelastungen")]
        public ResultType[] Zyklenbelastungen {
            get {
                return this.zyklenbelastungenField;
            }
            set {
                this.zyklenbelastungenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LebensDauernBatterie")]
        public ResultType[] LebensDauernBatterie {
            get {
                return this.lebensDauernBatterieField;
            }
            set {
                this.lebensDauernBatterieField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Systemverluste {
            get {
                return this.systemverlusteField;
            }
            set {
                this.systemverlusteField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Zyklenbelastung {
            get {
                return this.zyklenbelastungField;
            }
            set {
                this.zyklenbelastungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Solaredeckungsrate {
            get {
                return this.solaredeckungsrateField;
            }
            set {
                this.solaredeckungsrateField = value;
            }
        }
        
        /// <remarks/>
        public ResultType SpezJahresErtrag {
            get {
                return this.spezJahresErtragField;
            }
            set {
                this.spezJahresErtragField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Eigenverbrauchsanteil {
            get {
                return this.eigenverbrauchsanteilField;
            }
            set {
                this.eigenverbrauchsanteilField = value;
            }
        }
        
        /// <remarks/>
        public ResultType E_Netzbezug {
            get {
                return this.e_NetzbezugField;
            }
            set {
                this.e_NetzbezugField = value;
            }
        }
    }
}
