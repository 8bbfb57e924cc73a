#pragma warning disable 1591

namespace QuareTix.WebServices.CleanPowerFinance {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVProduction : object, System.ComponentModel.INotifyPropertyChanged {
        
        private float annualElectricityProductionField;

        public float annualElectricityProduction {
            get {
                return this.annualElectricityProductionField;
            }
            set {
                this.annualElectricityProductionField = value;
                this.RaisePropertyChanged("annualElectricityProduction");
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
