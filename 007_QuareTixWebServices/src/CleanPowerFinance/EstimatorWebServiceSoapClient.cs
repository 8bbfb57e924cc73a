// The part of the generated CleanPowerFinance service proxy that no file of the first commit
// declares: the client and its channel, the message classes of the operations that
// EstimatorWebServiceSoap names, and the SOAP types it lists as known types. Only what the code
// calls carries members; the endpoint comes from the application's configuration file.
namespace QuareTix.WebServices.CleanPowerFinance {
    using System.ServiceModel;

    /// <summary>
    /// Joins the service contract with IClientChannel, so one channel object both makes the calls
    /// and can be opened, closed and aborted.
    /// </summary>
    public interface EstimatorWebServiceSoapChannel : EstimatorWebServiceSoap, System.ServiceModel.IClientChannel {
    }

    public partial class EstimatorWebServiceSoapClient : System.ServiceModel.ClientBase<EstimatorWebServiceSoap> {

        /// <summary>
        /// The name selects an endpoint element of the client configuration by its name attribute;
        /// ClientBase throws InvalidOperationException when none matches.
        /// </summary>
        public EstimatorWebServiceSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public GetElectricRateListResponse GetElectricRateList(GetElectricRateListRequest request) {
            // Forwards the message as it is to the channel that ClientBase builds from the
            // endpoint, so a fault or timeout of the service surfaces here as the WCF exception.
            return base.Channel.GetElectricRateList(request);
        }
    }

    /// <summary>
    /// IsWrapped puts both fields inside one GetElectricRateList element, and Order fixes the
    /// sequence: zipCode first, customerNumber second. Changing the names, the namespace or the
    /// order changes the message the service receives.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetElectricRateList", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetElectricRateListRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public int zipCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=1)]
        public int customerNumber;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetElectricRateListResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetElectricRateListResponse {

        /// <summary>
        /// The DataSet is read from the response element with its own schema, so its tables and
        /// columns are whatever the service sends.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.clean-power.com", Order=0)]
        public System.Data.DataSet GetElectricRateListResult;
    }

    /// <summary>
    /// With no body members, this wrapper and the next one write or read an empty element.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetElectricRateListByCity", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetElectricRateListByCity {
    }

    /// <summary>
    /// The class name and the wrapper element name differ here: this class stands for the ByCity
    /// response.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetElectricRateListByCityResponse", WrapperNamespace="http://www.clean-power.com", IsWrapped=true)]
    public class GetElectricRateListByCity1 {
    }

    /// <summary>
    /// The estimator operations put their wrappers in the estimator namespace, not in the base
    /// namespace of the rate-list messages.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCommercialResults", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetCommercialResultsRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCommercialResultsResponse", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetCommercialResultsResponse {

        /// <summary>
        /// The empty Namespace leaves the result element unqualified inside the namespaced wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public CommercialResultSet GetCommercialResultsResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPVProduction", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetPVProductionRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPVProductionResponse", WrapperNamespace="http://www.clean-power.com/estimator", IsWrapped=true)]
    public class GetPVProductionResponse {

        /// <summary>
        /// The same unqualified-element rule applies here; an element that arrived qualified would
        /// not match, and the field would stay null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public PVProduction GetPVProductionResult;
    }

    /// <summary>
    /// SoapType sets the type's namespace for SOAP-encoded XML serialization, and Serializable
    /// allows runtime serialization. With no fields, an instance carries no data, and XmlSerializer
    /// skips any child elements it receives.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Month {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class MonthID {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class MonthlyShading {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class EmissionsReduction {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class MonthlyBill {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Hour {
    }

    /// <summary>
    /// Like the other Result_ types, it gives the serializer a type it can name in SOAP-encoded
    /// messages.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Result_SimplePaybackAlternate {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Result_EmissionsReduction {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Result_MonthlyUtilityBill {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Result_MonthlyLoad {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Result_HourlyLoad {
    }

    /// <summary>
    /// Reading a response into this type yields an empty instance whatever the element contains.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.clean-power.com/estimator")]
    public class Result_MonthlyShading {
    }
}
