/*
 * Declares the client-side SOAP contract for a remote service that manages issues, projects and
 * their related records. The contract is one interface. A WCF channel or client built on it turns
 * each method call into one RPC-style, SOAP-encoded request through the XmlSerializer, labelled
 * with that operation's action string. It reads the reply's `return` element back into the
 * declared .NET type. Every operation except mc_version takes a username and password as its first
 * two arguments, so the interface keeps no session and imposes no call order. Integer identifiers
 * travel as strings typed xsd:integer, and file contents travel as base64-encoded byte arrays.
 */
namespace QuareTix.Contracts.MantisConnectService {
    using System.Xml.Serialization;
    using System;


    /// <summary>
    /// Marks the interface as a service contract. ConfigurationName is the key that a client
    /// endpoint's contract setting in the application configuration must match; renaming the
    /// interface leaves that key unchanged, but editing the key breaks the lookup. The Namespace
    /// value qualifies the RPC wrapper elements of every operation, so changing it changes every
    /// message on the wire. Nothing in the interface itself holds state, so the same channel can
    /// issue any operation in any order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://futureware.biz/mantisconnect", ConfigurationName="MantisConnectService.MantisConnectPortType")]
    public interface MantisConnectPortType {
        
        /// <summary>
        /// The only operation without credentials and without known-type registrations, so it works
        /// as a cheap reachability check before any authenticated call. The three attributes repeat
        /// on every operation below. Rpc style wraps the arguments in an element named after the
        /// operation. Encoded use writes SOAP section-5 encoding with xsi:type information.
        /// SupportFaults lets the XmlSerializer also read fault details. MessageParameter renames
        /// the reply value to `return`, because the remote side returns it under that name and not
        /// under the method name.
        /// </summary>
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_version", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_version();
    
        /// <summary>
        /// First of the lookup operations that return ObjectRef arrays. Every operation from here
        /// to the end lists the same six known types, in a different order each time. That order
        /// has no effect, because WCF collects the types into a set. Registering them lets the
        /// SOAP-encoded serializer map an xsi:type name in a reply to one of these classes when the
        /// element's declared type does not name it. Removing one from an operation can make that
        /// operation's replies fail to deserialize.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_status", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_status(string username, string password);
    
        /// <summary>
        /// Has the same shape as mc_enum_status: two credential strings in, ObjectRef array out,
        /// with only the action and the wrapper name differing. Because the attribute block is
        /// copied per method, a change to serialization settings such as Use or Style must be made
        /// on every operation, not just one. A method left on different settings would then
        /// serialize its messages differently from the rest of the contract.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_priorities", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_priorities(string username, string password);
    
        /// <summary>
        /// Another credential-only lookup returning ObjectRef[]. Here the XmlSerializerFormat
        /// attribute sits among the known-type attributes rather than after them, which is harmless
        /// because C# attribute order on a member carries no meaning. A maintainer comparing blocks
        /// should check the set of attributes, not their sequence, when looking for a missing
        /// registration.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_severities", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_severities(string username, string password);
    
        /// <summary>
        /// The Action literal is split across two lines and joined with +. Both pieces are
        /// constants, so the compiler folds them into one string, and the SOAP action sent on the
        /// wire has no break in it. When editing such an action, change the combined text and keep
        /// the join intact. A stray space in either piece would change the action the remote
        /// endpoint receives.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_reproducibilit" +
            "ies", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_reproducibilities(string username, string password);
    
        /// <summary>
        /// Credential-only lookup returning ObjectRef[], sharing the same wrapper and reply
        /// conventions as the other enum operations. The returned array comes straight from the
        /// deserialized reply. The contract adds no sorting, caching or validation, so any use of
        /// the entries' order or content depends on what the remote side sends.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_projections", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_projections(string username, string password);
    
        /// <summary>
        /// Another two-argument ObjectRef[] lookup. Because every enum operation sends the
        /// credentials inside the message body, a caller that loads several of these lists sends
        /// the same username and password once per call. No token or session from one call carries
        /// into the next.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_etas", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_etas(string username, string password);
    
        /// <summary>
        /// ObjectRef[] lookup with the usual Rpc and Encoded settings. The reply element is named
        /// `return` through MessageParameter. If that attribute were dropped, WCF would expect an
        /// element named after the method plus a Result suffix, and replies would no longer bind to
        /// the method's return value.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_resolutions", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_resolutions(string username, string password);
    
        /// <summary>
        /// Credential-only ObjectRef[] lookup whose action is split into two constant pieces that
        /// the compiler joins at build time. The wire action is the full concatenated text. It is
        /// the text to search for when tracing this call in a captured request.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_access_levels" +
            "", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_access_levels(string username, string password);
    
        /// <summary>
        /// Lookup returning ObjectRef[], with its action literal split mid-word. Compile-time
        /// concatenation restores the single action string, so the break in the source has no
        /// effect on the request. Keep the two pieces adjacent when reformatting.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_project_sta" +
            "tus", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_project_status(string username, string password);
    
        /// <summary>
        /// Credential-only ObjectRef[] lookup. Like the other enum operations, it takes no filter
        /// or project argument, so the interface offers no way to narrow the list. Any selection of
        /// entries has to happen in the caller after the array is returned.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_project_vi" +
            "ew_states", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_project_view_states(string username, string password);
    
        /// <summary>
        /// ObjectRef[] lookup that takes only credentials. Its action literal is not split, unlike
        /// the neighbouring ones; both forms produce a single constant string. The request body
        /// holds an RPC wrapper element carrying the two string parameters in declaration order.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_view_states", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_view_states(string username, string password);
    
        /// <summary>
        /// Credential-only ObjectRef[] lookup for another enumeration, with its action split into
        /// two constant pieces. The method signature matches the other enum calls exactly. A caller
        /// can therefore pick between these methods through a delegate of type Func&lt;string,
        /// string, ObjectRef[]&gt; without any adapter.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_custom_fiel" +
            "d_types", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ObjectRef[] mc_enum_custom_field_types(string username, string password);
    
        /// <summary>
        /// Unlike the other enum operations, this one takes a third string naming the enumeration
        /// and returns a single string instead of an ObjectRef array. The caller must parse that
        /// string itself. The contract performs no splitting, so the text arrives exactly as the
        /// remote side wrote it.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_enum_get", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_enum_get(string username, string password, string enumeration);
    
        /// <summary>
        /// First operation taking an issue identifier. SoapElement with DataType integer makes the
        /// serializer label the string as xsd:integer, an XML Schema type with no size limit. The
        /// identifier therefore stays as text and never overflows an int or long on the client
        /// side. The caller passes the number in decimal form, for example "1234", and gets back a
        /// bool.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_exists", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_exists(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id);
    
        /// <summary>
        /// Returns one IssueData for the given identifier, which is sent as xsd:integer text. The
        /// reply object is built by the XmlSerializer from the encoded SOAP. The six known types
        /// registered here let nested parts of that reply that carry an xsi:type name, such as
        /// attachments or custom field values, resolve to their classes.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_get", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        IssueData mc_issue_get(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id);
    
        /// <summary>
        /// Takes a project identifier and returns an identifier. Both the parameter and the return
        /// value are annotated as xsd:integer, so both travel as decimal text. The two return
        /// attributes can appear in either order, as the next operation shows. The returned string
        /// has to be parsed before numeric use, for example long.Parse("1024") gives 1024.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_get_biggest_" +
            "id", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        string mc_issue_get_biggest_id(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Looks up by a summary string and returns an identifier as xsd:integer text. The summary
        /// argument has no DataType attribute, so it is sent as a plain string. The contract does
        /// not check it, and null or empty text is passed through to the remote side unchanged.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_get_id_fro" +
            "m_summary", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_issue_get_id_from_summary(string username, string password, string summary);
    
        /// <summary>
        /// Sends a whole IssueData object and receives the new identifier as xsd:integer text. The
        /// issue argument is serialized with SOAP encoding, so every public member the
        /// XmlSerializer maps on IssueData goes into the request. The caller gets the new
        /// identifier only from this return value; the passed object is not updated with it.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_issue_add(string username, string password, IssueData issue);
    
        /// <summary>
        /// Takes the target identifier and a full IssueData and returns a bool. The identifier is a
        /// separate xsd:integer argument, distinct from any identifier field inside the issue
        /// object. The request therefore carries both, and the contract does not check that they
        /// agree.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_update", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_update(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issueId, IssueData issue);
    
        /// <summary>
        /// Takes one issue identifier as xsd:integer text and returns a bool. Only the credentials
        /// and that identifier are sent. The call carries no version or concurrency field, so the
        /// interface itself cannot tell whether the issue changed since the caller last read it.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_delete", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id);
    
        /// <summary>
        /// Adds an IssueNoteData to the issue named by the xsd:integer identifier and returns the
        /// new note's identifier, also as xsd:integer text. Delete, further down, takes a note
        /// identifier on its own rather than the issue identifier. Callers that may later remove
        /// the note need to keep this returned value.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_note_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_issue_note_add(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id, IssueNoteData note);
    
        /// <summary>
        /// Removes a note by its own identifier, sent as xsd:integer text. No issue identifier is
        /// passed, so the note identifier alone selects the record. The bool return is the only
        /// outcome reported in a normal reply; SupportFaults lets a SOAP fault's detail be read by
        /// the same serializer.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_note_delete" +
            "", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_note_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_note_id);
    
        /// <summary>
        /// Sends an issue identifier plus a RelationshipData object and receives the relationship's
        /// identifier as xsd:integer text. Deleting it later needs both the issue identifier and
        /// this returned relationship identifier, so a caller must keep both values.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_relationship" +
            "_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_issue_relationship_add(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id, RelationshipData relationship);
    
        /// <summary>
        /// Takes two xsd:integer identifiers, the issue first and the relationship second, and
        /// returns a bool. Both are strings, so swapping them compiles without error. Argument
        /// order has to be kept by hand, and named arguments at the call site make a mix-up harder.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_relationship" +
            "_delete", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_relationship_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string relationship_id);
    
        /// <summary>
        /// Uploads a file to an issue. The content byte array is marked base64Binary, so the
        /// serializer writes it as base64 text, which is about 4/3 of the raw size. A 300,000-byte
        /// file becomes 400,000 characters, all held in memory while the message is built. The name
        /// and file_type strings are sent unchanged. The new attachment's identifier comes back as
        /// xsd:integer text.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_attachment" +
            "_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_issue_attachment_add(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id, string name, string file_type, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] content);
    
        /// <summary>
        /// Deletes an issue attachment by its own identifier, sent as xsd:integer text, and returns
        /// a bool. The issue identifier is not part of the request, so the attachment identifier,
        /// as returned from the add call, is the only key.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_attachment" +
            "_delete", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_attachment_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_attachment_id);
    
        /// <summary>
        /// Downloads an issue attachment. The return is marked base64Binary, so the reply's base64
        /// text is decoded into a single byte array, which needs the whole file in memory. For
        /// example, a 400,000-character payload decodes to 300,000 bytes. The argument is the
        /// attachment's identifier as xsd:integer text.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_attachment" +
            "_get", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        byte[] mc_issue_attachment_get(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_attachment_id);
    
        /// <summary>
        /// Sends a ProjectData object and receives the new project's identifier as xsd:integer
        /// text. As with issue creation, the identifier is available only from the return value.
        /// Later project calls such as version or category lookups expect that identifier as their
        /// project_id argument.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_project_add(string username, string password, ProjectData project);
    
        /// <summary>
        /// Deletes a project by its xsd:integer identifier and returns a bool. No confirmation or
        /// cascade option is part of the signature. Whatever happens to the project's issues,
        /// versions or attachments is decided entirely on the remote side.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_delete", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_project_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Returns full IssueData records for one project, one page at a time. project_id,
        /// page_number and per_page are all xsd:integer text, for example "7", "2" and "50". The
        /// contract passes these values through without range checks. Reading every page means
        /// calling repeatedly with an increasing page_number until the caller's own stop condition
        /// is met.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_issues" +
            "", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        IssueData[] mc_project_get_issues(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string page_number, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string per_page);
    
        /// <summary>
        /// Takes the same paging arguments as mc_project_get_issues but returns IssueHeaderData, a
        /// separate class from IssueData. It is one of the six known types registered on every
        /// operation, so it can be resolved wherever it appears in a reply. The same page_number
        /// and per_page text, for example "1" and "100", selects the page in the same way for both
        /// calls.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_issue" +
            "_headers", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        IssueHeaderData[] mc_project_get_issue_headers(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string page_number, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string per_page);
    
        /// <summary>
        /// Returns AccountData for a project. Besides project_id, it takes an access argument that
        /// is also sent as xsd:integer text. The numeric meaning of that access value is not
        /// defined by this contract, and the value is forwarded unchanged.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_users" +
            "", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        AccountData[] mc_project_get_users(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string access);
    
        /// <summary>
        /// Takes only credentials and returns an array of ProjectData. The result is not narrowed
        /// by any argument other than the credentials, so it reflects whatever the remote side
        /// associates with that username. Project identifiers for the project-scoped calls below
        /// can be read from these records.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_projects_get_user_" +
            "accessible", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ProjectData[] mc_projects_get_user_accessible(string username, string password);
    
        /// <summary>
        /// Returns a plain string array for a project identifier sent as xsd:integer text. Unlike
        /// the enum lookups, the entries are bare strings rather than ObjectRef pairs, so no
        /// identifier accompanies each entry in the reply.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_categ" +
            "ories", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string[] mc_project_get_categories(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Returns ProjectVersionData records for a project. The same class is used as input to the
        /// version add and update operations below, so a record read here can be changed and sent
        /// back through those calls.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_versi" +
            "ons", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ProjectVersionData[] mc_project_get_versions(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Sends a ProjectVersionData and returns the new version's identifier as xsd:integer text.
        /// The version object is the only argument besides the credentials. Any project association
        /// must therefore be carried inside that object, since the signature has no separate
        /// project_id.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_version" +
            "_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_project_version_add(string username, string password, ProjectVersionData version);
    
        /// <summary>
        /// Takes the version identifier as a separate xsd:integer argument, followed by the full
        /// ProjectVersionData, and returns a bool. As with issue update, the identifier inside the
        /// object and the argument are sent independently, and the contract does not reconcile
        /// them.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_version" +
            "_update", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_project_version_update(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string version_id, ProjectVersionData version);
    
        /// <summary>
        /// Deletes a version by its xsd:integer identifier and returns a bool. Only that identifier
        /// and the credentials are sent, so the version identifier from mc_project_get_versions or
        /// from the add call is enough to select the record.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_version" +
            "_delete", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_project_version_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string version_id);
     
        /// <summary>
        /// Same signature and return type as mc_project_get_versions, with a different action.
        /// Which subset the remote side returns is determined solely by the action string. The
        /// arguments and the ProjectVersionData element type are identical.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_relea" +
            "sed_versions", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ProjectVersionData[] mc_project_get_released_versions(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Paired with the previous operation, with the same project_id argument and
        /// ProjectVersionData[] result but a different action. Because the signatures match, a
        /// caller can switch between the three version queries through one delegate type without
        /// changing argument handling.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_unrel" +
            "eased_versions", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ProjectVersionData[] mc_project_get_unreleased_versions(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Returns ProjectAttachmentData records for a project, which is one of the six registered
        /// known types. The binary content is not part of this call. It is fetched separately
        /// through mc_project_attachment_get, using an attachment identifier taken from these
        /// records.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_attac" +
            "hments", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        ProjectAttachmentData[] mc_project_get_attachments(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Returns CustomFieldDefinitionData records for a project. That class is registered as a
        /// known type on every operation, so definitions can also be resolved where they appear
        /// nested in other replies, as well as in this top-level array.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_get_custo" +
            "m_fields", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        CustomFieldDefinitionData[] mc_project_get_custom_fields(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Downloads a project attachment as one byte array, decoded from base64. The reply size is
        /// about 4/3 of the file, so a 3,000,000-byte file arrives as 4,000,000 characters before
        /// decoding. The identifier argument is the project attachment's own identifier, as
        /// xsd:integer text.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_attach" +
            "ment_get", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        byte[] mc_project_attachment_get(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_attachment_id);
    
        /// <summary>
        /// Uploads a file to a project. Unlike the issue upload, it also carries title and
        /// description strings. Argument order is project_id, name, title, description, file_type,
        /// then content. The four adjacent strings have no type distinction, so mixing them up
        /// compiles silently. The new attachment identifier is returned as xsd:integer text.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_attach" +
            "ment_add", ReplyAction="*")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_project_attachment_add(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id, string name, string title, string description, string file_type, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] content);
    
        /// <summary>
        /// Deletes a project attachment by its own xsd:integer identifier and returns a bool. The
        /// project identifier is not sent, so the attachment identifier from the add call or from
        /// mc_project_get_attachments is the only key.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_project_attach" +
            "ment_delete", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_project_attachment_delete(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_attachment_id);
    
        /// <summary>
        /// Returns FilterData records for a project identifier. The filter identifiers they contain
        /// feed the filter_id argument of the two filter query operations below. So this call, or
        /// some other source of a valid identifier, comes before those queries.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_filter_get", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        FilterData[] mc_filter_get(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id);
    
        /// <summary>
        /// Returns full IssueData records matching a filter, paged like the project queries.
        /// project_id, filter_id, page_number and per_page are four consecutive xsd:integer
        /// strings, for example "7", "12", "1" and "25". Their order must be kept by hand, because
        /// the compiler cannot catch a swap between them.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_filter_get_issues" +
            "", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        IssueData[] mc_filter_get_issues(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string filter_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string page_number, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string per_page);
    
        /// <summary>
        /// Takes the same four xsd:integer arguments as mc_filter_get_issues but returns
        /// IssueHeaderData records. Switching a caller between the two needs only a change of
        /// return type, since the argument list is identical.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_filter_get_issue" +
            "_headers", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        IssueHeaderData[] mc_filter_get_issue_headers(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string project_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string filter_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string page_number, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string per_page);
    
        /// <summary>
        /// Sends the name of a configuration value as a plain string and returns a string. The
        /// value arrives as text regardless of its type on the remote side, so callers converting
        /// it to a number or flag must parse it themselves.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_config_get_stri" +
            "ng", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        string mc_config_get_string(string username, string password, string config_var);
    
        /// <summary>
        /// Last operation. It takes an issue identifier as xsd:integer text, a comment string and a
        /// bool, and returns a bool. The bool parameter is named with the @ prefix because fixed is
        /// a C# keyword. The prefix is not part of the identifier, so the RPC wrapper carries a
        /// plain element named fixed.
        /// </summary>
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldValueForIssueData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(IssueHeaderData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectAttachmentData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomFieldDefinitionData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttachmentData))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=global::System.ServiceModel.OperationFormatUse.Encoded)]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(FilterData))]
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tracker.example/api/soap/mantisconnect.php/mc_issue_checkin", ReplyAction="*")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool mc_issue_checkin(string username, string password, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string issue_id, string comment, bool @fixed);
    }
}
