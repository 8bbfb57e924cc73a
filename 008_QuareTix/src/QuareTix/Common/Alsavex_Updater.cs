/*
 * Checks an update server for a newer program release or database and then carries out the chosen
 * update. ReadWebFile must run first: it sends the program and database versions as a GET query,
 * saves the XML reply to a temp file, and stores its flags and URLs in private fields. DoUpdate
 * reads those fields to pick one path. One path downloads a database file asynchronously and
 * imports it in the download's completion callback. The other downloads an installer to a folder
 * the user picks, starts it and ends the application. Dialogs can be assigned through the
 * properties; where the code checks for null, it creates them on demand.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using QuareTix.TelriLor;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Linq;
using QuareTix.DB;
using QuareTix.Common.Helper;
using QuareTix.Common.Forms;

namespace QuareTix.Common
{
    public class Alsavex_Updater : IDisposable
    {

        /// <summary>
        /// Server URL of the database file, read from folder_on_server; it is the download source
        /// and the last '/' segment becomes the local file name.
        /// </summary>
        private string databaseFileOnServer;

        /// <summary>
        /// Local path of the database download, set by DoDatenbankUpdate before the download starts
        /// and read by OnDatabaseDownloadCompleted for the import.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Read from installation_file, but used only as the info URL of the paid-update dialog.
        /// </summary>
        private string fileNameTempMSI;

        public IVESDataBase IVESDataBase;

        /// <summary>
        /// These three flags are true only when their XML element holds exactly "1", and DoUpdate
        /// chooses its path from them.
        /// </summary>
        private bool IsUpdatingAvailable;

        private bool isFreeReleaseAvailable;

        private bool IsAvailableSoftwareUpdating;

        /// <summary>
        /// Installer URL; its last '/' segment names the downloaded file.
        /// </summary>
        private string fileOnServer_NewVersion;

        private string versionOnServer_NewVersion;

        private IFormDownloadProgress formDownloadProgress;

        private IFormUpdateDialog formUpdateDialog;

        private IDBUpdateProgress _IDBUpdateProgress;

        public bool CanShowUpdateDBChanges
        {get;set;}

        public IFormDownloadProgress FormDownloadProgress
        {
            get
            {
                return this.formDownloadProgress;
            }
            set
            {
                this.formDownloadProgress = value;
            }
        }

        public IFormUpdateDialog FormUpdateDialog
        {
            get
            {
                return this.formUpdateDialog;
            }
            set
            {
                this.formUpdateDialog = value;
            }
        }

        public IDBUpdateProgress iIDBUpdateProgress
        {
            get
            {
                return this._IDBUpdateProgress;
            }
            set
            {
                this._IDBUpdateProgress = value;
            }
        }
        

        /// <summary>
        /// Sent in the query as whole seconds since 1970 through ToUnixTime.
        /// </summary>
        public DateTime DatabaseDate { get; set; }

        public string DatabaseVersion { get; set; }

        public string IniFile { get; set; }

        public bool IsStartUp { get; set; }

        public string WebProxyURI { get; set; }

        public string XMLStatusURL { get; set; }

        public string Language { get; set; }

        public string ProgamURL_ID { get; set; }

        public string ProgramName { get; set; }

        public string ProgramVersion { get; set; }

        public string TempDir { get; set; }

        public string DownloadFolderExe { get; set; }

        public int TimeOut { get; set; }

        public bool IsDebugMode { get; set; }
        
        /// <summary>
        /// Passed to IVESDataBase.Import during a database update.
        /// </summary>
        public ALSAVEX_UpdateEventHandler UpdateProgressEvent { get; set; }

        public int ReadWebFile()
        {
            int returnValue = 1;
            // The Uri is built outside any try, so a null or relative XMLStatusURL throws from
            // ReadWebFile instead of returning a code.
            bool connected = IsConnectedToInternet(new Uri(XMLStatusURL).Host);
            if (!connected) return 3;
            // Today's date is saved as the last check before the request is sent, so it is
            // recorded even when the download then fails.
            if (this.IsStartUp) 
            {
                IniObj.Instance.Update.LastUpdate = DateTime.Today;
                IniObj.Instance.Save();
            }
            // Prepare get-string
            string getString = XMLStatusURL +
                "?ProgrammTyp=pvsol_exe" +
                "&ProgrammID=" + ProgamURL_ID +
                "&ProgrammVersion=" + ProgramVersion +
                "&DBVersion=" + DatabaseVersion +
                "&DBDate=" + ToUnixTime(DatabaseDate) +
                "&Sprache=" + Language;

            // TempDir is joined by plain concatenation and must end with a path separator.
            string tempPath = TempDir + "AlsavexTemp.xml";
            ProxyfiedWebClient web_c = new ProxyfiedWebClient();
            try
            {
                // Web-site-file to temp-file
                byte[] read_webdata = null;
                try
                {
                    Uri url_str = new Uri(getString);
                    read_webdata = web_c.DownloadData(url_str);
                    // FileMode.Create overwrites a reply left over from an earlier call.
                    using (FileStream fs = new FileStream(tempPath, System.IO.FileMode.Create))
                    {
                        fs.Write(read_webdata, 0, read_webdata.Length);
                        fs.Close();
                    }
                }
                catch (Exception)
                {
                    return 3;
                }
                // Check if temp-file exists
                if (!File.Exists(tempPath)) return returnValue;
                try
                {
                    try
                    {
                        // Read XML-file
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // DTDs are rejected and no external resources are resolved while the reply
                        // is parsed.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        XDocument xDoc;
                        using (XmlReader reader = XmlReader.Create(tempPath, readerSettings))
                        {
                            xDoc = XDocument.Load(reader);
                        }
                        // Each lookup uses First(), so a missing element throws; the outer catch
                        // turns that into return value 1. Fields read before the missing element
                        // keep their new values.
                        IEnumerable<XElement> xEl1 = xDoc.Elements("response");
                        IsUpdatingAvailable = ConvertBool(xEl1.Elements("software_uptodate").First());
                        isFreeReleaseAvailable = ConvertBool(xEl1.Elements("software_avail").First());
                        fileOnServer_NewVersion = xEl1.Elements("newver_on_server").First().Value;
                        databaseFileOnServer = xEl1.Elements("folder_on_server").First().Value;
                        IsAvailableSoftwareUpdating = ConvertBool(xEl1.Elements("ShowUpdateDBChanges").First());
                        fileNameTempMSI = xEl1.Elements("installation_file").First().Value;
                        versionOnServer_NewVersion = xEl1.Elements("newver_on_version").First().Value;
                    }
                    finally
                    {
                        // Runs before the outer catch returns, so the temp file is removed even
                        // after a parse error, unless debug mode keeps it for inspection.
                        if (!IsDebugMode) File.Delete(tempPath);
                    }
                }
                catch
                {
                    return returnValue;
                }
                // no update available
                if (!isFreeReleaseAvailable && !IsUpdatingAvailable && !IsAvailableSoftwareUpdating) return 0;
                // At least one flag is set here. A missing or unreadable reply also returns 1, so
                // the value alone does not show whether an update exists.
                return returnValue;
            }
            finally
            {
                // Disposes the client on every path, including both early returns of 3.
                if (web_c != null) web_c.Dispose();
            }
        }
        public int DoUpdate()
        {
            int returnValue = 1;
            // Priority order: the free release first, then the database, then the paid program
            // update. Only one update runs per call. Before any ReadWebFile call all flags are
            // false and the result is 1.
            if (isFreeReleaseAvailable)
                returnValue = DoProgrammUpdate();
            else if (IsUpdatingAvailable)
                returnValue = DoDatenbankUpdate();
            else if (IsAvailableSoftwareUpdating)
                returnValue = DoProgrammUpdate();
            else
                returnValue = 1;
            return returnValue;
        }
        public void ImportFromDirectory(string db_dir)
        {
        }

        /// <summary>Whether the update server's host (that of the status URL setting) can be looked up.</summary>
        public static bool IsConnectedToInternet(string host)
        {
            // Only a DNS lookup is done, with no connection attempt. Any exception, including one
            // for an empty host, counts as offline.
            bool isConnected = true;
            try
            {
                IPHostEntry ipEntrys = Dns.GetHostEntry(host);
            }
            catch
            {
                isConnected = false;
            }
            return isConnected;
        }
        private int ToUnixTime(DateTime date)
        {
            DateTime startTime = new DateTime(1970, 1, 1);
            // Local time is not converted to UTC. For example, 2 Jan 1970 00:00 gives 86400, and
            // earlier dates give negative values. Convert.ToInt32 rounds the seconds and throws
            // for dates past the Int32 range, which ends in early 2038.
            TimeSpan ts = new TimeSpan(date.Ticks - startTime.Ticks);
            return Convert.ToInt32(ts.TotalSeconds);
        }
        private void OnDatabaseDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On a download error only the message is shown; the progress dialog stays open and no
            // import happens.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }

            // Closing the progress dialog ends the modal wait in DoDatenbankUpdate; the import
            // then runs, shown by the database progress dialog if one is assigned.
            if (this.FormDownloadProgress != null)
            {
                this.FormDownloadProgress.Hide();
                this.FormDownloadProgress.Close();
            }
            if (iIDBUpdateProgress != null) 
            {
                iIDBUpdateProgress._ShowDialog();
            }
            IVESDataBase.Import(fileName, false, UpdateProgressEvent, null);

            if (iIDBUpdateProgress != null)
            {
                iIDBUpdateProgress.UpdateTerminated();
            }
        }
        private bool ConvertBool(XElement b)
        {
            // Only the exact text "1" gives true; "", "0" and "true" all give false.
            return (!b.Value.Equals("") && b.Value.Equals("1"));
        }
        private int DoDatenbankUpdate()
        {
            this.FormUpdateDialog.UpdateTypeMessage = Properties.Resources.RS_EsIstEineDatenbankMitEinerAktuellerenVersionVorhanden;
            this.FormUpdateDialog.UpdateInfo = this.versionOnServer_NewVersion;
            if ((this.FormUpdateDialog.ShowDialog() == DialogResult.Cancel)) return 1;

            // For example, a server path ending in /db/data.zip is saved as TempDir + "data.zip".
            string[] remotFileSplitted = this.databaseFileOnServer.Split('/');
            this.fileName = this.TempDir + remotFileSplitted.Last(); 

            using (ProxyfiedWebClient webClient1 = new ProxyfiedWebClient())
            {

                if (this.FormDownloadProgress == null)
                {
                    this.FormDownloadProgress = new FormDownloadProgress();
                }
                IFormDownloadProgress DownloadDialog = this.FormDownloadProgress;
                webClient1.DownloadProgressChanged += DownloadDialog.DownloadProgressCallback;
                webClient1.DownloadFileCompleted += new AsyncCompletedEventHandler(OnDatabaseDownloadCompleted);
                webClient1.DownloadFileAsync(new System.Uri(this.databaseFileOnServer), this.fileName);

                // The modal progress dialog blocks while the download runs. Abort cancels it and
                // returns 1; any other result returns 0, and the import itself happens in
                // OnDatabaseDownloadCompleted.
                DialogResult result = DownloadDialog.ShowDialog();
                if (result == DialogResult.Abort)
                {
                    webClient1.CancelAsync();
                    return 1;
                }
                return 0;
            }

        }
        private int DoProgrammUpdate()
        {
            if(this.FormUpdateDialog==null) formUpdateDialog=new FormUpdateDialog();
            IFormUpdateDialog UpdateDialog = this.FormUpdateDialog;
            // For a paid update the dialog only shows information and a URL; if the server gave
            // none, a language-dependent info page is used.
            if (this.IsAvailableSoftwareUpdating)
            {
                if (this.fileNameTempMSI.Equals(string.Empty))
                {
                    this.fileNameTempMSI = (IniObj.Instance.Sprache == "deutsch") ? "http://www.info.example/index.php?id=30&order=desc#versupdate" : "http://www.info.example/index.php?id=110";
                }
                UpdateDialog.IsInfoDlg = true;
                UpdateDialog.UpdateTypeMessage = Properties.Resources.RS_UpdateKostenpflichtig;
                UpdateDialog.InfoUrl = this.fileNameTempMSI;
            }
            else
            {
                UpdateDialog.UpdateTypeMessage = Properties.Resources.RS_EsIstEinNeuesKostenfreiesRelease;
                UpdateDialog.UpdateInfo = string.Empty;
            }

            // After a cancelled dialog nothing is downloaded. Otherwise fileOnServer_NewVersion is
            // downloaded on both paths.
            if (UpdateDialog.ShowDialog() == DialogResult.Cancel) return 1;
            string[] remotFileSplitted = this.fileOnServer_NewVersion.Split('/');
            // If the folder choice is cancelled, the method returns 1 before any download.
            if (!ShowFolderBrowserDialogDownLoadFolderExe()) return 1;
            string tempFile = Path.Combine(this.DownloadFolderExe, remotFileSplitted.Last());
            // delete file if exists
            if (File.Exists(tempFile))
            {
                // If an existing file cannot be deleted, for example because it is open, a new
                // GUID-named subfolder receives the download under the same name, as in
                // Downloads\<guid>\setup.msi.
                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception)
                {
                    tempFile = Path.Combine(this.DownloadFolderExe, Guid.NewGuid().ToString());
                    Directory.CreateDirectory(tempFile);
                    tempFile = Path.Combine(tempFile, remotFileSplitted.Last());
                }
            }
            if (this.FormDownloadProgress == null)
            {
                this.FormDownloadProgress = new FormDownloadProgress();
            }

            using (ProxyfiedWebClient webClient1 = new ProxyfiedWebClient())
            {
                webClient1.DownloadProgressChanged += this.FormDownloadProgress.DownloadProgressCallback;
                webClient1.DownloadFileCompleted += this.FormDownloadProgress.DownloadFileCompleted;
                webClient1.DownloadFileAsync(new System.Uri(this.fileOnServer_NewVersion), tempFile);

                DialogResult result = this.FormDownloadProgress.ShowDialog();
                // Code 5 means the download was cancelled, either through the dialog result or
                // through the form's IsCanceled flag, or that no file exists after the dialog
                // closed.
                if (result == DialogResult.Cancel)
                {
                    webClient1.CancelAsync();
                    return 5;
                }
                else if (this.FormDownloadProgress.IsCanceled)
                {
                    webClient1.CancelAsync();
                    return 5;
                }
                if (!File.Exists(tempFile)) return 5;

                // The application exits with code 1 as soon as the installer's window is ready for
                // input, so a successful program update never returns to the caller.
                Process msiInstall = new Process();
                msiInstall.StartInfo.FileName = tempFile;
                msiInstall.Start();
                msiInstall.WaitForInputIdle();
                System.Environment.Exit(1);
                
                return 0;
            }
        }
        private bool ShowFolderBrowserDialogDownLoadFolderExe()
        {
            // The dialog starts in the profile's Downloads folder, or in the internet cache folder
            // if Downloads is missing.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            if (!Directory.Exists(path)) path = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            FolderBrowserDialog Folder_Dialog = new FolderBrowserDialog();
            Folder_Dialog.Description = Properties.Resources.RS_Export;
            Folder_Dialog.SelectedPath = path;
            bool returnValue = (Folder_Dialog.ShowDialog() == DialogResult.OK);
            // Only OK replaces DownloadFolderExe. A cancel leaves the previous value, which by
            // default is the Desktop path set by the constructor.
            if (returnValue) DownloadFolderExe = Folder_Dialog.SelectedPath;
            return returnValue;
        }
        public Alsavex_Updater()
        {
            this.DownloadFolderExe = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        public void Dispose() { }
    }
}
