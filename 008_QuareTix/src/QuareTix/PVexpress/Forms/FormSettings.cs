/*
 * Shows a modal settings dialog with four tabs (user data, general folders and update, view
 * options, reset) that edits values held by the IniObj and ConfigInfo singletons. The constructor
 * builds the controls, adds the regional-settings user control, shows or hides the database-folder
 * row, selects the requested tab and then calls LoadData to copy the stored values into the
 * controls. The OK button saves the regional control first and writes the remaining fields back
 * only if that succeeds. The reset buttons set restart flags on IniObj and exit the application.
 * The image path lives in _imagePath between loading, picking and saving.
 */
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVexpress.Deklarationen;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace QuareTix.PVexpress.Forms
{
    public class FormSettings : Form
    {
        /// <summary>
        /// Created in the constructor and placed on the view-options tab; LoadData and btnOk_Click
        /// delegate its load and save to it.
        /// </summary>
        private readonly ucRegionalSettings _ucRegionalSettings;
        /// <summary>
        /// Holds the user image path between LoadData, the image buttons and btnOk_Click; LoadImage
        /// may replace a relative value with an absolute one.
        /// </summary>
        private string _imagePath = "";

        /// <summary>
        /// InitializeComponent must run first because every later line uses the controls it
        /// creates, and LoadData runs last so the regional control already exists when its LoadData
        /// is called.
        /// </summary>
        public FormSettings(SettingsGroup tab, IMenuFeatureManager menuFeatureManager, IPagesManager pagesManager)
        {
            InitializeComponent();
            _ucRegionalSettings = new ucRegionalSettings(menuFeatureManager);
            tabPageViewOptions.Controls.Add(_ucRegionalSettings);
            GuiConfig.Instance.ConfigureControls(this);
            
            if (menuFeatureManager.CanEnterDBFolder)
            {
                lblDBDir.Visible = true;
                txtDBDir.Visible = true;
                btnDbDirSel.Visible = true;
            }
            else
            {
                lblDBDir.Visible = false;
                txtDBDir.Visible = false;
                btnDbDirSel.Visible = false;
            }
            btnResetAllOptions.Image = Images.loeschen;
            btnResetDB.Image = Images.loeschen;
            btnResetFormSettings.Image = Images.loeschen;
            rTextBoxResetOptionsNote.Text = String.Format(Properties.Resources.RS_ResetOptionsText, Environment.NewLine);
            rTextBoxResetDBNote.Text = String.Format(Properties.Resources.RS_ResetDB, Environment.NewLine);
            // Tabs are indexed in the order InitializeComponent adds them: user data, general,
            // view options, reset, so the value from tab.ToInt() must fall between 0 and 3.
            utcSettings.Tabs[tab.ToInt()].Selected = true;

            LoadData();
        }

        /// <summary>
        /// Returns true only when the user picks OK; Cancel or closing the box returns false and
        /// the calling reset handler stops before setting any flag.
        /// </summary>
        private bool ConfirmRestart()
        {
            var result = MessageBox.Show(String.Format(Properties.Resources.RS_SpeichernUndSchliesen, Environment.NewLine), ProgramInfo.ProgrammNameVersionRelease, MessageBoxButtons.OKCancel);
            return (result == DialogResult.OK);
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new ConfigController().ShowHelp(HelpIDs.Optionen);
        }


        /// <summary>
        /// The dialog result is not checked, so on cancel SelectedPath keeps the directory passed
        /// in and that same directory comes back, passed through FileFunctions.IncludeSlash.
        /// </summary>
        private string GetDirectory(string directory)
        {
            folderBrowserDialog1.ShowNewFolderButton = false;
            folderBrowserDialog1.Description = Properties.Resources.RS_WaehlenSieDasNeueVerzeichnisAus + "PVexpress";
            folderBrowserDialog1.SelectedPath = directory;
            folderBrowserDialog1.ShowDialog(this);
            string result = FileFunctions.IncludeSlash(folderBrowserDialog1.SelectedPath);
            return result;
        }

        /// <summary>
        /// Copies the stored user data, update flag and folders into the controls; _imagePath is
        /// set before LoadImage because LoadImage reads it and may rewrite it.
        /// </summary>
        private void LoadData()
        {
            IniObj.Benutzerdaten u = IniObj.Instance.UserData;
            tbContactPerson.Text = u.Ansprechpartner;          //Ansprechpartner        
            tbCompany.Text = u.Unternehmen;                    //Unternehmen
            tbAddress1.Text = u.Adresse1;                      //Adresse1
            tbAddress2.Text = u.Adresse2;                      //Adresse2
            tbCountry.Text = u.Land;                           //Land
            tbTelephoneNo.Text = u.Telefon;                    //Telefon
            tbTelephoneFax.Text = u.Telefax;                   //Telefax
            tbEmail.Text = u.EMail;                            //E-mail
            _imagePath = u.Bildpfad;
            IniObj.Internet_Update iu = IniObj.Instance.Update;               //Internet 
            cbAutoUpdate.Checked = iu.IsOnceADay;
            LoadImage();
            tbDefaultProjDir.Text = ConfigInfo.UserProjectsDir;        //Projektverzeichnis 
            txtDBDir.Text = ConfigInfo.DbUserDir;                          //Datenbankverzeichnis             
            _ucRegionalSettings.LoadData();                                                  //Initialisierungen
        }

        /// <summary>
        /// Chooses among four cases: an empty path clears the picture; an existing path is loaded
        /// as given; a relative path that is not found is retried against the executable's folder;
        /// a rooted path that does not exist clears the picture but leaves _imagePath unchanged.
        /// </summary>
        private void LoadImage()
        {
            if (String.IsNullOrEmpty(_imagePath))
            {
                bImage.Image = null;
            }
            else if (!File.Exists(_imagePath))
            {
                // File.Exists resolves a relative path against the current directory, so the
                // executable folder is tried as a second place.
                if (!Path.IsPathRooted(_imagePath))
                {   //relative path present
                    // For example, "logo.bmp" with the program at C:\App\prog.exe becomes
                    // C:\App\logo.bmp.
                    string fullPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), _imagePath);
                    if (File.Exists(fullPath))
                    {
                        LoadImageUs(fullPath);
                        // Storing the full path means a later OK saves the absolute path instead
                        // of the relative one.
                        _imagePath = fullPath;
                    }
                    else
                    {
                        bImage.Image = null;
                    }
                }
                else
                {
                    bImage.Image = null;
                }
            }
            else
            {
                LoadImageUs(_imagePath);
            }

            // Runs in every branch so the delete button always matches whether a picture is shown.
            OnImagePathChanged();
        }

        private void LoadImageUs(string path)
        {
            Bitmap Add_Image = new Bitmap(path);
            bImage.Image = Add_Image;
        }

        /// <summary>
        /// Only sets the flag on the IniObj singleton; nothing in this form saves it or acts on it.
        /// </summary>
        private void ResetDbAfterRestart()
        {
            IniObj.Instance.ResetDb = true;
        }

        private void ResetIniAfterRestart()
        {
            IniObj.Instance.ResetIni = true;
        }

        /// <summary>
        /// Enables deleting only while a picture is displayed, so an empty or missing image leaves
        /// the button disabled.
        /// </summary>
        private void OnImagePathChanged()
        {
            btnDelImage.Enabled = bImage.Image != null;
        }

        /// <summary>
        /// btnOk has DialogResult OK, so the form would close on click; setting None when the
        /// regional control refuses to save keeps it open and skips every write below.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!_ucRegionalSettings.SaveData())
            {
                DialogResult = DialogResult.None;
                return;
            }

            IniObj.Benutzerdaten u = IniObj.Instance.UserData;
            u.Ansprechpartner = tbContactPerson.Text;  //Ansprechpartner        
            u.Unternehmen = tbCompany.Text;            //Unternehmen
            u.Adresse1 = tbAddress1.Text;              //Adresse1
            u.Adresse2 = tbAddress2.Text;              //Adresse2
            u.Land = tbCountry.Text;                   //Land
            u.Telefon = tbTelephoneNo.Text;            //Telefon
            u.Telefax = tbTelephoneFax.Text;           //Telefax
            u.EMail = tbEmail.Text;                    //E-mail
            u.Bildpfad = _imagePath;                     //Bildpfad

            IniObj.Internet_Update iu = IniObj.Instance.Update;               //Internet 
            iu.IsOnceADay = cbAutoUpdate.Checked; //IsOnceADay

            // The project folder goes to both IniObj.Projekte and ConfigInfo.UserProjectsDir from
            // the same text box.
            IniObj.Instance.Projekte = tbDefaultProjDir.Text;          //Projekte
            ConfigInfo.UserProjectsDir = tbDefaultProjDir.Text;        //Projektverzeichnis
            ConfigInfo.DbUserDir = txtDBDir.Text;                          //Datenbankverzeichnis
            IniObj.Instance.Save();                                          //Speichern  
            Close();
        }

        /// <summary>
        /// _imagePath changes only when the user confirms the dialog; cancelling keeps the previous
        /// picture.
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e)
        {

            openFileDialog1.DefaultExt = "bmp";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = ConfigInfo.UserDir;
            openFileDialog1.Filter = Properties.Resources.RS_BildDateienBMP;

            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                _imagePath = openFileDialog1.FileName;
                LoadImage();
            }
        }

        /// <summary>
        /// An empty path makes LoadImage clear the picture and disable this button; the cleared
        /// path is written out only if the user later presses OK.
        /// </summary>
        private void btnDelImage_Click(object sender, EventArgs e)
        {
            _imagePath = "";
            LoadImage();
        }

        private void btnDefProjDir_Click(object sender, EventArgs e)
        {
            tbDefaultProjDir.Text = GetDirectory(tbDefaultProjDir.Text);
        }

        private void btnDbDirSel_Click(object sender, EventArgs e)
        {
            txtDBDir.Text = GetDirectory(txtDBDir.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            new ConfigController().ShowHelp(HelpIDs.Optionen);
        }

        /// <summary>
        /// Sets both the database and the ini reset flags, then exits the application without
        /// calling IniObj.Save.
        /// </summary>
        private void btnResetFormSettings_Click(object sender, EventArgs e)
        {
            if (!ConfirmRestart()) return;
            ResetDbAfterRestart();
            ResetIniAfterRestart();
            Application.Exit();
        }

        /// <summary>
        /// Sets only the database reset flag before exiting.
        /// </summary>
        private void btnResetDB_Click(object sender, EventArgs e)
        {
            if (!ConfirmRestart()) return;
            ResetDbAfterRestart();
            Application.Exit();
        }

        /// <summary>
        /// Sets only the ini reset flag before exiting; the database flag is left as it is.
        /// </summary>
        private void btnResetAllOptions_Click(object sender, EventArgs e)
        {
            if (!ConfirmRestart()) return;
            ResetIniAfterRestart();
            Application.Exit();
        }

        /// <summary>
        /// Handles Validating for the eight user-data text editors and cuts any text past 50
        /// characters, so a 60-character address keeps its first 50; it never sets e.Cancel, so
        /// focus always moves on.
        /// </summary>
        private void OnKeyPressSixteenDigits(object sender, CancelEventArgs e)
        {
            if (!(sender is UltraTextEditor)) return;

            var textBox = sender as UltraTextEditor;
            if (textBox.Text.Length > 50)
            {
                textBox.Text = textBox.Text.Substring(0, 50);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the components created with it, such as the
        /// binding source, before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls and lays them out in table panels; it wires the click, Validating
        /// and help handlers used above and adds the four tabs in the order the constructor's tab
        /// index relies on. btnOk and btnCancel carry OK and Cancel dialog results and serve as the
        /// form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabPageUserData = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpUserDataOuter = new System.Windows.Forms.TableLayoutPanel();
            this.tlpUserData = new System.Windows.Forms.TableLayoutPanel();
            this.tbEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tbTelephoneFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTelephoneNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblTelephoneNo = new System.Windows.Forms.Label();
            this.lblTelephoneFax = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbContactPerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbCompany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblImage = new System.Windows.Forms.Label();
            this.panelImageButtons = new System.Windows.Forms.Panel();
            this.btnDelImage = new System.Windows.Forms.Button();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.tabPageGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblDefaultProjDir = new System.Windows.Forms.Label();
            this.btnDefProjDir = new System.Windows.Forms.Button();
            this.tbDefaultProjDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDBDir = new System.Windows.Forms.Label();
            this.txtDBDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnDbDirSel = new System.Windows.Forms.Button();
            this.cbAutoUpdate = new System.Windows.Forms.CheckBox();
            this.tabPageViewOptions = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPageReset = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpReset = new System.Windows.Forms.TableLayoutPanel();
            this.btnResetFormSettings = new System.Windows.Forms.Button();
            this.panelResetDB = new System.Windows.Forms.Panel();
            this.gbResetDB = new Infragistics.Win.Misc.UltraGroupBox();
            this.rTextBoxResetDBNote = new System.Windows.Forms.RichTextBox();
            this.lblResetOptions = new System.Windows.Forms.Label();
            this.lblResetDB = new System.Windows.Forms.Label();
            this.panelResetOptions = new System.Windows.Forms.Panel();
            this.gbResetOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.rTextBoxResetOptionsNote = new System.Windows.Forms.RichTextBox();
            this.btnResetDB = new System.Windows.Forms.Button();
            this.btnResetAllOptions = new System.Windows.Forms.Button();
            this.unitSystemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.utcSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageUserData.SuspendLayout();
            this.tlpUserDataOuter.SuspendLayout();
            this.tlpUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelephoneFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelephoneNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompany)).BeginInit();
            this.panelImageButtons.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tlpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultProjDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBDir)).BeginInit();
            this.tabPageReset.SuspendLayout();
            this.tlpReset.SuspendLayout();
            this.panelResetDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbResetDB)).BeginInit();
            this.gbResetDB.SuspendLayout();
            this.panelResetOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbResetOptions)).BeginInit();
            this.gbResetOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitSystemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcSettings)).BeginInit();
            this.utcSettings.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageUserData
            // 
            this.tabPageUserData.Controls.Add(this.tlpUserDataOuter);
            resources.ApplyResources(this.tabPageUserData, StringTable.StringTable.GetString2(245128));
            this.tabPageUserData.Name = StringTable.StringTable.GetString2(245166);
            // 
            // tlpUserDataOuter
            // 
            this.tlpUserDataOuter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tlpUserDataOuter, StringTable.StringTable.GetString2(245204));
            this.tlpUserDataOuter.Controls.Add(this.tlpUserData, 0, 0);
            this.tlpUserDataOuter.Name = StringTable.StringTable.GetString2(245242);
            // 
            // tlpUserData
            // 
            resources.ApplyResources(this.tlpUserData, StringTable.StringTable.GetString2(245280));
            this.tlpUserData.Controls.Add(this.tbEmail, 2, 8);
            this.tlpUserData.Controls.Add(this.bImage, 2, 9);
            this.tlpUserData.Controls.Add(this.tbTelephoneFax, 2, 7);
            this.tlpUserData.Controls.Add(this.tbTelephoneNo, 2, 6);
            this.tlpUserData.Controls.Add(this.tbCountry, 2, 5);
            this.tlpUserData.Controls.Add(this.tbAddress2, 2, 4);
            this.tlpUserData.Controls.Add(this.tbAddress1, 2, 3);
            this.tlpUserData.Controls.Add(this.lblContactPerson, 1, 1);
            this.tlpUserData.Controls.Add(this.lblCompany, 1, 2);
            this.tlpUserData.Controls.Add(this.lblAddress, 1, 3);
            this.tlpUserData.Controls.Add(this.lblCountry, 1, 5);
            this.tlpUserData.Controls.Add(this.lblTelephoneNo, 1, 6);
            this.tlpUserData.Controls.Add(this.lblTelephoneFax, 1, 7);
            this.tlpUserData.Controls.Add(this.lblEmail, 1, 8);
            this.tlpUserData.Controls.Add(this.tbContactPerson, 2, 1);
            this.tlpUserData.Controls.Add(this.tbCompany, 2, 2);
            this.tlpUserData.Controls.Add(this.lblImage, 1, 9);
            this.tlpUserData.Controls.Add(this.panelImageButtons, 3, 9);
            this.tlpUserData.Name = StringTable.StringTable.GetString2(245318);
            // 
            // tbEmail
            // 
            this.tlpUserData.SetColumnSpan(this.tbEmail, 2);
            resources.ApplyResources(this.tbEmail, StringTable.StringTable.GetString2(245356));
            this.tbEmail.Name = StringTable.StringTable.GetString2(245372);
            this.tbEmail.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // bImage
            // 
            resources.ApplyResources(this.bImage, StringTable.StringTable.GetString2(245388));
            this.bImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.bImage.Name = StringTable.StringTable.GetString2(245406);
            // 
            // tbTelephoneFax
            // 
            this.tlpUserData.SetColumnSpan(this.tbTelephoneFax, 2);
            resources.ApplyResources(this.tbTelephoneFax, StringTable.StringTable.GetString2(245424));
            this.tbTelephoneFax.Name = StringTable.StringTable.GetString2(245446);
            this.tbTelephoneFax.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // tbTelephoneNo
            // 
            this.tlpUserData.SetColumnSpan(this.tbTelephoneNo, 2);
            resources.ApplyResources(this.tbTelephoneNo, StringTable.StringTable.GetString2(245468));
            this.tbTelephoneNo.Name = StringTable.StringTable.GetString2(245490);
            this.tbTelephoneNo.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // tbCountry
            // 
            this.tlpUserData.SetColumnSpan(this.tbCountry, 2);
            resources.ApplyResources(this.tbCountry, StringTable.StringTable.GetString2(245512));
            this.tbCountry.Name = StringTable.StringTable.GetString2(245528);
            this.tbCountry.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // tbAddress2
            // 
            this.tbAddress2.AcceptsReturn = true;
            this.tlpUserData.SetColumnSpan(this.tbAddress2, 2);
            resources.ApplyResources(this.tbAddress2, StringTable.StringTable.GetString2(245544));
            this.tbAddress2.Name = StringTable.StringTable.GetString2(245568);
            this.tbAddress2.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // tbAddress1
            // 
            this.tlpUserData.SetColumnSpan(this.tbAddress1, 2);
            resources.ApplyResources(this.tbAddress1, StringTable.StringTable.GetString2(245592));
            this.tbAddress1.Name = StringTable.StringTable.GetString2(245616);
            this.tbAddress1.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // lblContactPerson
            // 
            resources.ApplyResources(this.lblContactPerson, StringTable.StringTable.GetString2(245640));
            this.lblContactPerson.Name = StringTable.StringTable.GetString2(245656);
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, StringTable.StringTable.GetString2(245672));
            this.lblCompany.Name = StringTable.StringTable.GetString2(245688);
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, StringTable.StringTable.GetString2(245704));
            this.lblAddress.Name = StringTable.StringTable.GetString2(245720);
            // 
            // lblCountry
            // 
            resources.ApplyResources(this.lblCountry, StringTable.StringTable.GetString2(245736));
            this.lblCountry.Name = StringTable.StringTable.GetString2(245752);
            // 
            // lblTelephoneNo
            // 
            resources.ApplyResources(this.lblTelephoneNo, StringTable.StringTable.GetString2(245768));
            this.lblTelephoneNo.Name = StringTable.StringTable.GetString2(245784);
            // 
            // lblTelephoneFax
            // 
            resources.ApplyResources(this.lblTelephoneFax, StringTable.StringTable.GetString2(245800));
            this.lblTelephoneFax.Name = StringTable.StringTable.GetString2(245816);
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, StringTable.StringTable.GetString2(245832));
            this.lblEmail.Name = StringTable.StringTable.GetString2(245848);
            // 
            // tbContactPerson
            // 
            this.tlpUserData.SetColumnSpan(this.tbContactPerson, 2);
            resources.ApplyResources(this.tbContactPerson, StringTable.StringTable.GetString2(245864));
            this.tbContactPerson.Name = StringTable.StringTable.GetString2(245902);
            this.tbContactPerson.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // tbCompany
            // 
            this.tlpUserData.SetColumnSpan(this.tbCompany, 2);
            resources.ApplyResources(this.tbCompany, StringTable.StringTable.GetString2(245940));
            this.tbCompany.Name = StringTable.StringTable.GetString2(245970);
            this.tbCompany.Validating += new System.ComponentModel.CancelEventHandler(this.OnKeyPressSixteenDigits);
            // 
            // lblImage
            // 
            resources.ApplyResources(this.lblImage, StringTable.StringTable.GetString2(246000));
            this.lblImage.Name = StringTable.StringTable.GetString2(246016);
            // 
            // panelImageButtons
            // 
            this.panelImageButtons.Controls.Add(this.btnDelImage);
            this.panelImageButtons.Controls.Add(this.btnLoadImage);
            resources.ApplyResources(this.panelImageButtons, StringTable.StringTable.GetString2(246032));
            this.panelImageButtons.Name = StringTable.StringTable.GetString2(246086);
            // 
            // btnDelImage
            // 
            resources.ApplyResources(this.btnDelImage, StringTable.StringTable.GetString2(246140));
            this.btnDelImage.Image = Images.loeschen;
            this.btnDelImage.Name = StringTable.StringTable.GetString2(246176);
            this.btnDelImage.TabStop = false;
            this.btnDelImage.UseVisualStyleBackColor = true;
            this.btnDelImage.Click += new System.EventHandler(this.btnDelImage_Click);
            // 
            // btnLoadImage
            // 
            resources.ApplyResources(this.btnLoadImage, StringTable.StringTable.GetString2(246212));
            this.btnLoadImage.Image = Images.projekt_oeffnen;
            this.btnLoadImage.Name = StringTable.StringTable.GetString2(246244);
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.tlpGeneral);
            resources.ApplyResources(this.tabPageGeneral, StringTable.StringTable.GetString2(246276));
            this.tabPageGeneral.Name = StringTable.StringTable.GetString2(246318);
            // 
            // tlpGeneral
            // 
            resources.ApplyResources(this.tlpGeneral, StringTable.StringTable.GetString2(246360));
            this.tlpGeneral.Controls.Add(this.lblDefaultProjDir, 1, 1);
            this.tlpGeneral.Controls.Add(this.btnDefProjDir, 3, 1);
            this.tlpGeneral.Controls.Add(this.tbDefaultProjDir, 2, 1);
            this.tlpGeneral.Controls.Add(this.lblDBDir, 1, 2);
            this.tlpGeneral.Controls.Add(this.txtDBDir, 2, 2);
            this.tlpGeneral.Controls.Add(this.btnDbDirSel, 3, 2);
            this.tlpGeneral.Controls.Add(this.cbAutoUpdate, 1, 4);
            this.tlpGeneral.Name = StringTable.StringTable.GetString2(246398);
            // 
            // lblDefaultProjDir
            // 
            resources.ApplyResources(this.lblDefaultProjDir, StringTable.StringTable.GetString2(246436));
            this.lblDefaultProjDir.Name = StringTable.StringTable.GetString2(246454);
            // 
            // btnDefProjDir
            // 
            resources.ApplyResources(this.btnDefProjDir, StringTable.StringTable.GetString2(246472));
            this.btnDefProjDir.Image = Images.projekt_oeffnen;
            this.btnDefProjDir.Name = StringTable.StringTable.GetString2(246490);
            this.btnDefProjDir.UseVisualStyleBackColor = true;
            this.btnDefProjDir.Click += new System.EventHandler(this.btnDefProjDir_Click);
            // 
            // tbDefaultProjDir
            // 
            resources.ApplyResources(this.tbDefaultProjDir, StringTable.StringTable.GetString2(246508));
            this.tbDefaultProjDir.Name = StringTable.StringTable.GetString2(246532);
            this.tbDefaultProjDir.ReadOnly = true;
            this.tbDefaultProjDir.TabStop = false;
            // 
            // lblDBDir
            // 
            resources.ApplyResources(this.lblDBDir, StringTable.StringTable.GetString2(246556));
            this.lblDBDir.Name = StringTable.StringTable.GetString2(246574);
            // 
            // txtDBDir
            // 
            resources.ApplyResources(this.txtDBDir, StringTable.StringTable.GetString2(246592));
            this.txtDBDir.Name = StringTable.StringTable.GetString2(246622);
            this.txtDBDir.ReadOnly = true;
            this.txtDBDir.TabStop = false;
            // 
            // btnDbDirSel
            // 
            resources.ApplyResources(this.btnDbDirSel, StringTable.StringTable.GetString2(246652));
            this.btnDbDirSel.Image = Images.projekt_oeffnen;
            this.btnDbDirSel.Name = StringTable.StringTable.GetString2(246670);
            this.btnDbDirSel.UseVisualStyleBackColor = true;
            this.btnDbDirSel.Click += new System.EventHandler(this.btnDbDirSel_Click);
            // 
            // cbAutoUpdate
            // 
            resources.ApplyResources(this.cbAutoUpdate, StringTable.StringTable.GetString2(246688));
            this.tlpGeneral.SetColumnSpan(this.cbAutoUpdate, 2);
            this.cbAutoUpdate.Name = StringTable.StringTable.GetString2(246718);
            this.cbAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // tabPageViewOptions
            // 
            resources.ApplyResources(this.tabPageViewOptions, StringTable.StringTable.GetString2(246748));
            this.tabPageViewOptions.Name = StringTable.StringTable.GetString2(246784);
            // 
            // tabPageReset
            // 
            this.tabPageReset.Controls.Add(this.tlpReset);
            resources.ApplyResources(this.tabPageReset, StringTable.StringTable.GetString2(246820));
            this.tabPageReset.Name = StringTable.StringTable.GetString2(246864);
            // 
            // tlpReset
            // 
            resources.ApplyResources(this.tlpReset, StringTable.StringTable.GetString2(246908));
            this.tlpReset.Controls.Add(this.btnResetFormSettings, 1, 8);
            this.tlpReset.Controls.Add(this.panelResetDB, 1, 6);
            this.tlpReset.Controls.Add(this.lblResetOptions, 1, 1);
            this.tlpReset.Controls.Add(this.lblResetDB, 1, 5);
            this.tlpReset.Controls.Add(this.panelResetOptions, 1, 2);
            this.tlpReset.Controls.Add(this.btnResetDB, 1, 7);
            this.tlpReset.Controls.Add(this.btnResetAllOptions, 1, 3);
            this.tlpReset.Name = StringTable.StringTable.GetString2(246946);
            // 
            // btnResetFormSettings
            // 
            resources.ApplyResources(this.btnResetFormSettings, StringTable.StringTable.GetString2(246984));
            this.btnResetFormSettings.Name = StringTable.StringTable.GetString2(247016);
            this.btnResetFormSettings.UseVisualStyleBackColor = true;
            this.btnResetFormSettings.Click += new System.EventHandler(this.btnResetFormSettings_Click);
            // 
            // panelResetDB
            // 
            this.panelResetDB.Controls.Add(this.gbResetDB);
            resources.ApplyResources(this.panelResetDB, StringTable.StringTable.GetString2(247048));
            this.panelResetDB.Name = StringTable.StringTable.GetString2(247076);
            // 
            // gbResetDB
            // 
            this.gbResetDB.Controls.Add(this.rTextBoxResetDBNote);
            resources.ApplyResources(this.gbResetDB, StringTable.StringTable.GetString2(247104));
            this.gbResetDB.Name = StringTable.StringTable.GetString2(247138);
            // 
            // rTextBoxResetDBNote
            // 
            resources.ApplyResources(this.rTextBoxResetDBNote, StringTable.StringTable.GetString2(247172));
            this.rTextBoxResetDBNote.Name = StringTable.StringTable.GetString2(247204);
            this.rTextBoxResetDBNote.ReadOnly = true;
            this.rTextBoxResetDBNote.TabStop = false;
            // 
            // lblResetOptions
            // 
            resources.ApplyResources(this.lblResetOptions, StringTable.StringTable.GetString2(247236));
            this.lblResetOptions.Name = StringTable.StringTable.GetString2(247268);
            // 
            // lblResetDB
            // 
            resources.ApplyResources(this.lblResetDB, StringTable.StringTable.GetString2(247300));
            this.lblResetDB.Name = StringTable.StringTable.GetString2(247336);
            // 
            // panelResetOptions
            // 
            this.panelResetOptions.Controls.Add(this.gbResetOptions);
            resources.ApplyResources(this.panelResetOptions, StringTable.StringTable.GetString2(247372));
            this.panelResetOptions.Name = StringTable.StringTable.GetString2(247410);
            // 
            // gbResetOptions
            // 
            this.gbResetOptions.Controls.Add(this.rTextBoxResetOptionsNote);
            resources.ApplyResources(this.gbResetOptions, StringTable.StringTable.GetString2(247448));
            this.gbResetOptions.Name = StringTable.StringTable.GetString2(247506);
            // 
            // rTextBoxResetOptionsNote
            // 
            resources.ApplyResources(this.rTextBoxResetOptionsNote, StringTable.StringTable.GetString2(247564));
            this.rTextBoxResetOptionsNote.Name = StringTable.StringTable.GetString2(247606);
            this.rTextBoxResetOptionsNote.ReadOnly = true;
            this.rTextBoxResetOptionsNote.TabStop = false;
            // 
            // btnResetDB
            // 
            resources.ApplyResources(this.btnResetDB, StringTable.StringTable.GetString2(247648));
            this.btnResetDB.Name = StringTable.StringTable.GetString2(247678);
            this.btnResetDB.UseVisualStyleBackColor = true;
            this.btnResetDB.Click += new System.EventHandler(this.btnResetDB_Click);
            // 
            // btnResetAllOptions
            // 
            resources.ApplyResources(this.btnResetAllOptions, StringTable.StringTable.GetString2(247708));
            this.btnResetAllOptions.Name = StringTable.StringTable.GetString2(247748);
            this.btnResetAllOptions.UseVisualStyleBackColor = true;
            this.btnResetAllOptions.Click += new System.EventHandler(this.btnResetAllOptions_Click);
            // 
            // unitSystemBindingSource
            // 
            this.unitSystemBindingSource.DataSource = typeof(QuareTix.Common.UnitSystem);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.StringTable.GetString2(247788);
            // 
            // utcSettings
            // 
            this.utcSettings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcSettings.Controls.Add(this.tabPageUserData);
            this.utcSettings.Controls.Add(this.tabPageGeneral);
            this.utcSettings.Controls.Add(this.tabPageViewOptions);
            this.utcSettings.Controls.Add(this.tabPageReset);
            resources.ApplyResources(this.utcSettings, StringTable.StringTable.GetString2(247822));
            this.utcSettings.Name = StringTable.StringTable.GetString2(247856);
            this.utcSettings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcSettings.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            ultraTab1.TabPage = this.tabPageUserData;
            resources.ApplyResources(ultraTab1, StringTable.StringTable.GetString2(247890));
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.tabPageGeneral;
            resources.ApplyResources(ultraTab2, StringTable.StringTable.GetString2(247912));
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.tabPageViewOptions;
            resources.ApplyResources(ultraTab3, StringTable.StringTable.GetString2(247934));
            ultraTab3.ForceApplyResources = "";
            ultraTab4.TabPage = this.tabPageReset;
            resources.ApplyResources(ultraTab4, StringTable.StringTable.GetString2(247956));
            ultraTab4.ForceApplyResources = "";
            this.utcSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.utcSettings.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, StringTable.StringTable.GetString2(247978));
            this.ultraTabSharedControlsPage1.Name = StringTable.StringTable.GetString2(248036);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panelButtons, StringTable.StringTable.GetString2(248094));
            this.panelButtons.Name = StringTable.StringTable.GetString2(248120);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, StringTable.StringTable.GetString2(248146));
            this.btnHelp.Image = Images.help;
            this.btnHelp.Name = StringTable.StringTable.GetString2(248164);
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.StringTable.GetString2(248182));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = StringTable.StringTable.GetString2(248210);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, StringTable.StringTable.GetString2(248238));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = StringTable.StringTable.GetString2(248252);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, StringTable.StringTable.GetString2(248266));
            this.tableLayoutPanel1.Name = StringTable.StringTable.GetString2(248304);
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, StringTable.StringTable.GetString2(248342));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.utcSettings);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = StringTable.StringTable.GetString2(248356);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.tabPageUserData.ResumeLayout(false);
            this.tlpUserDataOuter.ResumeLayout(false);
            this.tlpUserData.ResumeLayout(false);
            this.tlpUserData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelephoneFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelephoneNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompany)).EndInit();
            this.panelImageButtons.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tlpGeneral.ResumeLayout(false);
            this.tlpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultProjDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBDir)).EndInit();
            this.tabPageReset.ResumeLayout(false);
            this.tlpReset.ResumeLayout(false);
            this.tlpReset.PerformLayout();
            this.panelResetDB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbResetDB)).EndInit();
            this.gbResetDB.ResumeLayout(false);
            this.panelResetOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbResetOptions)).EndInit();
            this.gbResetOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.unitSystemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcSettings)).EndInit();
            this.utcSettings.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpUserDataOuter;
        private System.Windows.Forms.TableLayoutPanel tlpUserData;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblTelephoneNo;
        private System.Windows.Forms.Label lblTelephoneFax;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.Button btnDelImage;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageUserData;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageGeneral;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private System.Windows.Forms.Label lblDefaultProjDir;
        private System.Windows.Forms.Label lblDBDir;
        private System.Windows.Forms.Button btnDefProjDir;
        private System.Windows.Forms.Button btnDbDirSel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbContactPerson;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTelephoneFax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTelephoneNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAddress2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAddress1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCompany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDefaultProjDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDBDir;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox bImage;
        private System.Windows.Forms.Panel panelImageButtons;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.BindingSource unitSystemBindingSource;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageViewOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageReset;
        private System.Windows.Forms.TableLayoutPanel tlpReset;
        private System.Windows.Forms.Label lblResetOptions;
        private System.Windows.Forms.Label lblResetDB;
        private System.Windows.Forms.Button btnResetAllOptions;
        private System.Windows.Forms.Button btnResetDB;
        private System.Windows.Forms.RichTextBox rTextBoxResetOptionsNote;
        private System.Windows.Forms.Panel panelResetOptions;
        private Infragistics.Win.Misc.UltraGroupBox gbResetOptions;
        private System.Windows.Forms.Panel panelResetDB;
        private Infragistics.Win.Misc.UltraGroupBox gbResetDB;
        private System.Windows.Forms.RichTextBox rTextBoxResetDBNote;
        private System.Windows.Forms.Button btnResetFormSettings;
        private System.Windows.Forms.CheckBox cbAutoUpdate;
    }
}
