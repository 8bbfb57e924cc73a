namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ElectricRatePersitierungsModel {
        
        private string utilityField;
        
        private string utilityShortField;
        
        private string rateField;
        
        private string rateShortField;
        
        private string rateDesciptionField;
        
        private string meteringTypeField;

        private string defaultRateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Utility {
            get { return this.utilityField; }
            set { this.utilityField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UtilityShort {
            get { return this.utilityShortField; }
            set { this.utilityShortField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Rate {
            get { return this.rateField; }
            set { this.rateField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RateShort {
            get { return this.rateShortField; }
            set { this.rateShortField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RateDesciption {
            get { return this.rateDesciptionField; }
            set { this.rateDesciptionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MeteringType {
            get { return this.meteringTypeField; }
            set { this.meteringTypeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DefaultRate {
            get { return this.defaultRateField; }
            set { this.defaultRateField = value; }
        }
    }
}
