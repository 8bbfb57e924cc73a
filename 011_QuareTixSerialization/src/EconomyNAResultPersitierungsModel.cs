using System;
using System.Diagnostics;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace QuareTix.Serialization {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class EconomyNAResultPersitierungsModel {

        private string payBackPeriodField;

        private string returnOnInvestmentField;

        private string proposedElectricRateField;

        private string solarErtragField;

        private string xML_ModelField;

        private EconomyNAResultPersitierungsModelCashFlowYear[] cashFlowTableField;

        private EconomyNAResultPersitierungsModelCostBreakDownTable costBreakDownTableField;

        private string[] electricityCostsBeforeField;

        private string[] electricityCostsAfterField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PayBackPeriod {
            get { return this.payBackPeriodField; }
            set { this.payBackPeriodField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReturnOnInvestment {
            get { return this.returnOnInvestmentField; }
            set { this.returnOnInvestmentField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ProposedElectricRate {
            get { return this.proposedElectricRateField; }
            set { this.proposedElectricRateField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SolarErtrag {
            get { return this.solarErtragField; }
            set { this.solarErtragField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XML_Model {
            get { return this.xML_ModelField; }
            set { this.xML_ModelField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CashFlowYear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public EconomyNAResultPersitierungsModelCashFlowYear[] CashFlowTable {
            get { return this.cashFlowTableField; }
            set { this.cashFlowTableField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EconomyNAResultPersitierungsModelCostBreakDownTable CostBreakDownTable {
            get { return this.costBreakDownTableField; }
            set { this.costBreakDownTableField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Cost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] ElectricityCostsBefore {
            get { return this.electricityCostsBeforeField; }
            set { this.electricityCostsBeforeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Cost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] ElectricityCostsAfter {
            get { return this.electricityCostsAfterField; }
            set { this.electricityCostsAfterField = value; }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EconomyNAResultPersitierungsModelCashFlowYear {
        
        private string systemCostsField;
        
        private string savingsField;
        
        private string loanPaymentField;
        
        private string depreciationField;
        
        private string rECIncentiveField;
        
        private string rECTaxField;
        
        private string annualBillTaxSavingsField;
        
        private string loanTaxSavingsField;
        
        private string oMCostsField;
        
        private string oMCostTaxSavingsField;
        
        private string incentiveField;
        
        private string totalCashFlowField;
        
        private string cumulativeCashFlowField;
        
        private EconomyNAResultPersitierungsModelCashFlowYearOtherValues[] otherValuesField;
        
        private EconomyNAResultPersitierungsModelCashFlowYearOtherValuesNames[] otherValuesNamesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SystemCosts {
            get {
                return this.systemCostsField;
            }
            set {
                this.systemCostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Savings {
            get {
                return this.savingsField;
            }
            set {
                this.savingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LoanPayment {
            get {
                return this.loanPaymentField;
            }
            set {
                this.loanPaymentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Depreciation {
            get {
                return this.depreciationField;
            }
            set {
                this.depreciationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RECIncentive {
            get {
                return this.rECIncentiveField;
            }
            set {
                this.rECIncentiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RECTax {
            get {
                return this.rECTaxField;
            }
            set {
                this.rECTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AnnualBillTaxSavings {
            get {
                return this.annualBillTaxSavingsField;
            }
            set {
                this.annualBillTaxSavingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LoanTaxSavings {
            get {
                return this.loanTaxSavingsField;
            }
            set {
                this.loanTaxSavingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OMCosts {
            get {
                return this.oMCostsField;
            }
            set {
                this.oMCostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OMCostTaxSavings {
            get {
                return this.oMCostTaxSavingsField;
            }
            set {
                this.oMCostTaxSavingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Incentive {
            get {
                return this.incentiveField;
            }
            set {
                this.incentiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TotalCashFlow {
            get {
                return this.totalCashFlowField;
            }
            set {
                this.totalCashFlowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CumulativeCashFlow {
            get {
                return this.cumulativeCashFlowField;
            }
            set {
                this.cumulativeCashFlowField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OtherValues", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EconomyNAResultPersitierungsModelCashFlowYearOtherValues[] OtherValues {
            get {
                return this.otherValuesField;
            }
            set {
                this.otherValuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OtherValuesNames", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EconomyNAResultPersitierungsModelCashFlowYearOtherValuesNames[] OtherValuesNames {
            get {
                return this.otherValuesNamesField;
            }
            set {
                this.otherValuesNamesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EconomyNAResultPersitierungsModelCashFlowYearOtherValues {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EconomyNAResultPersitierungsModelCashFlowYearOtherValuesNames {
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EconomyNAResultPersitierungsModelCostBreakDownTable
    {

        private string grossSystemCostsField;

        private string rebatesField;

        private string customerPaymentToInstallerField;

        private string taxCreditsField;

        private string netCostsField;

        private string loanField;

        private string cashPaymentField;

        private PaymentType[] paymentToOrByCustomerField;

        private PaymentType[] incentivesToInstallerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GrossSystemCosts
        {
            get
            {
                return this.grossSystemCostsField;
            }
            set
            {
                this.grossSystemCostsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Rebates
        {
            get
            {
                return this.rebatesField;
            }
            set
            {
                this.rebatesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CustomerPaymentToInstaller
        {
            get
            {
                return this.customerPaymentToInstallerField;
            }
            set
            {
                this.customerPaymentToInstallerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxCredits
        {
            get
            {
                return this.taxCreditsField;
            }
            set
            {
                this.taxCreditsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NetCosts
        {
            get
            {
                return this.netCostsField;
            }
            set
            {
                this.netCostsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Loan
        {
            get
            {
                return this.loanField;
            }
            set
            {
                this.loanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CashPayment
        {
            get
            {
                return this.cashPaymentField;
            }
            set
            {
                this.cashPaymentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Payment", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public PaymentType[] PaymentToOrByCustomer
        {
            get
            {
                return this.paymentToOrByCustomerField;
            }
            set
            {
                this.paymentToOrByCustomerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Payment", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public PaymentType[] IncentivesToInstaller
        {
            get
            {
                return this.incentivesToInstallerField;
            }
            set
            {
                this.incentivesToInstallerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PaymentType {
        
        private string nameField;
        
        private string sumField;
        
        private string webLinkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WebLink {
            get {
                return this.webLinkField;
            }
            set {
                this.webLinkField = value;
            }
        }
    }
}

#pragma warning restore 1591
