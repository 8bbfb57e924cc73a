using System;
using System.IO;
using System.Text;

using System.ServiceModel;
using System.Threading;

using QuareTix.Contracts.MantisConnectService;

namespace QuareTix.Interfaces
{
    public class ALSAVEX_Mantis
    {
        MantisConnectPortTypeClient client;
        public string IssueID { get { return id; } }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string AttachmentText { get; set; }

        private string id = null;

        /// <param name="e">Exception that contains logged informations</param>
        /// <param name="context">Free text (e.g. what was the application doing)</param>
        public ALSAVEX_Mantis(Exception e, string context)
        {
            // The binding settings must match what the service endpoint expects; a mismatch makes
            // every call fail.
            BasicHttpBinding binding = new BasicHttpBinding(); //Change always the version of the binding when the service version changes
            client = new MantisConnectPortTypeClient(binding, new EndpointAddress(QuareTix.Contracts.Properties.Settings.Default.MantisServerURL));

            OperatingSystem osInfo = System.Environment.OSVersion;
            StringBuilder sb = new StringBuilder();
            sb.Append("Locale/Language: "
                                       + Thread.CurrentThread.CurrentCulture + ".\r\n");
            // Exception.ToString includes the type, message, inner exceptions and stack trace, so
            // Summary only repeats the message.
            sb.Append(e.ToString() + "\r\n"); //The stack trace comes the exception

            // ExternalException covers COM and Win32 failures whose HRESULT is not otherwise in
            // the text.
            if (e is System.Runtime.InteropServices.ExternalException)
            {
                sb.Append("External Exception SSS Error Code: " + (e as System.Runtime.InteropServices.ExternalException).ErrorCode.ToString() + "\r\n");
            }

            System.Reflection.Assembly app = System.Reflection.Assembly.GetEntryAssembly();
            // GetEntryAssembly is null when the code runs from an unmanaged host, so the executing
            // assembly is reported instead.
            if (app == null)
                app = System.Reflection.Assembly.GetExecutingAssembly();
            sb.Append("App: " + app.GetName() + ", Version: " + app.GetName().Version + ", Runtimeversion: " + System.Environment.Version + " Time: " + System.DateTime.Now.ToString()
                + "\r\nOS: " + osInfo.Platform.ToString() + " Version: " + osInfo.VersionString + " Processors: " + System.Environment.ProcessorCount
                + (System.Environment.HasShutdownStarted ? " Shutdown" : " Run") + "\r\nLoaded Assemblies: \r\n");

            System.Reflection.Assembly[] allAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();
            // Only assemblies whose full name starts with "E700" are listed, keeping the report
            // short.
            foreach (System.Reflection.Assembly a in allAssemblies)
                if (a.FullName.StartsWith("E700"))
                    sb.Append("Name: " + a.GetName().Name + " (" + a.GetName().Version + ")\r\n");

            // Null or empty context adds no line at all.
            if (context != null && context.Length > 0)
                sb.Append("Context: " + context + "\r\n"); //From the caller

            this.Description = sb.ToString();
            this.Summary = e.Message;
        }

        /// <summary>
        /// Report the unhandled Issue to the Mantis Server
        /// can handle proxies, but not windows authentication
        /// </summary>
        /// <returns></returns>
        public string ReportIssue()
        {
            AccountData reporter = new AccountData();
            reporter.id = QuareTix.Contracts.Properties.Settings.Default.MantisUserID;

            IssueData reportIssue = new IssueData();
            reportIssue.category = "";
            ObjectRef defaultObjectRef = new ObjectRef();

            reportIssue.priority = defaultObjectRef;

            // Index 6 of the severity list returned by the server is taken as Crash; the server
            // must return at least seven entries in that order, otherwise this throws. A failure
            // here, including a missing connection, yields the marker id without adding an issue.
            try
            {
                reportIssue.severity = client.mc_enum_severities(
                    QuareTix.Contracts.Properties.Settings.Default.MantisUserLogin,
                    QuareTix.Contracts.Properties.Settings.Default.MantisUserPW)[6]; //== Crash
            }
            catch (Exception)
            {
                id = "<unable to create>";
                return id;
            }

            reportIssue.status = defaultObjectRef;
            reportIssue.resolution = defaultObjectRef;
            reportIssue.reproducibility = defaultObjectRef;
            reportIssue.projection = defaultObjectRef;
            reportIssue.eta = defaultObjectRef;
            reportIssue.view_state = defaultObjectRef;
            reportIssue.version = null;

            // The server assigns the id of a new issue, so the value sent is ignored.
            reportIssue.id = ""; //This could be a number, what would be the benefit? It creates a new Id in the issue database anyways
            ObjectRef projectTIS = new ObjectRef();
            reportIssue.project = projectTIS;
            reportIssue.project.id = QuareTix.Contracts.Properties.Settings.Default.MantisProjektID;
            reportIssue.reporter = reporter;
            reportIssue.summary = this.Summary;
            reportIssue.description = this.Description;

            try
            {
                id = client.mc_issue_add(
                    QuareTix.Contracts.Properties.Settings.Default.MantisUserLogin,
                    QuareTix.Contracts.Properties.Settings.Default.MantisUserPW,
                    reportIssue); //This method throws an exception when there is no connection

            }
            catch (Exception)
            {
                // On any failure the id becomes this marker text, so IssueID and the return value
                // are never null after this method runs.
                id = "<unable to create>";
            }

            return id;
        }

        /// <summary>
        /// Get an Issue from the Mantis Server that was previously reported with ReportIssue(); can accept every issueID
        /// </summary>
        /// <param name="issueID"></param>
        /// <returns></returns>
        public IssueData GetIssue(string issueID)
        {
            return client.mc_issue_get(
                QuareTix.Contracts.Properties.Settings.Default.MantisUserLogin,
                QuareTix.Contracts.Properties.Settings.Default.MantisUserPW, issueID);
        }

        /// <summary>
        /// Delete an ticket/issue from the TCMArchive
        /// </summary>
        /// <param name="issueID"></param>
        public void DeleteIssue(string issueID)
        {
            //Delete an entry
            client.mc_issue_delete(
                QuareTix.Contracts.Properties.Settings.Default.MantisUserLogin,
                QuareTix.Contracts.Properties.Settings.Default.MantisUserPW, issueID);
        }

        /// <summary>
        /// Adds an attachment to an issue
        /// </summary>
        /// <param name="attachmentPath">Path to the attached file</param>
        /// <param name="addIssueID">The issuie to which should be the attchment added</param>
        public void AddAttachment(string attachmentPath, string addIssueID)
        {
            byte[] data;

            //Add an attachment
            try
            {
                // A file larger than int.MaxValue bytes makes Convert.ToInt32 throw, which falls
                // into the placeholder branch.
                using (FileStream readFilestream = new FileStream(attachmentPath, FileMode.Open, FileAccess.Read))
                {
                    data = new byte[readFilestream.Length];
                    readFilestream.Read(data, 0, Convert.ToInt32(readFilestream.Length));
                }
                // The extension is whatever follows the last dot; a name without a dot yields the
                // whole path here.
                string[] fileExtension = attachmentPath.Split(new char[] { '.' });
                string extension = fileExtension[fileExtension.Length - 1];
                // Both separators are split so Windows and forward-slash paths give the bare file
                // name.
                string[] splitPath = attachmentPath.Split(new char[] { '\\', '/' });
                string filename = splitPath[splitPath.Length - 1];

                client.mc_issue_attachment_add(
                    QuareTix.Contracts.Properties.Settings.Default.MantisUserLogin,
                    QuareTix.Contracts.Properties.Settings.Default.MantisUserPW, addIssueID, filename, extension, data);
            }
            catch
            {
                // If reading or uploading fails, a text note naming the path is attached instead,
                // so the ticket shows the attachment was attempted.
                data = Encoding.UTF8.GetBytes("Couldn't attach file: " + attachmentPath + " Check permissions and file.");
                // Failures of the placeholder upload are swallowed, so this method never throws to
                // its caller.
                try
                {
                    client.mc_issue_attachment_add(
                        QuareTix.Contracts.Properties.Settings.Default.MantisUserLogin,
                        QuareTix.Contracts.Properties.Settings.Default.MantisUserPW, addIssueID, "errorreport.txt", "txt", data);
                }
                catch (Exception)
                {
                    //Failed to attach even a place holder ...
                }
            }
        }
    }
}
