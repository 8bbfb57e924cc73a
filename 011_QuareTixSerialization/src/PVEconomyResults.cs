namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVEconomyResults {
        
        private string amortisationszeitField;
        
        private string mindestlaufzeitField;
        
        private string kapitalwertField;
        
        private string renditeField;
        
        private string stromgestehungskostenField;
        
        private string[] zahlungsFolgenField;
        
        public string Amortisationszeit {
            get { return this.amortisationszeitField; }
            set { this.amortisationszeitField = value; }
        }
        
        public string Mindestlaufzeit {
            get { return this.mindestlaufzeitField; }
            set { this.mindestlaufzeitField = value; }
        }
        
        public string Kapitalwert {
            get { return this.kapitalwertField; }
            set { this.kapitalwertField = value; }
        }
        
        public string Rendite {
            get { return this.renditeField; }
            set { this.renditeField = value; }
        }
        
        public string Stromgestehungskosten {
            get { return this.stromgestehungskostenField; }
            set { this.stromgestehungskostenField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable=false)]
        public string[] ZahlungsFolgen {
            get { return this.zahlungsFolgenField; }
            set { this.zahlungsFolgenField = value; }
        }
    }
}
