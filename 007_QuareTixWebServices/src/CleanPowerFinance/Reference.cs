namespace QuareTix.WebServices.CleanPowerFinance {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class DetailedResultSet : object, System.ComponentModel.INotifyPropertyChanged {
        private Result_Summary summaryField;
        private Result_PVSystem pVSystemField;
        private Result_CostBreakdown costBreakdownField;
        private Result_NetCostDetail netCostDetailField;
        private Result_SimplePaybackAlternate simplePaybackAlternateField;
        private Result_EmissionsReduction emissionsReductionField;
        private Result_MonthlyUtilityBill monthlyUtilityBillField;
        private Result_CashFlowSummary cashFlowSummaryField;
        private Result_CashFlowDetails cashFlowDetailsField;
        private Result_AnnualLoad annualLoadField;
        private Result_MonthlyLoad monthlyLoadField;
        private Result_HourlyLoad hourlyLoadField;
        private Result_MonthlyShading monthlyShadingField;
        private Result_ErrorStatus errorStatusField;
        
        /// <remarks/>
        public Result_Summary summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
                this.RaisePropertyChanged("summary");
            }
        }
        
        /// <remarks/>
        public Result_PVSystem PVSystem {
            get {
                return this.pVSystemField;
            }
            set {
                this.pVSystemField = value;
                this.RaisePropertyChanged("PVSystem");
            }
        }
        
        /// <remarks/>
        public Result_CostBreakdown costBreakdown {
            get {
                return this.costBreakdownField;
            }
            set {
                this.costBreakdownField = value;
                this.RaisePropertyChanged("costBreakdown");
            }
        }
        
        /// <remarks/>
        public Result_NetCostDetail netCostDetail {
            get {
                return this.netCostDetailField;
            }
            set {
                this.netCostDetailField = value;
                this.RaisePropertyChanged("netCostDetail");
            }
        }
        
        /// <remarks/>
        public Result_SimplePaybackAlternate simplePaybackAlternate {
            get {
                return this.simplePaybackAlternateField;
            }
            set {
                this.simplePaybackAlternateField = value;
                this.RaisePropertyChanged("simplePaybackAlternate");
            }
        }
        
        /// <remarks/>
        public Result_EmissionsReduction emissionsReduction {
            get {
                return this.emissionsReductionField;
            }
            set {
                this.emissionsReductionField = value;
                this.RaisePropertyChanged("emissionsReduction");
            }
        }
        
        /// <remarks/>
        public Result_MonthlyUtilityBill monthlyUtilityBill {
            get {
                return this.monthlyUtilityBillField;
            }
            set {
                this.monthlyUtilityBillField = value;
                this.RaisePropertyChanged("monthlyUtilityBill");
            }
        }
        
        /// <remarks/>
        public Result_CashFlowSummary cashFlowSummary {
            get {
                return this.cashFlowSummaryField;
            }
            set {
                this.cashFlowSummaryField = value;
                this.RaisePropertyChanged("cashFlowSummary");
            }
        }
        
        /// <remarks/>
        public Result_CashFlowDetails cashFlowDetails {
            get {
                return this.cashFlowDetailsField;
            }
            set {
                this.cashFlowDetailsField = value;
                this.RaisePropertyChanged("cashFlowDetails");
            }
        }
        
        /// <remarks/>
        public Result_AnnualLoad annualLoad {
            get {
                return this.annualLoadField;
            }
            set {
                this.annualLoadField = value;
                this.RaisePropertyChanged("annualLoad");
            }
        }
        
        /// <remarks/>
        public Result_MonthlyLoad monthlyLoad {
            get {
                return this.monthlyLoadField;
            }
            set {
                this.monthlyLoadField = value;
                this.RaisePropertyChanged("monthlyLoad");
            }
        }
        
        /// <remarks/>
        public Result_HourlyLoad hourlyLoad {
            get {
                return this.hourlyLoadField;
            }
            set {
                this.hourlyLoadField = value;
                this.RaisePropertyChanged("hourlyLoad");
            }
        }
        
        /// <remarks/>
        public Result_MonthlyShading monthlyShading {
            get {
                return this.monthlyShadingField;
            }
            set {
                this.monthlyShadingField = value;
                this.RaisePropertyChanged("monthlyShading");
            }
        }
        
        /// <remarks/>
        public Result_ErrorStatus errorStatus {
            get {
                return this.errorStatusField;
            }
            set {
                this.errorStatusField = value;
                this.RaisePropertyChanged("errorStatus");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBasicResults", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetBasicResultsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int license;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public int zipCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public float PVSystemNameplateTemp;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public float PVCostTotal;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public int reportedUtilityBill;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string loanType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public int loanLife;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public float loanRate;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public float PVOutputAdjustment;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBasicResultsRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBasicResultsRequest(int license, int zipCode, float PVSystemNameplateTemp, float PVCostTotal, int reportedUtilityBill, string loanType, int loanLife, float loanRate, float PVOutputAdjustment) {
            this.license = license;
            this.zipCode = zipCode;
            this.PVSystemNameplateTemp = PVSystemNameplateTemp;
            this.PVCostTotal = PVCostTotal;
            this.reportedUtilityBill = reportedUtilityBill;
            this.loanType = loanType;
            this.loanLife = loanLife;
            this.loanRate = loanRate;
            this.PVOutputAdjustment = PVOutputAdjustment;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBasicResultsResponse", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetBasicResultsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public BasicResultSet GetBasicResultsResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBasicResultsResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBasicResultsResponse(BasicResultSet GetBasicResultsResult) {
            this.GetBasicResultsResult = GetBasicResultsResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDetailedResults", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetDetailedResultsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string xmlData;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultsRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultsRequest(string xmlData) {
            this.xmlData = xmlData;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDetailedResultsResponse", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetDetailedResultsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public DetailedResultSet GetDetailedResultsResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultsResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultsResponse(DetailedResultSet GetDetailedResultsResult) {
            this.GetDetailedResultsResult = GetDetailedResultsResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDetailedResultDataSet", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetDetailedResultDataSetRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public string xmlInput;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultDataSetRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultDataSetRequest(string xmlInput) {
            this.xmlInput = xmlInput;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDetailedResultDataSetResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetDetailedResultDataSetResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public System.Data.DataSet GetDetailedResultDataSetResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultDataSetResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedResultDataSetResponse(System.Data.DataSet GetDetailedResultDataSetResult) {
            this.GetDetailedResultDataSetResult = GetDetailedResultDataSetResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDetailedScenarioDataSets", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetDetailedScenarioDataSetsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public string xmlInput;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedScenarioDataSetsRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedScenarioDataSetsRequest(string xmlInput) {
            this.xmlInput = xmlInput;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDetailedScenarioDataSetsResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetDetailedScenarioDataSetsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DataSet")]
        public System.Data.DataSet[] GetDetailedScenarioDataSetsResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedScenarioDataSetsResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetDetailedScenarioDataSetsResponse(System.Data.DataSet[] GetDetailedScenarioDataSetsResult) {
            this.GetDetailedScenarioDataSetsResult = GetDetailedScenarioDataSetsResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPVDataYearList", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetPVDataYearListRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public int zipCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=1)]
        public string countryCode;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListRequest(int zipCode, string countryCode) {
            this.zipCode = zipCode;
            this.countryCode = countryCode;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPVDataYearListResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetPVDataYearListResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public System.Data.DataSet GetPVDataYearListResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListResponse(System.Data.DataSet GetPVDataYearListResult) {
            this.GetPVDataYearListResult = GetPVDataYearListResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPVDataYearListByCity", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetPVDataYearListByCity {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public string cityName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=1)]
        public string countryCode;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListByCity() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListByCity(string cityName, string countryCode) {
            this.cityName = cityName;
            this.countryCode = countryCode;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPVDataYearListByCityResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetPVDataYearListByCity1 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public System.Data.DataSet GetPVDataYearListByCityResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListByCity1() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPVDataYearListByCity1(System.Data.DataSet GetPVDataYearListByCityResult) {
            this.GetPVDataYearListByCityResult = GetPVDataYearListByCityResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStateOrCityList", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetStateOrCityListRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public int customerNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=1)]
        public string optionalStateName;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetStateOrCityListRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetStateOrCityListRequest(int customerNumber, string optionalStateName) {
            this.customerNumber = customerNumber;
            this.optionalStateName = optionalStateName;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStateOrCityListResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetStateOrCityListResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public System.Data.DataSet GetStateOrCityListResult;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetStateOrCityListResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetStateOrCityListResponse(System.Data.DataSet GetStateOrCityListResult) {
            this.GetStateOrCityListResult = GetStateOrCityListResult;
        }
    }
}
