namespace QuareTix.WebServices.CleanPowerFinance {
    using System.ServiceModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.clean-power.com/estimator", ConfigurationName="CleanPowerFinance.EstimatorWebServiceSoap")]
    public interface EstimatorWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetBasicResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownType(typeof(SummaryYear))]
        [System.ServiceModel.ServiceKnownType(typeof(Month))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyShading))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthID))]
        [System.ServiceModel.ServiceKnownType(typeof(EmissionsReduction))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailYear))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(NetCostDetail))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyBill))]
        [System.ServiceModel.ServiceKnownType(typeof(Hour))]
        GetBasicResultsResponse GetBasicResults(GetBasicResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetDetailedResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownType(typeof(SummaryYear))]
        [System.ServiceModel.ServiceKnownType(typeof(Month))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyShading))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthID))]
        [System.ServiceModel.ServiceKnownType(typeof(EmissionsReduction))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailYear))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(NetCostDetail))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyBill))]
        [System.ServiceModel.ServiceKnownType(typeof(Hour))]
        GetDetailedResultsResponse GetDetailedResults(GetDetailedResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetDetailedResultDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDetailedResultDataSetResponse GetDetailedResultDataSet(GetDetailedResultDataSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetDetailedScenarioDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDetailedScenarioDataSetsResponse GetDetailedScenarioDataSets(GetDetailedScenarioDataSetsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetPVDataYearList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPVDataYearListResponse GetPVDataYearList(GetPVDataYearListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetPVDataYearListByCity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPVDataYearListByCity1 GetPVDataYearList1(GetPVDataYearListByCity request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetStateOrCityList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetStateOrCityListResponse GetStateOrCityList(GetStateOrCityListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetCommercialResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownType(typeof(SummaryYear))]
        [System.ServiceModel.ServiceKnownType(typeof(Month))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyShading))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthID))]
        [System.ServiceModel.ServiceKnownType(typeof(EmissionsReduction))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailYear))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(NetCostDetail))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyBill))]
        [System.ServiceModel.ServiceKnownType(typeof(Hour))]
        GetCommercialResultsResponse GetCommercialResults(GetCommercialResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetPVProduction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownType(typeof(SummaryYear))]
        [System.ServiceModel.ServiceKnownType(typeof(Month))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyShading))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthID))]
        [System.ServiceModel.ServiceKnownType(typeof(EmissionsReduction))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailYear))]
        [System.ServiceModel.ServiceKnownType(typeof(DetailComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(NetCostDetail))]
        [System.ServiceModel.ServiceKnownType(typeof(MonthlyBill))]
        [System.ServiceModel.ServiceKnownType(typeof(Hour))]
        GetPVProductionResponse GetPVProduction(GetPVProductionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetElectricRateList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetElectricRateListResponse GetElectricRateList(GetElectricRateListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.clean-power.com/estimator/GetElectricRateListByCity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetElectricRateListByCity1 GetElectricRateList1(GetElectricRateListByCity request);
    }
}
