using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using QuareTix.DB.PV;
using QuareTix.ViewModels;
using QuareTix.Properties;
using QuareTix.TelriLor;
using QuareTix.Contracts;
using QuareTix.Common;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.PVexpress.Forms
{
    public partial class FormAbout : Form
    {

        #region public const int ProgrammInfo = 0;
        /// <summary>
        /// Index 0 is the first tab, which the designer binds to tabPageAbout; the constructor
        /// casts AboutStart straight to an index into tabControl.Tabs.
        /// </summary>
        public const int ProgrammInfo = 0;
        #endregion // public const int ProgrammInfo = 0;
        #region public const int SystemInfo = 1;
        /// <summary>
        /// Index 1 is the second tab, tabPageProgramInfo, which holds the file version list.
        /// </summary>
        public const int SystemInfo = 1;
        #endregion // public const int SystemInfo = 1;
        #region public const int Registration = 2;
        /// <summary>
        /// Index 2 is the third tab, tabPageRegistration.
        /// </summary>
        public const int Registration = 2;
        #endregion // public const int Registration = 2;
        /// <summary>
        /// One loader per dialog, built for ProgramInfo.DomainPv; the registration button and
        /// WriteRegInfo both use this instance.
        /// </summary>
        private readonly KsViewLoader m_KsViewLoader = new KsViewLoader(ProgramInfo.DomainPv);
        private IMenuFeatureManager MenuFeatureManager { get; set; }

        /// <summary>
        /// The tab the box opens on; the values are the tab indices above.
        /// </summary>
        public enum AboutStart
        {
            ProgrammInfo = FormAbout.ProgrammInfo,
            SystemInfo = FormAbout.SystemInfo,
            Freischalten = FormAbout.Registration
        }

        /// <summary>
        /// Init must follow InitializeComponent because it writes into the designer's controls; the
        /// start value is cast without a range check, so only 0 to 2 name a tab.
        /// </summary>
        public FormAbout(AboutStart start, IMenuFeatureManager menuFeatureManager)
        {
            InitializeComponent();
            MenuFeatureManager = menuFeatureManager;
            Init();
            tabControl.SelectedTab = tabControl.Tabs[(int)start];
        }

        #region private static void OnRegister(object o)
        /// <summary>
        /// Shows the registration help topic through ConfigController; the argument is ignored.
        /// </summary>
        private static void OnRegister(object o)
        {
            var vs = new PVSOL.Configuration.ConfigController();
            vs.ShowHelp(Deklarationen.HelpIDs.Registrierung);
   
        }
        #endregion // private static void OnRegister(object o)

        #region private void BT_Register_Click(object sender, EventArgs e)
        /// <summary>
        /// WriteRegInfo and ChangeAppTitle run after Reg, so the tab text and the title are read
        /// again once registration has run.
        /// </summary>
        private void BT_Register_Click(object sender, EventArgs e)
        {
            m_KsViewLoader.Reg();
            WriteRegInfo();
            ChangeAppTitle();
        }
        #endregion

        #region private void BT_LizenzPath_Click(object sender, EventArgs e)
        /// <summary>
        /// Opens the license file only when HKEY_CLASSES_ROOT has a default value under its
        /// extension; otherwise the RS_PdfViewer message is shown instead.
        /// </summary>
        private void BT_LizenzPath_Click(object sender, EventArgs e)
        {
            // Extension keeps the dot, e.g. ".pdf" for "license.pdf", which matches the key names
            // under ClassesRoot.
            FileInfo fiFile = new FileInfo(PVSOL.Configuration.ConfigInfo.LizenzPath);
            var extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(fiFile.Extension);
            bool bNoAssoc = (extensionKey == null || extensionKey.GetValue(string.Empty) == null);
            if (!bNoAssoc) //if the extension doesn't have value when we use GetValue method (which will return a null value), the extension doesn't exist. 
            {
                Process.Start(PVSOL.Configuration.ConfigInfo.LizenzPath);
            }
            else
            {
                MessageBox.Show(Resources.RS_PdfViewer);
            }
        }
        #endregion

        #region private void CreateProgramList()

        /// <summary>
        /// Builds three columns (file, version, changed date): first the running program, then the
        /// database, then the files found on disk.
        /// </summary>
        private void CreateProgramList()
        {
            lvProgramInfo.View = View.Details;
            lvProgramInfo.Columns.Add(Resources.RS_Datei, 100, HorizontalAlignment.Left);
            lvProgramInfo.Columns.Add(Resources.RS_Version, 50, HorizontalAlignment.Left);
            lvProgramInfo.Columns.Add(Resources.RS_Geaendert, 50, HorizontalAlignment.Left);

            ListViewItem item;

            FileVersionInfo fiExe = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            FileInfo fileInfo = new FileInfo(Application.ExecutablePath);

            // The first row shows FileFunctions.ExeName, not the name taken from ExecutablePath,
            // while version and date come from the running executable.
            item = new ListViewItem { Text = FileFunctions.ExeName };
            item.SubItems.Add(fiExe.FileVersion);
            item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", fileInfo.LastWriteTime));
            lvProgramInfo.Items.Add(item);

            item = new ListViewItem { Text = Resources.RS_Datenbank };

            // The database row takes its version string and date from the database itself, not
            // from any file.
            var pVDB = new PVDBViewLoader();
            DbVersionViewModel dbInfo = pVDB.GetDatabaseVerionInfo();
            item.SubItems.Add(dbInfo.VersionString);
            item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", dbInfo.UpdatedAt));

            lvProgramInfo.Items.Add(item);

            string[] dlls = Directory.GetFiles(PVSOL.Configuration.ConfigInfo.StartUpDir, "*.exe");
            // The filter is on the whole path, so a start-up folder whose path contains "QuareTix"
            // lists every EXE in it, including the running one a second time.
            IEnumerable<string> allFiles = dlls.Where((b) => b.Contains("QuareTix"))
                                               .Select((b) => { return b; } );

            // Only the Paket subfolder adds DLLs, and all of them regardless of name; the start-up
            // folder adds only EXEs whose full path contains "QuareTix". A missing Paket folder
            // throws here.
            allFiles = allFiles.Concat(Directory.GetFiles(PVSOL.Configuration.ConfigInfo.StartUpDir + @"\Paket", "*.dll"));

            // Each path becomes one row with its file name, file version and last write time in
            // dd.MM.yyyy form.
            foreach (string dll in allFiles)
            {
                item = new ListViewItem();

                FileVersionInfo assemblyFileInfo = FileVersionInfo.GetVersionInfo(dll);
                fileInfo = new FileInfo(dll);

                item.Text = fileInfo.Name;

                item.SubItems.Add(assemblyFileInfo.FileVersion);
                item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", fileInfo.LastWriteTime));

                lvProgramInfo.Items.Add(item);
            }

            // Sizing to content after all rows are added replaces the starting widths of 100, 50
            // and 50.
            lvProgramInfo.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
        #endregion



        #region BT_Internet_Click
        /// <summary>
        /// Wired to the company logo, so a click on it opens the internet address of CompanyInfo1.
        /// </summary>
        private void BT_Internet_Click(object sender, EventArgs e)
        {
            FileFunctions.StartInternet(ProgramInfo.CompanyInfo1.Internet);
        }
        #endregion // BT_Internet_Click

        #region rt_used_web_host_Info1_LinkClicked
        /// <summary>
        /// Used by both company text boxes, so a link in either one opens with its own link text.
        /// </summary>
        private void rt_used_web_host_Info1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            FileFunctions.StartInternet(e.LinkText);
        }
        #endregion // rt_used_web_host_Info1_LinkClicked

        #region private void ChangeAppTitle()
        /// <summary>
        /// Runs from Init and again after registration.
        /// </summary>
        private void ChangeAppTitle()
        {
            lb_AppTitle.Text = ProgramInfo.ProgrammNameVersionRelease;
        }
        #endregion

        #region private void WriteRegInfo()
        /// <summary>
        /// The box is cleared first and each entry is prefixed with a newline, so the text starts
        /// with an empty line; an empty list leaves the box empty.
        /// </summary>
        private void WriteRegInfo()
        {
            tbRegInfo.Text = String.Empty;
            List<string> RegInfo = m_KsViewLoader.GetRegInfo();
            foreach (string s in RegInfo)
                tbRegInfo.AppendText(Environment.NewLine + s);

        }
        #endregion

        #region private void Init()
        private void Init()
        {
            Icon = ProgramInfo.ApplicationIcon;

            ChangeAppTitle();
            lb_AppCopyright.Text = String.Format(Resources.RS_Copyright, DateTime.Today.Year);
            pb_AppIcon.Image = Icon.ToBitmap();
            Fill_RTBundLink();

            if (File.Exists(PVSOL.Configuration.ConfigInfo.ImageCompanyPath))
            {
                pb_ProtektHaus.Image = new Bitmap(PVSOL.Configuration.ConfigInfo.ImageCompanyPath);
            }

            CreateProgramList();
            WriteRegInfo();
        }
        #endregion

        #region private void Fill_RTBundLink()
        /// <summary>
        /// With no CompanyInfo2 the first box keeps its span of 3; otherwise it shrinks to 2
        /// columns, a second box takes column 3 of row 3, and the form grows 100 pixels wider.
        /// </summary>
        private void Fill_RTBundLink()
        {
			AddFormatedCompanyInfo1(ProgramInfo.CompanyInfo1, this.rt_used_web_host_Info1);

            if (ProgramInfo.CompanyInfo2 == null) return;

            tlpAboutPage.SetColumnSpan(this.rt_used_web_host_Info1, 2);

			// The new box is wired to the same link handler as the designer box and styled by
			// GuiConfig before it is filled.
			var richTextBox = new RichTextBox{Dock = DockStyle.Fill};
			richTextBox.LinkClicked += rt_used_web_host_Info1_LinkClicked;
			GuiConfig.Instance.ConfigureControl(richTextBox);

			// The cell is set before Controls.Add, so the panel puts the box at column 3, row 3
			// when it is added.
			tlpAboutPage.SetCellPosition(richTextBox, new TableLayoutPanelCellPosition(3, 3));
            tlpAboutPage.SetColumnSpan(richTextBox, 1);
			
			AddFormatedCompanyInfo1(ProgramInfo.CompanyInfo2, richTextBox);
            tlpAboutPage.Controls.Add(richTextBox);

            Width += 100;
        }

	    /// <summary>
	    /// Fills the box with nine lines: company, three address lines, a blank line, then labelled
	    /// phone, fax, e-mail and internet.
	    /// </summary>
	    private void AddFormatedCompanyInfo1(ProgramInfo.CompanyInfo companyInfo1, TextBoxBase textBox)
	    {
		    // Company text breaks lines at "&#13;&#10;", the address and internet fields at
		    // "[Zeilenumbruch]". Phone, fax and e-mail are used as they are. Any null field throws
		    // here.
		    string[] lines =
			    {
					companyInfo1.Company.Replace("&#13;&#10;", Environment.NewLine), 
				    companyInfo1.Address1.Replace(@"[Zeilenumbruch]", Environment.NewLine),
				    companyInfo1.Address2.Replace(@"[Zeilenumbruch]", Environment.NewLine),
				    companyInfo1.Address3.Replace(@"[Zeilenumbruch]", Environment.NewLine),
				    String.Empty,
				    String.Format("{0}: {1}", Resources.RS_Tel, companyInfo1.Phone),
				    String.Format("{0}: {1}", Resources.RS_Fax, companyInfo1.Fax),
				    String.Format("{0}: {1}", Resources.RS_EMail, companyInfo1.Email),
				    String.Format("{0}: {1}", Resources.RS_Internet, companyInfo1.Internet.Replace(@"[Zeilenumbruch]", Environment.NewLine))
			    };
			// Setting Lines replaces the whole text; e.g. Address1 "A[Zeilenumbruch]B" shows as
			// two lines, A and B.
			textBox.Lines = lines;
	    }
	    #endregion // private void Fill_RTBundLink()

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// components is released only when disposing is true and it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // protected override void Dispose(bool disposing)

    }

  }
