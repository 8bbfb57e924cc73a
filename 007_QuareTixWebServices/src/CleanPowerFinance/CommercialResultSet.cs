#pragma warning disable 1591

namespace QuareTix.WebServices.CleanPowerFinance {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommercialResultSet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cityField;

        private string stateField;

        private float costField;

        private float rebatesField;

        private float netTaxCreditsField;

        private float finalSystemCostField;

        private float annualElectricityProductionField;

        private float currentAnnualUtilityBillField;

        private float annualUtilityBillSavingsField;

        private float annualLoanPaymentField;

        private float annualTaxSavingsField;

        private float internalRateOfReturnField;

        private float netPresentValueField;

        private float simlePaybackField;

        private float emissionsReductionCO2Field;

        private float emissionsReductionNOXField;

        private float emissionsReductionSO2Field;
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("state");
            }
        }
        
        public float cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
                this.RaisePropertyChanged("cost");
            }
        }
        
        public float rebates {
            get {
                return this.rebatesField;
            }
            set {
                this.rebatesField = value;
                this.RaisePropertyChanged("rebates");
            }
        }
        
        public float netTaxCredits {
            get {
                return this.netTaxCreditsField;
            }
            set {
                this.netTaxCreditsField = value;
                this.RaisePropertyChanged("netTaxCredits");
            }
        }
        
        public float finalSystemCost {
            get {
                return this.finalSystemCostField;
            }
            set {
                this.finalSystemCostField = value;
                this.RaisePropertyChanged("finalSystemCost");
            }
        }
        
        public float annualElectricityProduction {
            get {
                return this.annualElectricityProductionField;
            }
            set {
                this.annualElectricityProductionField = value;
                this.RaisePropertyChanged("annualElectricityProduction");
            }
        }
        
        public float currentAnnualUtilityBill {
            get {
                return this.currentAnnualUtilityBillField;
            }
            set {
                this.currentAnnualUtilityBillField = value;
                this.RaisePropertyChanged("currentAnnualUtilityBill");
            }
        }
        
        public float annualUtilityBillSavings {
            get {
                return this.annualUtilityBillSavingsField;
            }
            set {
                this.annualUtilityBillSavingsField = value;
                this.RaisePropertyChanged("annualUtilityBillSavings");
            }
        }
        
        public float annualLoanPayment {
            get {
                return this.annualLoanPaymentField;
            }
            set {
                this.annualLoanPaymentField = value;
                this.RaisePropertyChanged("annualLoanPayment");
            }
        }
        
        public float annualTaxSavings {
            get {
                return this.annualTaxSavingsField;
            }
            set {
                this.annualTaxSavingsField = value;
                this.RaisePropertyChanged("annualTaxSavings");
            }
        }
        
        public float internalRateOfReturn {
            get {
                return this.internalRateOfReturnField;
            }
            set {
                this.internalRateOfReturnField = value;
                this.RaisePropertyChanged("internalRateOfReturn");
            }
        }
        
        public float netPresentValue {
            get {
                return this.netPresentValueField;
            }
            set {
                this.netPresentValueField = value;
                this.RaisePropertyChanged("netPresentValue");
            }
        }
        
        public float simlePayback {
            get {
                return this.simlePaybackField;
            }
            set {
                this.simlePaybackField = value;
                this.RaisePropertyChanged("simlePayback");
            }
        }
        
        public float emissionsReductionCO2 {
            get {
                return this.emissionsReductionCO2Field;
            }
            set {
                this.emissionsReductionCO2Field = value;
                this.RaisePropertyChanged("emissionsReductionCO2");
            }
        }
        
        public float emissionsReductionNOX {
            get {
                return this.emissionsReductionNOXField;
            }
            set {
                this.emissionsReductionNOXField = value;
                this.RaisePropertyChanged("emissionsReductionNOX");
            }
        }
        
        public float emissionsReductionSO2 {
            get {
                return this.emissionsReductionSO2Field;
            }
            set {
                this.emissionsReductionSO2Field = value;
                this.RaisePropertyChanged("emissionsReductionSO2");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
