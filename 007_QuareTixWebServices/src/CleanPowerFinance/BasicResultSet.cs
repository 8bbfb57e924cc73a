#pragma warning disable 1591

namespace QuareTix.WebServices.CleanPowerFinance {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BasicResultSet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cityField;

        private string stateField;

        private float rebatesField;

        private float netTaxCreditsField;

        private float finalSystemCostField;

        private float annualElectricityProductionField;

        private float currentAnnualUtilityBillField;

        private float proposedAnnualUtilityBillField;

        private float annualTaxSavingsField;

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
        
        public float proposedAnnualUtilityBill {
            get {
                return this.proposedAnnualUtilityBillField;
            }
            set {
                this.proposedAnnualUtilityBillField = value;
                this.RaisePropertyChanged("proposedAnnualUtilityBill");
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
