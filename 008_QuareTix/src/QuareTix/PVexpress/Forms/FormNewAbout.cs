/*
 * Builds a fixed-size dialog with three tabs: program and company details, system details, and
 * registration. The system tab holds a list of component files with version and date, plus facts
 * about the machine. The constructor fills every tab once, after InitializeComponent has created
 * the controls. Only the register button updates the registration text and program name
 * afterwards. The mail button packs the file list and machine facts into a mail link and starts it
 * through the shell. Links, the logo and the license label pass addresses or paths to shell or
 * browser helpers.
 */
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using QuareTix.ViewModels;
using QuareTix.DB.PV;
using Infragistics.Win.UltraWinTabControl;
using Button = System.Windows.Forms.Button;
using Color = System.Drawing.Color;
using Icon = System.Drawing.Icon;

namespace QuareTix.PVexpress.Forms
{
    public class FormNewAbout : Form
    {
        /// <summary>
        /// These tab indexes follow the order in which InitializeComponent adds the tabs: program
        /// info, then system info, then registration.
        /// </summary>
        public const int ProgrammInfo = 0;
        public const int Registration = 2;
        public const int SystemInfo = 1;
        /// <summary>
        /// The field initializer runs before the constructor body, so the controller already exists
        /// when the constructor calls RefreshRegInfo.
        /// </summary>
        private readonly KsViewLoader _registerController = new KsViewLoader(ProgramInfo.DomainPv);

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private ListView listViewFiles;
        private TableLayoutPanel tableLayoutPanelProgramInfo;
        private PictureBox pictureBoxIcon;
        private Label labelProgramName;
        private Label labelCopyright;
        private RichTextBox richTextBoxCompany;
        private PictureBox pictureBoxCompanyLogo;
        private Panel panelButtons;
        private Button buttonClose;
        private Button buttonCancel;
        private Button buttonRegister;
        private UltraTabControl ultraTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage;
        private UltraTabPageControl tabPageProgramInfo;
        private UltraTabPageControl tabPageSystemInfo;
        private UltraTabPageControl tabPageRegistration;
        private TableLayoutPanel tableLayoutPanelSystemInfo;
        private TableLayoutPanel tableLayoutPanelRegistration;
        private RichTextBox richTextBoxRegInfo;
        private LinkLabel linkLabelLicense;
        private Label labelInfo;
        private RichTextBox richTextBoxTechInfo;
        private Button buttonMail;
        private Panel panelLinks;
        private LinkLabel linkLabelShop;
        private LinkLabel linkLabelOrderForm;

        public FormNewAbout()
        {
            // This must come first, because every later step writes into controls that
            // InitializeComponent creates.
            InitializeComponent();

            Text = Properties.Resources.RS_mOber + ProgramInfo.ProductName;
            Icon = ProgramInfo.ApplicationIcon;
            LoadProgramName();
            labelInfo.Font = GuiConfig.Instance.SmallFont;
            labelCopyright.Text = string.Format(Properties.Resources.RS_Copyright, DateTime.Today.Year);
            // Depends on the Icon set two steps above; moving that assignment below this line
            // would show the wrong image.
            pictureBoxIcon.Image = Icon.ToBitmap();
            SetCompanyInfo();
            // A logo file on disk replaces the built-in image that InitializeComponent set; if the
            // file is absent, the built-in image stays.
            if ( File.Exists( ConfigInfo.ImageCompanyPath ) )
            {
                pictureBoxCompanyLogo.Image = new Bitmap( ConfigInfo.ImageCompanyPath );
            }
            InitFileInfo();
            SetTechInfo();
            RefreshRegInfo();
        }

        private IMenuFeatureManager _manager;

        private IMenuFeatureManager Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        /// <summary>
        /// Always fills the first company box. When a second company record exists, it shares row 5
        /// with a new box.
        /// </summary>
        private void SetCompanyInfo()
        {
            CompanyInfoSet(ProgramInfo.CompanyInfo1, richTextBoxCompany);
            if ( ProgramInfo.CompanyInfo2 == null ) return;
            
            richTextBoxCompany.Dock = DockStyle.Fill;
            // The designer gave this box a span of 3 columns; cutting it to 2 (columns 1–2) frees
            // column 3 for the second box placed below.
            tableLayoutPanelProgramInfo.SetColumnSpan( richTextBoxCompany, 2 );
            
            var link = new RichTextBox
            {
                Dock = DockStyle.Fill
            };            
            
            link.LinkClicked += richTextBoxCompany_LinkClicked;
            GuiConfig.Instance.ConfigureControl( link );            
            // The cell is set before the control is added, so the panel places the box at column
            // 3, row 5 when it is added.
            tableLayoutPanelProgramInfo.SetCellPosition(link, (new TableLayoutPanelCellPosition(3, 5)));
            tableLayoutPanelProgramInfo.SetColumnSpan(link, 1);
            
            CompanyInfoSet(ProgramInfo.CompanyInfo2, link);
            
            tableLayoutPanelProgramInfo.Controls.Add(link);
            // The form grows by 100 pixels to make room for the extra column of text.
            Width += 100;
        }

        /// <summary>
        /// Writes nine lines. First come four address lines, in which a resource marker is turned
        /// into a line break so one field can span several lines. Then a blank line, then four
        /// label–value lines built with one shared format; the Internet value also gets marker
        /// replacement. Every field must be non-null, since Replace or Format is called on it.
        /// </summary>
        private static void CompanyInfoSet(ProgramInfo.CompanyInfo info, TextBoxBase richTextBox)
        {
            richTextBox.Lines = new[]
                                    {
                                        info.Company.Replace(Properties.Resources.RS_mZchenQ,Environment.NewLine),
                                        info.Address1.Replace(Properties.Resources.RS_mZchenR,Environment.NewLine),
                                        info.Address2.Replace(Properties.Resources.RS_mZchenS,Environment.NewLine),
                                        info.Address3.Replace(Properties.Resources.RS_mZchenT,Environment.NewLine),
                                        string.Empty,
                                         string.Format(Properties.Resources.RS_mWVYi,Properties.Resources.RS_Tel,info.Phone),
                                         string.Format(Properties.Resources.RS_mWVYi,Properties.Resources.RS_Fax,info.Fax),
                                         string.Format(Properties.Resources.RS_mWVYi,Properties.Resources.RS_EMail,info.Email),
                                         string.Format(Properties.Resources.RS_mWVYi,Properties.Resources.RS_Internet,info.Internet.Replace(Properties.Resources.RS_mZchenU,Environment.NewLine)),
                                    };
        }

        private void SetTechInfo()
        {
            // The leading empty line comes first, then machine name, user name, OS version and
            // runtime version, each after a resource label. buttonMail later sends this text.
            richTextBoxTechInfo.Lines = new[]
                                   {
                                       string.Empty,
                                       Properties.Resources.RS_mgRg + Environment.MachineName,
                                       Properties.Resources.RS_mNVl + Environment.UserName,
                                       Properties.Resources.RS_mFDE + Environment.OSVersion.VersionString,
                                       Properties.Resources.RS_mVlsn + Environment.Version
                                   };
        }

        private void shopDEToolStripMenuItem_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed address held in resources.
            FileFunctions.StartInternet(Properties.Resources.RS_Onlineshop);
        }

        private void formularToolStripMenuItem_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileFunctions.StartInternet(Properties.Resources.RS_BestellscheinPdf);
        }

        private void LoadProgramName()
        {
            // Called from the constructor and again after registering, so the label shows whatever
            // the property returns after Reg.
            labelProgramName.Text = ProgramInfo.ProgrammNameVersionRelease;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {                
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Fills three columns in a fixed row order: executable, database, weather wrapper, then
        /// matching libraries. The starting widths 100/50/50 are replaced when the columns are
        /// auto-sized at the end.
        /// </summary>
        private void InitFileInfo()
        {
            listViewFiles.View = View.Details;
            listViewFiles.Columns.Add( Properties.Resources.RS_Datei, 100, HorizontalAlignment.Left );
            listViewFiles.Columns.Add( Properties.Resources.RS_Version, 50, HorizontalAlignment.Left );
            listViewFiles.Columns.Add( Properties.Resources.RS_Date, 50, HorizontalAlignment.Left );


            var item = new ListViewItem {
                                            Text = FileFunctions.ExeName
                                        };
            // Version and last-write time come from the running executable's own path.
            var versionInfo = FileVersionInfo.GetVersionInfo( Application.ExecutablePath );
            var fileVersion = new FileInfo( Application.ExecutablePath );
            item.SubItems.Add( versionInfo.FileVersion );
            item.SubItems.Add( String.Format( Properties.Resources.RS_mYinda, fileVersion.LastWriteTime ) );
            listViewFiles.Items.Add( item );

            item = new ListViewItem  { Text = ConfigInfo.DbFile};
            var dbController = new PVDBViewLoader();
            // The database row takes its version string and update time from the loader, not from
            // the file on disk.
            var dbVersion = dbController.GetDatabaseVerionInfo();

            item.SubItems.Add(dbVersion.VersionString);
            item.SubItems.Add(string.Format(Properties.Resources.RS_mfGbU, dbVersion.UpdatedAt));
            listViewFiles.Items.Add( item );

            // The wrapper supplies its own name, version text and date text, so no formatting
            // happens here.
            var  meteoSynWrapper= new MeteoSynWrapper( string.Empty, true );
            item = new ListViewItem { Text = meteoSynWrapper.Name};
            item.SubItems.Add( meteoSynWrapper.GetVersionInfo() );
            item.SubItems.Add( meteoSynWrapper.LastWriteTime());
            listViewFiles.Items.Add( item );

            var files = Directory.GetFiles(ConfigInfo.StartUpDir, "ListLabel.dll");
            // The LINQ query is lazy, so the filter runs only when the loop below enumerates it.
            var xablloLibs = files.Where(x => x.Contains ( ("Fair1.XabloLib") ) ).Select(x => x);
            // The Plugins folder is only searched when it exists, and the enumeration below runs
            // while the constructor is still running.
            if (Directory.Exists(ConfigInfo.StartUpDir + "\\Plugins"))
                xablloLibs = xablloLibs.Concat(Directory.GetFiles(ConfigInfo.StartUpDir + "\\Plugins", "Fair1."+"*"+".XabloLib"));
            // Each matched file gives one row: the file name without its folder, its file version,
            // and its last-write time formatted by a resource.
            using(var enumerator = xablloLibs.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    item = new ListViewItem();
                    var versionInfo2 = FileVersionInfo.GetVersionInfo(current);
                    var fileVersion2 = new FileInfo(current);
                    item.Text = fileVersion2.Name;
                    item.SubItems.Add(versionInfo2.FileVersion);
                    item.SubItems.Add(string.Format(Properties.Resources.RS_mHaEB, fileVersion2.LastWriteTime));
                    listViewFiles.Items.Add(item);
                }
            }

            // Runs after all rows exist, so each column fits its longest entry.
            listViewFiles.AutoResizeColumns( ColumnHeaderAutoResizeStyle.ColumnContent );
        }

        private static TelriLor.Alsavex_ShowHelp _showHelp = ShowRegistrationHelp;

        /// <summary>
        /// Each row starts on a new line, and sub-items are joined by five spaces with no prefix on
        /// the first. Example: rows (a.exe, 1.0, d1) and (b.db, 2, d2) give "\r\na.exe     1.0
        /// d1\r\nb.db     2     d2".
        /// </summary>
        private string CellToString()
        {
            string tmp = string.Empty;
            for(int i = 0; i < listViewFiles.Items.Count; i++)
            {
                ListViewItem item = listViewFiles.Items[i];
                tmp += Environment.NewLine;
                for(int j = 0; j < item.SubItems.Count; j++)
                {
                    ListViewItem.ListViewSubItem subItem = item.SubItems[j];
                    string delim = j != 0 ? "     " : string.Empty;
                    tmp += delim + subItem.Text;                    
                }
            }
            return tmp;
        }

        private void buttonMail_Click(object sender, EventArgs e)
        {            
            // The tech text has CR LF replaced by %0D%0A, the encoded form of a line break, so its
            // lines survive inside the mail link. The subject is a resource prefix plus the
            // product name.
            var mailInfo = string.Format(Properties.Resources.RS_mLYNTO, ProgramInfo.CompanyInfo1.Email, Properties.Resources.RS_mkePv + ProgramInfo.ProductName, CellToString(), richTextBoxTechInfo.Text.Replace(Environment.NewLine, "%0D%0A"));
            // The shell opens the formatted string with whatever handler is registered for it.
            Process.Start(mailInfo);            
        }

        private void pictureBoxCompanyLogo_Click(object sender, EventArgs e)
        {
            FileFunctions.StartInternet(ProgramInfo.CompanyInfo1.Internet);
        }

        private void richTextBoxCompany_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens whatever link text the rich text box reports, from either company box.
            FileFunctions.StartInternet(e.LinkText);
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // After Reg, both the registration text and the program name are reloaded so they show
            // the new state.
            _registerController.Reg();
            RefreshRegInfo();
            LoadProgramName();
        }

        private void RefreshRegInfo()
        {
            // Cleared first and then appended line by line, each after a newline. The text
            // therefore starts with a blank line, and an empty result leaves the box empty.
            richTextBoxRegInfo.Text = string.Empty;
            foreach (string line in _registerController.GetRegInfo())
            {
                richTextBoxRegInfo.AppendText(Environment.NewLine + line);
            }
        }


        private void linkLabelLicense_Click(object sender, EventArgs e)
        {
            FileInfo tmpFile = new FileInfo(ConfigInfo.LizenzPath);
            // Only the license file's extension is looked up under HKEY_CLASSES_ROOT. A missing
            // key or an empty default value means no program is associated with it.
            RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(tmpFile.Extension);
            bool bRes = extensionKey != null && extensionKey.GetValue(string.Empty) != null;
            if(bRes)
            {                
                // Opened through the shell only when an association exists; otherwise a message is
                // shown instead.
                Process.Start(ConfigInfo.LizenzPath);
            }
            else
            {
                MessageBox.Show(Properties.Resources.RS_PdfViewer);
            }
        }

        /// <summary>
        /// Layout is suspended, then the controls are created and placed in table cells as (column,
        /// row). Their resources and names are applied using keys from the string table, and layout
        /// is resumed in roughly reverse order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormNewAbout));
            var tabProgramInfo = new UltraTab();
            var tabSystemInfo = new UltraTab();
            var tabRegistration = new UltraTab();
            tabPageProgramInfo = new UltraTabPageControl();
            tableLayoutPanelProgramInfo = new TableLayoutPanel();
            pictureBoxIcon = new PictureBox();
            pictureBoxCompanyLogo = new PictureBox();
            labelCopyright = new Label();
            labelProgramName = new Label();
            richTextBoxCompany = new RichTextBox();
            labelInfo = new Label();
            tabPageSystemInfo = new UltraTabPageControl();
            tableLayoutPanelSystemInfo = new TableLayoutPanel();
            buttonMail = new Button();
            listViewFiles = new ListView();
            richTextBoxTechInfo = new RichTextBox();
            tabPageRegistration = new UltraTabPageControl();
            tableLayoutPanelRegistration = new TableLayoutPanel();
            buttonRegister = new Button();
            richTextBoxRegInfo = new RichTextBox();
            panelLinks = new Panel();
            linkLabelShop = new LinkLabel();
            linkLabelOrderForm = new LinkLabel();
            linkLabelLicense = new LinkLabel();
            tableLayoutPanelMain = new TableLayoutPanel();
            ultraTabControl = new UltraTabControl();
            ultraTabSharedControlsPage = new UltraTabSharedControlsPage();
            panelButtons = new Panel();
            buttonClose = new Button();
            buttonCancel = new Button();
            tabPageProgramInfo.SuspendLayout();
            tableLayoutPanelProgramInfo.SuspendLayout();
            ((ISupportInitialize)pictureBoxIcon).BeginInit();
            ((ISupportInitialize)pictureBoxCompanyLogo).BeginInit();
            tabPageSystemInfo.SuspendLayout();
            tableLayoutPanelSystemInfo.SuspendLayout();
            tabPageRegistration.SuspendLayout();
            tableLayoutPanelRegistration.SuspendLayout();
            panelLinks.SuspendLayout();
            tableLayoutPanelMain.SuspendLayout();
            ((ISupportInitialize)ultraTabControl).BeginInit();
            ultraTabControl.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();

            tabPageProgramInfo.Controls.Add(tableLayoutPanelProgramInfo);
            resources.ApplyResources(tabPageProgramInfo, StringTable.StringTable.GetString2(13288));
            tabPageProgramInfo.Name = StringTable.StringTable.GetString2(13332);

            resources.ApplyResources(tableLayoutPanelProgramInfo, StringTable.StringTable.GetString2(13376));
            tableLayoutPanelProgramInfo.Controls.Add(pictureBoxIcon, 1, 1);
            tableLayoutPanelProgramInfo.Controls.Add(pictureBoxCompanyLogo, 1, 3);
            tableLayoutPanelProgramInfo.Controls.Add(labelCopyright, 1, 8);
            tableLayoutPanelProgramInfo.Controls.Add(labelProgramName, 2, 1);
            tableLayoutPanelProgramInfo.Controls.Add(richTextBoxCompany, 1, 5);
            tableLayoutPanelProgramInfo.Controls.Add(labelInfo, 1, 7);
            tableLayoutPanelProgramInfo.Name = StringTable.StringTable.GetString2(13424);

            resources.ApplyResources(pictureBoxIcon, StringTable.StringTable.GetString2(13472));
            pictureBoxIcon.Name = StringTable.StringTable.GetString2(13512);
            pictureBoxIcon.TabStop = false;

            pictureBoxCompanyLogo.BackColor = Color.Transparent;
            tableLayoutPanelProgramInfo.SetColumnSpan(pictureBoxCompanyLogo, 2);
            pictureBoxCompanyLogo.Cursor = Cursors.Hand;
            resources.ApplyResources(pictureBoxCompanyLogo, StringTable.StringTable.GetString2(13552));
            pictureBoxCompanyLogo.Image = Images.logo_gardazo_programminfornationen_hg_weiss;
            pictureBoxCompanyLogo.Name = StringTable.StringTable.GetString2(13590);
            pictureBoxCompanyLogo.TabStop = false;
            pictureBoxCompanyLogo.Click += pictureBoxCompanyLogo_Click;

            resources.ApplyResources(labelCopyright, StringTable.StringTable.GetString2(13628));
            tableLayoutPanelProgramInfo.SetColumnSpan(labelCopyright, 3);
            labelCopyright.Name = StringTable.StringTable.GetString2(13660);

            resources.ApplyResources(labelProgramName, StringTable.StringTable.GetString2(13692));
            tableLayoutPanelProgramInfo.SetColumnSpan(labelProgramName, 2);
            labelProgramName.Name = StringTable.StringTable.GetString2(13714);

            richTextBoxCompany.BackColor = Color.White;
            richTextBoxCompany.BorderStyle = BorderStyle.None;
            tableLayoutPanelProgramInfo.SetColumnSpan(richTextBoxCompany, 3);
            resources.ApplyResources(richTextBoxCompany, StringTable.StringTable.GetString2(13736));
            richTextBoxCompany.Name = StringTable.StringTable.GetString2(13782);
            richTextBoxCompany.ReadOnly = true;
            richTextBoxCompany.LinkClicked += richTextBoxCompany_LinkClicked;

            resources.ApplyResources(labelInfo, StringTable.StringTable.GetString2(13828));
            tableLayoutPanelProgramInfo.SetColumnSpan(labelInfo, 3);
            labelInfo.Name = StringTable.StringTable.GetString2(13878);

            tabPageSystemInfo.Controls.Add(tableLayoutPanelSystemInfo);
            resources.ApplyResources(tabPageSystemInfo, StringTable.StringTable.GetString2(13928));
            tabPageSystemInfo.Name = StringTable.StringTable.GetString2(13972);

            resources.ApplyResources(tableLayoutPanelSystemInfo, StringTable.StringTable.GetString2(14016));
            tableLayoutPanelSystemInfo.Controls.Add(buttonMail, 1, 3);
            tableLayoutPanelSystemInfo.Controls.Add(listViewFiles, 1, 1);
            tableLayoutPanelSystemInfo.Controls.Add(richTextBoxTechInfo, 1, 2);
            tableLayoutPanelSystemInfo.Name = StringTable.StringTable.GetString2(14054);

            resources.ApplyResources(buttonMail, StringTable.StringTable.GetString2(14092));
            buttonMail.Name = StringTable.StringTable.GetString2(14110);
            buttonMail.UseVisualStyleBackColor = true;
            buttonMail.Click += buttonMail_Click;

            resources.ApplyResources(listViewFiles, StringTable.StringTable.GetString2(14128));
            listViewFiles.Name = StringTable.StringTable.GetString2(14162);
            listViewFiles.UseCompatibleStateImageBehavior = false;

            resources.ApplyResources(richTextBoxTechInfo, StringTable.StringTable.GetString2(14196));
            richTextBoxTechInfo.Name = StringTable.StringTable.GetString2(14236);

            tabPageRegistration.Controls.Add(tableLayoutPanelRegistration);
            resources.ApplyResources(tabPageRegistration, StringTable.StringTable.GetString2(14276));
            tabPageRegistration.Name = StringTable.StringTable.GetString2(14320);

            resources.ApplyResources(tableLayoutPanelRegistration, StringTable.StringTable.GetString2(14364));
            tableLayoutPanelRegistration.Controls.Add(buttonRegister, 1, 2);
            tableLayoutPanelRegistration.Controls.Add(richTextBoxRegInfo, 1, 1);
            tableLayoutPanelRegistration.Controls.Add(panelLinks, 2, 2);
            tableLayoutPanelRegistration.Name = StringTable.StringTable.GetString2(14402);

            resources.ApplyResources(buttonRegister, StringTable.StringTable.GetString2(14440));
            buttonRegister.Name = StringTable.StringTable.GetString2(14472);
            buttonRegister.UseVisualStyleBackColor = true;
            buttonRegister.Click += buttonRegister_Click;

            resources.ApplyResources(richTextBoxRegInfo, StringTable.StringTable.GetString2(14504));
            richTextBoxRegInfo.BackColor = Color.White;
            richTextBoxRegInfo.BorderStyle = BorderStyle.None;
            tableLayoutPanelRegistration.SetColumnSpan(richTextBoxRegInfo, 2);
            richTextBoxRegInfo.Name = StringTable.StringTable.GetString2(14542);
            richTextBoxRegInfo.ReadOnly = true;

            panelLinks.Controls.Add(linkLabelShop);
            panelLinks.Controls.Add(linkLabelOrderForm);
            panelLinks.Controls.Add(linkLabelLicense);
            resources.ApplyResources(panelLinks, StringTable.StringTable.GetString2(14580));
            panelLinks.Name = StringTable.StringTable.GetString2(14596);

            resources.ApplyResources(linkLabelShop, StringTable.StringTable.GetString2(14612));
            linkLabelShop.Name = StringTable.StringTable.GetString2(14636);
            linkLabelShop.TabStop = true;
            linkLabelShop.LinkClicked += shopDEToolStripMenuItem_Click;

            resources.ApplyResources(linkLabelOrderForm, StringTable.StringTable.GetString2(14660));
            linkLabelOrderForm.Name = StringTable.StringTable.GetString2(14684);
            linkLabelOrderForm.TabStop = true;
            linkLabelOrderForm.LinkClicked += formularToolStripMenuItem_Click;

            resources.ApplyResources(linkLabelLicense, StringTable.StringTable.GetString2(14708));
            linkLabelLicense.Name = StringTable.StringTable.GetString2(14758);
            linkLabelLicense.TabStop = true;
            linkLabelLicense.Click += linkLabelLicense_Click;

            resources.ApplyResources(tableLayoutPanelMain, StringTable.StringTable.GetString2(14808));
            tableLayoutPanelMain.Controls.Add(ultraTabControl, 0, 0);
            tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
            tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(14846);

            ultraTabControl.Controls.Add(ultraTabSharedControlsPage);
            ultraTabControl.Controls.Add(tabPageProgramInfo);
            ultraTabControl.Controls.Add(tabPageSystemInfo);
            ultraTabControl.Controls.Add(tabPageRegistration);
            resources.ApplyResources(ultraTabControl, StringTable.StringTable.GetString2(14884));
            ultraTabControl.Name = StringTable.StringTable.GetString2(14920);
            ultraTabControl.SharedControlsPage = ultraTabSharedControlsPage;
            ultraTabControl.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            tabProgramInfo.TabPage = tabPageProgramInfo;
            resources.ApplyResources(tabProgramInfo, StringTable.StringTable.GetString2(14956));
            tabProgramInfo.ForceApplyResources = "";
            tabSystemInfo.TabPage = tabPageSystemInfo;
            resources.ApplyResources(tabSystemInfo, StringTable.StringTable.GetString2(14978));
            tabSystemInfo.ForceApplyResources = "";
            tabRegistration.TabPage = tabPageRegistration;
            resources.ApplyResources(tabRegistration, StringTable.StringTable.GetString2(15000));
            tabRegistration.ForceApplyResources = "";
            ultraTabControl.Tabs.AddRange(new[] { tabProgramInfo, tabSystemInfo, tabRegistration });
            ultraTabControl.ViewStyle = (ViewStyle)4;

            resources.ApplyResources(ultraTabSharedControlsPage, StringTable.StringTable.GetString2(15022));
            ultraTabSharedControlsPage.Name = StringTable.StringTable.GetString2(15080);

            panelButtons.Controls.Add(buttonClose);
            resources.ApplyResources(panelButtons, StringTable.StringTable.GetString2(15138));
            panelButtons.Name = StringTable.StringTable.GetString2(15164);

            resources.ApplyResources(buttonClose, StringTable.StringTable.GetString2(15190));
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Name = StringTable.StringTable.GetString2(15210);
            buttonClose.UseVisualStyleBackColor = true;

            resources.ApplyResources(buttonCancel, StringTable.StringTable.GetString2(15230));
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = StringTable.StringTable.GetString2(15258);
            buttonCancel.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, StringTable.StringTable.GetString2(15286));
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tableLayoutPanelMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.StringTable.GetString2(15300);
            ShowIcon = false;
            ShowInTaskbar = false;

            tabPageProgramInfo.ResumeLayout(false);
            tableLayoutPanelProgramInfo.ResumeLayout(false);
            tableLayoutPanelProgramInfo.PerformLayout();
            ((ISupportInitialize)pictureBoxIcon).EndInit();
            ((ISupportInitialize)pictureBoxCompanyLogo).EndInit();
            tabPageSystemInfo.ResumeLayout(false);
            tableLayoutPanelSystemInfo.ResumeLayout(false);
            tabPageRegistration.ResumeLayout(false);
            tableLayoutPanelRegistration.ResumeLayout(false);
            panelLinks.ResumeLayout(false);
            panelLinks.PerformLayout();
            tableLayoutPanelMain.ResumeLayout(false);
            ((ISupportInitialize)ultraTabControl).EndInit();
            ultraTabControl.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Help callback for the registration topic, held in _showHelp as a Alsavex_ShowHelp delegate;
        /// the argument is never read.
        /// </summary>
        private static void ShowRegistrationHelp(object obj)
        {
            string helpId = HelpIDs.Registrierung;
            // A new ConfigController is created on every call, and nothing is kept between calls.
            new ConfigController().ShowHelp(helpId);
        }
    }
}
