namespace QuareTix.Serialization {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class EconomyNAPersitierungsModel {
        
        private string residentialField;
        
        private string systemCostsField;
        
        private string maitainanceCostsField;
        
        private string replacementCostsField;
        
        private string systemLiveField;
        
        private string replacementCycleField;
        
        private string payedCashField;
        
        private string utilityField;
        
        private string rateField;
        
        private string consumptionWithBillField;
        
        private string elecricityBillField;
        
        private string priceEscalationField;
        
        private string yearlyIncomeField;
        
        private string taxStatusField;
        
        private string optionalIncentivesField;
        
        private string rECsAnticipatedField;
        
        private string[] consumptionField;
        
        private string residentialZIPField;
        
        private ElectricRatePersitierungsModel[] residentialUtilitiesField;
        
        private string commercialZIPField;
        
        private ElectricRatePersitierungsModel[] commercialUtilitiesField;
        
        private EconomyNAPersitierungsModelLoan loanField;
        
        private EconomyNAPersitierungsModelREC rECField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Residential {
            get { return this.residentialField; }
            set { this.residentialField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SystemCosts {
            get { return this.systemCostsField; }
            set { this.systemCostsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MaitainanceCosts {
            get { return this.maitainanceCostsField; }
            set { this.maitainanceCostsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReplacementCosts {
            get { return this.replacementCostsField; }
            set { this.replacementCostsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SystemLive {
            get { return this.systemLiveField; }
            set { this.systemLiveField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReplacementCycle {
            get { return this.replacementCycleField; }
            set { this.replacementCycleField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PayedCash {
            get { return this.payedCashField; }
            set { this.payedCashField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Utility {
            get { return this.utilityField; }
            set { this.utilityField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Rate {
            get { return this.rateField; }
            set { this.rateField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsumptionWithBill {
            get { return this.consumptionWithBillField; }
            set { this.consumptionWithBillField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ElecricityBill {
            get { return this.elecricityBillField; }
            set { this.elecricityBillField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PriceEscalation {
            get { return this.priceEscalationField; }
            set { this.priceEscalationField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YearlyIncome {
            get { return this.yearlyIncomeField; }
            set { this.yearlyIncomeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxStatus {
            get { return this.taxStatusField; }
            set { this.taxStatusField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OptionalIncentives {
            get { return this.optionalIncentivesField; }
            set { this.optionalIncentivesField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RECsAnticipated {
            get { return this.rECsAnticipatedField; }
            set { this.rECsAnticipatedField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ConsumtionValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] Consumption {
            get { return this.consumptionField; }
            set { this.consumptionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ResidentialZIP {
            get { return this.residentialZIPField; }
            set { this.residentialZIPField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ResidentialRate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ElectricRatePersitierungsModel[] ResidentialUtilities {
            get { return this.residentialUtilitiesField; }
            set { this.residentialUtilitiesField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CommercialZIP {
            get { return this.commercialZIPField; }
            set { this.commercialZIPField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CommercialRate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ElectricRatePersitierungsModel[] CommercialUtilities {
            get { return this.commercialUtilitiesField; }
            set { this.commercialUtilitiesField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EconomyNAPersitierungsModelLoan Loan {
            get { return this.loanField; }
            set { this.loanField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EconomyNAPersitierungsModelREC REC {
            get { return this.rECField; }
            set { this.rECField = value; }
        }
    }
}
