namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EconomyNAPersitierungsModelREC {
        private string amountPerkWhField;
        
        private string lifeField;
        
        private string degradationField;
        
        private string taxableField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AmountPerkWh {
            get { return this.amountPerkWhField; }
            set { this.amountPerkWhField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Life {
            get { return this.lifeField; }
            set { this.lifeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Degradation {
            get { return this.degradationField; }
            set { this.degradationField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Taxable {
            get { return this.taxableField; }
            set { this.taxableField = value; }
        }
    }
}
