namespace QuareTix.WebServices.CleanPowerFinance {
    using QuareTix.WebServices.CleanPowerFinance;
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.ServiceModel;
    using System.Runtime.CompilerServices;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NetCostDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string typeField;
        
        private string descriptionField;
        
        private string incentiveNameField;
        
        private string webAddressField;
        
        private float amountField;
        
        private float taxesField;

        public string type {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.typeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        public string description {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.descriptionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        public string incentiveName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.incentiveNameField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.incentiveNameField = value;
                this.RaisePropertyChanged("incentiveName");
            }
        }
        
        public string webAddress {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.webAddressField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.webAddressField = value;
                this.RaisePropertyChanged("webAddress");
            }
        }
        
        public float amount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.amountField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.amountField = value;
                this.RaisePropertyChanged("amount");
            }
        }
        
        public float taxes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.taxesField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.taxesField = value;
                this.RaisePropertyChanged("taxes");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((object)handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Result_NetCostDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private NetCostDetail[] netCostDetailItemField;

        public NetCostDetail[] netCostDetailItem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.netCostDetailItemField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.netCostDetailItemField = value;
                this.RaisePropertyChanged("netCostDetailItem");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((object)handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Result_CostBreakdown : object, System.ComponentModel.INotifyPropertyChanged {
        
        private float costField;
        
        private float rebatesField;
        
        private float taxCreditsField;
        
        private float increasedTaxesField;
        
        private float netCostField;
        
        private float cashPaymentField;
        
        private float loanField;

        public float cost {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.costField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.costField = value;
                this.RaisePropertyChanged("cost");
            }
        }
        
        public float rebates {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.rebatesField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.rebatesField = value;
                this.RaisePropertyChanged("rebates");
            }
        }
        
        public float taxCredits {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.taxCreditsField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.taxCreditsField = value;
                this.RaisePropertyChanged("taxCredits");
            }
        }
        
        public float increasedTaxes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.increasedTaxesField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.increasedTaxesField = value;
                this.RaisePropertyChanged("increasedTaxes");
            }
        }
        
        public float netCost {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.netCostField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.netCostField = value;
                this.RaisePropertyChanged("netCost");
            }
        }
        
        public float cashPayment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.cashPaymentField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.cashPaymentField = value;
                this.RaisePropertyChanged("cashPayment");
            }
        }
        
        public float loan {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.loanField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.loanField = value;
                this.RaisePropertyChanged("loan");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((object)handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Result_PVSystem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private float rating_dcField;
        
        private float rating_ac_ptcField;
        
        private float annualOutputField;

        public float rating_dc {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.rating_dcField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.rating_dcField = value;
                this.RaisePropertyChanged("rating_dc");
            }
        }
        
        public float rating_ac_ptc {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.rating_ac_ptcField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.rating_ac_ptcField = value;
                this.RaisePropertyChanged("rating_ac_ptc");
            }
        }
        
        public float annualOutput {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.annualOutputField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.annualOutputField = value;
                this.RaisePropertyChanged("annualOutput");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((object)handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Result_Summary : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cityField;
        
        private string stateField;
        
        private string utilityField;
        
        private string currentElectricRateField;
        
        private string proposedElectricRateField;
        
        private float netPresentValueField;
        
        private float internalRateOfReturnField;
        
        private float simplePaybackStandardField;
        
        private float simplePaybackAlternateField;
        
        private float simplePaybackCumulativeCashFlowField;

        public string city {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.cityField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        public string state {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.stateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.stateField = value;
                this.RaisePropertyChanged("state");
            }
        }
        
        public string utility {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.utilityField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.utilityField = value;
                this.RaisePropertyChanged("utility");
            }
        }
        
        public string currentElectricRate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.currentElectricRateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.currentElectricRateField = value;
                this.RaisePropertyChanged("currentElectricRate");
            }
        }
        
        public string proposedElectricRate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.proposedElectricRateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.proposedElectricRateField = value;
                this.RaisePropertyChanged("proposedElectricRate");
            }
        }
        
        public float netPresentValue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.netPresentValueField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.netPresentValueField = value;
                this.RaisePropertyChanged("netPresentValue");
            }
        }
        
        public float internalRateOfReturn {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.internalRateOfReturnField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.internalRateOfReturnField = value;
                this.RaisePropertyChanged("internalRateOfReturn");
            }
        }
        
        public float simplePaybackStandard {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.simplePaybackStandardField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.simplePaybackStandardField = value;
                this.RaisePropertyChanged("simplePaybackStandard");
            }
        }
        
        public float simplePaybackAlternate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.simplePaybackAlternateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.simplePaybackAlternateField = value;
                this.RaisePropertyChanged("simplePaybackAlternate");
            }
        }
        
        public float simplePaybackCumulativeCashFlow {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.simplePaybackCumulativeCashFlowField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.simplePaybackCumulativeCashFlowField = value;
                this.RaisePropertyChanged("simplePaybackCumulativeCashFlow");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((object)handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
