/*
 * Declares the SOAP-encoded data types an issue tracker's SOAP service exchanges, and a typed
 * client for it. Each client method forwards its arguments unchanged to the channel that
 * ClientBase keeps for the MantisConnectPortType contract and returns the channel's result. The
 * caller passes the user name and password with every call, so the client holds no login state.
 * The data classes are partial, so other declarations of them can add members.
 */
namespace QuareTix.Contracts.MantisConnectService {
    using System.Xml.Serialization;

    // The SOAP-encoded data types of the MantisConnect service that MantisConnectPortType names,
    // and its client. Members are the ones this program sets and reads.

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ObjectRef {
        /// <summary>
        /// The id travels as an XML Schema integer but is held as a string, so the serializer
        /// writes the text as it is, with no int range applied on this side.
        /// </summary>
        [SoapElement(DataType="integer")]
        public string id { get; set; }
        public string name { get; set; }
    }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class AccountData {
        [SoapElement(DataType="integer")]
        public string id { get; set; }
        public string name { get; set; }
    }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueData {
        [SoapElement(DataType="integer")]
        public string id { get; set; }
        /// <summary>
        /// These references are ObjectRef pairs (id plus name), as the enum calls such as
        /// mc_enum_severities return them.
        /// </summary>
        public ObjectRef view_state { get; set; }
        public ObjectRef project { get; set; }
        public string category { get; set; }
        public ObjectRef priority { get; set; }
        public ObjectRef severity { get; set; }
        public ObjectRef status { get; set; }
        /// <summary>
        /// The reporter is an account reference with the same id-and-name shape as ObjectRef.
        /// </summary>
        public AccountData reporter { get; set; }
        public string summary { get; set; }
        public string version { get; set; }
        public ObjectRef reproducibility { get; set; }
        public ObjectRef projection { get; set; }
        public ObjectRef eta { get; set; }
        public ObjectRef resolution { get; set; }
        public string description { get; set; }
    }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueNoteData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueHeaderData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class RelationshipData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class AttachmentData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ProjectAttachmentData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ProjectData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ProjectVersionData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class FilterData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class CustomFieldDefinitionData { }

    [SoapType(Namespace="http://futureware.biz/mantisconnect")]
    public partial class CustomFieldValueForIssueData { }

    public partial class MantisConnectPortTypeClient : System.ServiceModel.ClientBase<MantisConnectPortType> {

        /// <summary>
        /// Binding and endpoint come only from the caller.
        /// </summary>
        public MantisConnectPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ObjectRef[] mc_enum_severities(string username, string password) {
            return base.Channel.mc_enum_severities(username, password);
        }

        /// <summary>
        /// The issue id is passed as a string, in the same form as IssueData.id.
        /// </summary>
        public IssueData mc_issue_get(string username, string password, string issue_id) {
            return base.Channel.mc_issue_get(username, password, issue_id);
        }

        /// <summary>
        /// The reply is returned as a string, exactly as the channel gives it.
        /// </summary>
        public string mc_issue_add(string username, string password, IssueData issue) {
            return base.Channel.mc_issue_add(username, password, issue);
        }

        public bool mc_issue_delete(string username, string password, string issue_id) {
            return base.Channel.mc_issue_delete(username, password, issue_id);
        }

        /// <summary>
        /// The attachment bytes go into the SOAP message as they are, and name and file_type are
        /// passed through unchanged.
        /// </summary>
        public string mc_issue_attachment_add(string username, string password, string issue_id, string name, string file_type, byte[] content) {
            return base.Channel.mc_issue_attachment_add(username, password, issue_id, name, file_type, content);
        }
    }
}
