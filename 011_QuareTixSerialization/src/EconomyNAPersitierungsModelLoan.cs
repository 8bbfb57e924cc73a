namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EconomyNAPersitierungsModelLoan {
        
        private string amountField;
        
        private string paymentAmountNotPercentFinancedField;
        
        private string paymentAmountField;
        
        private string percentFinancedField;
        
        private string lifeField;
        
        private string loanRateField;
        
        private string existingLoanRateField;
        
        private string loanTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Amount {
            get { return this.amountField; }
            set { this.amountField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PaymentAmountNotPercentFinanced {
            get { return this.paymentAmountNotPercentFinancedField; }
            set { this.paymentAmountNotPercentFinancedField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PaymentAmount {
            get { return this.paymentAmountField; }
            set { this.paymentAmountField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PercentFinanced {
            get { return this.percentFinancedField; }
            set { this.percentFinancedField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Life {
            get { return this.lifeField; }
            set { this.lifeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LoanRate {
            get { return this.loanRateField; }
            set { this.loanRateField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ExistingLoanRate {
            get { return this.existingLoanRateField; }
            set { this.existingLoanRateField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LoanType {
            get { return this.loanTypeField; }
            set { this.loanTypeField = value; }
        }
    }
}
