namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVEconomyInput {
        
        private string pVLeistungField;
        
        private string stromEinspeisungHTField;
        
        private string stromEinspeisungNTField;
        
        private string strombezugskosteneinsparungkWhField;
        
        private string kreditLaufzeitField;
        
        private string kreditnameField;
        
        private string kreditzinsField;
        
        private bool annuitaetenKreditField;
        
        private string fremdkapitalField;
        
        private int tilgungsfristField;
        
        private string investitionskostenField;
        
        private string investitionskostenspezifischField;
        
        private string foerderungenspezifischField;
        
        private string abschreibungsdauerField;
        
        private string kapitalzinsField;
        
        private string abschreibungsrateField;
        
        private string anlaufjahreField;
        
        private string auszahlungsrateField;
        
        private string betrachtungszeitraumField;
        
        private string betriebskostenField;
        
        private string betriebskostenspezifischField;
        
        private bool bruttoangabenField;
        
        private string bruttoflaecheField;
        
        private bool degradationKonstantField;
        
        private string degradationproJahrField;
        
        private bool einschraenkung_BetrachtungszeitraumbeschraenktField;
        
        private bool einschraenkung_DegradationvariabelField;
        
        private bool einschraenkung_ErgebnissedetailliertField;
        
        private bool einschraenkung_TarifeDefinierenField;
        
        private string einspeisetarifFilenameField;
        
        private string einspeisetarifKennungField;
        
        private bool einspeiseverguetungnachTarifField;
        
        private string foerderungenField;
        
        private string inbetriebnahmeField;
        
        private string hT_vorField;
        
        private string[] monatlicheEinsparungenField;
        
        private string[] monatlicheVerguetungField;
        
        public string PVLeistung {
            get { return this.pVLeistungField; }
            set { this.pVLeistungField = value; }
        }
        
        public string StromEinspeisungHT {
            get { return this.stromEinspeisungHTField; }
            set { this.stromEinspeisungHTField = value; }
        }
        
        public string StromEinspeisungNT {
            get { return this.stromEinspeisungNTField; }
            set { this.stromEinspeisungNTField = value; }
        }
        
        public string StrombezugskosteneinsparungkWh {
            get { return this.strombezugskosteneinsparungkWhField; }
            set { this.strombezugskosteneinsparungkWhField = value; }
        }
        
        public string KreditLaufzeit {
            get { return this.kreditLaufzeitField; }
            set { this.kreditLaufzeitField = value; }
        }
        
        public string Kreditname {
            get { return this.kreditnameField; }
            set { this.kreditnameField = value; }
        }
        
        public string Kreditzins {
            get { return this.kreditzinsField; }
            set { this.kreditzinsField = value; }
        }
        
        public bool AnnuitaetenKredit {
            get { return this.annuitaetenKreditField; }
            set { this.annuitaetenKreditField = value; }
        }
        
        public string Fremdkapital {
            get { return this.fremdkapitalField; }
            set { this.fremdkapitalField = value; }
        }
        
        public int Tilgungsfrist {
            get { return this.tilgungsfristField; }
            set { this.tilgungsfristField = value; }
        }
        
        public string Investitionskosten {
            get { return this.investitionskostenField; }
            set { this.investitionskostenField = value; }
        }
        
        public string Investitionskostenspezifisch {
            get { return this.investitionskostenspezifischField; }
            set { this.investitionskostenspezifischField = value; }
        }
        
        public string Foerderungenspezifisch {
            get { return this.foerderungenspezifischField; }
            set { this.foerderungenspezifischField = value; }
        }
        
        public string Abschreibungsdauer {
            get { return this.abschreibungsdauerField; }
            set { this.abschreibungsdauerField = value; }
        }
        
        public string Kapitalzins {
            get { return this.kapitalzinsField; }
            set { this.kapitalzinsField = value; }
        }
        
        public string Abschreibungsrate {
            get { return this.abschreibungsrateField; }
            set { this.abschreibungsrateField = value; }
        }
        
        public string anlaufjahre {
            get { return this.anlaufjahreField; }
            set { this.anlaufjahreField = value; }
        }
        
        public string Auszahlungsrate {
            get { return this.auszahlungsrateField; }
            set { this.auszahlungsrateField = value; }
        }
        
        public string Betrachtungszeitraum {
            get { return this.betrachtungszeitraumField; }
            set { this.betrachtungszeitraumField = value; }
        }
        
        public string Betriebskosten {
            get { return this.betriebskostenField; }
            set { this.betriebskostenField = value; }
        }
        
        public string Betriebskostenspezifisch {
            get { return this.betriebskostenspezifischField; }
            set { this.betriebskostenspezifischField = value; }
        }
        
        public bool Bruttoangaben {
            get { return this.bruttoangabenField; }
            set { this.bruttoangabenField = value; }
        }
        
        public string Bruttoflaeche {
            get { return this.bruttoflaecheField; }
            set { this.bruttoflaecheField = value; }
        }
        
        public bool degradationKonstant {
            get { return this.degradationKonstantField; }
            set { this.degradationKonstantField = value; }
        }
        
        public string degradationproJahr {
            get { return this.degradationproJahrField; }
            set { this.degradationproJahrField = value; }
        }
        
        public bool Einschraenkung_Betrachtungszeitraumbeschraenkt {
            get { return this.einschraenkung_BetrachtungszeitraumbeschraenktField; }
            set { this.einschraenkung_BetrachtungszeitraumbeschraenktField = value; }
        }
        
        public bool Einschraenkung_Degradationvariabel {
            get { return this.einschraenkung_DegradationvariabelField; }
            set { this.einschraenkung_DegradationvariabelField = value; }
        }
        
        public bool Einschraenkung_Ergebnissedetailliert {
            get { return this.einschraenkung_ErgebnissedetailliertField; }
            set { this.einschraenkung_ErgebnissedetailliertField = value; }
        }
        
        public bool Einschraenkung_TarifeDefinieren {
            get { return this.einschraenkung_TarifeDefinierenField; }
            set { this.einschraenkung_TarifeDefinierenField = value; }
        }
        
        public string EinspeisetarifFilename {
            get { return this.einspeisetarifFilenameField; }
            set { this.einspeisetarifFilenameField = value; }
        }
        
        public string EinspeisetarifKennung {
            get { return this.einspeisetarifKennungField; }
            set { this.einspeisetarifKennungField = value; }
        }
        
        public bool EinspeiseverguetungnachTarif {
            get { return this.einspeiseverguetungnachTarifField; }
            set { this.einspeiseverguetungnachTarifField = value; }
        }
        
        public string Foerderungen {
            get { return this.foerderungenField; }
            set { this.foerderungenField = value; }
        }
        
        public string Inbetriebnahme {
            get { return this.inbetriebnahmeField; }
            set { this.inbetriebnahmeField = value; }
        }
        
        public string HT_vor {
            get { return this.hT_vorField; }
            set { this.hT_vorField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable=false)]
        public string[] MonatlicheEinsparungen {
            get { return this.monatlicheEinsparungenField; }
            set { this.monatlicheEinsparungenField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable=false)]
        public string[] MonatlicheVerguetung {
            get { return this.monatlicheVerguetungField; }
            set { this.monatlicheVerguetungField = value; }
        }
    }
}
