namespace QuareTix.Report
{
    using QuareTix.Common;
    using QuareTix.Properties;
    using global::combit.ListLabel16;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FormProjectReport : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmi_File;
        private ToolStripMenuItem tsmi_FileSaveAs;
        private ToolStripMenuItem tsmi_SaveAsRTF;
        private ToolStripMenuItem tsmi_Print;
        private ToolStripMenuItem tsmi_CurrentPage;
        private ToolStripMenuItem tsmi_AllPages;
        private ToolStripMenuItem tsmi_FileExit;
        private ToolStripMenuItem tsmi_View;
        private ToolStripMenuItem tsmi_GotoFirst;
        private ToolStripMenuItem tsmi_GotoPrev;
        private ToolStripMenuItem tsmi_GotoNext;
        private ToolStripMenuItem tsmi_GotoLast;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmi_ViewZoomIn;
        private ToolStripMenuItem tsmi_ViewZoomOut;
        private ToolStripMenuItem tsmi_ViewZoomPage;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmi_ViewFullscreen;
        private ToolStripMenuItem tsmi_Help;
        private ToolStripMenuItem tsmi_HelpAbout;
        private ListLabelPreviewControl llpv_Preview;
        private readonly PrintModule _printer;
        private IContainer components = null;
        private string filename;
        private string helpfile;
        private string helpkeyword;
        private string lng;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormProjectReport(bool demomodus, PrintModule aprinter)
        {
            this.components = null;
            this.InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            base.FormBorderStyle = FormBorderStyle.Sizable;
            this.ConfigureToolbar(demomodus);
            this._printer = aprinter;
            this.llpv_Preview.SaveAsFileName = Path.Combine(this._printer.Dir, this._printer.Projektname);
            this.llpv_Preview.SetZoom((LlZoomMode)1, 150.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeInstance()
        {
            this.llpv_Preview.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrintCurrentPageClick(object sender, EventArgs e)
        {
            this.llpv_Preview.PrintCurrentPage(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRtfFileOk(object sender, CancelEventArgs e)
        {
            SaveFileDialog dialog = sender as SaveFileDialog;
            try
            {
                FileStream stream = File.OpenWrite(dialog.FileName);
                stream.Close();
                e.Cancel = false;
            }
            catch
            {
                MessageBox.Show(Resources.RS_RTFSchließen);
                e.Cancel = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGotoFirstClick(object sender, EventArgs e)
        {
            this.llpv_Preview.GotoFirst();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            Control parent = new Control();
            Help.ShowHelp(parent, this.HelpFile, HelpNavigator.TopicId, this.HelpKeyWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpAboutClick(object sender, EventArgs e)
        {
            Control parent = new Control();
            Help.ShowHelp(parent, this.HelpFile, HelpNavigator.TopicId, this.HelpKeyWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGotoLastClick(object sender, EventArgs e)
        {
            this.llpv_Preview.GotoLast();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPageChanged(object sender, ListLabelPreviewControl.PageChangedEventArgs e)
        {
            bool isFirstPage = e.NewIndex == 0;
            bool isLastPage = e.NewIndex == (this.llpv_Preview.PageCount - 1);
            this.tsmi_GotoFirst.Enabled = !isFirstPage;
            this.tsmi_GotoPrev.Enabled = !isFirstPage;
            this.tsmi_GotoNext.Enabled = !isLastPage;
            this.tsmi_GotoLast.Enabled = !isLastPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrintAllPagesClick(object sender, EventArgs e)
        {
            this.llpv_Preview.PrintAllPages(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGotoNextClick(object sender, EventArgs e)
        {
            this.llpv_Preview.GotoNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnZoomPageClick(object sender, EventArgs e)
        {
            this.llpv_Preview.ZoomReset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureToolbar(bool demomodus)
        {
            this.llpv_Preview.ToolbarButtons.Exit = LlButtonState.Default;
            this.llpv_Preview.ToolbarButtons.PrintToFax = LlButtonState.Default;
            this.llpv_Preview.ToolbarButtons.GotoFirst = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.GotoLast = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.GotoNext = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.GotoPrev = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.ZoomCombo = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.ZoomReset = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.ZoomRevert = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.ZoomTimes2 = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.PageRange = LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.SlideshowMode = LlButtonState.Hidden;
            LlButtonState state1 = demomodus ? LlButtonState.Disabled : LlButtonState.Hidden;
            this.llpv_Preview.ToolbarButtons.SaveAs = state1;
            this.llpv_Preview.ToolbarButtons.PrintAllPages = state1;
            this.llpv_Preview.ToolbarButtons.PrintCurrentPage = state1;
            this.llpv_Preview.ToolbarButtons.PrintToFax = state1;
            this.llpv_Preview.ToolbarButtons.SendTo = state1;
            this.tsmi_SaveAsRTF.Enabled = !demomodus;
            this.tsmi_FileSaveAs.Enabled = !demomodus;
            this.tsmi_CurrentPage.Enabled = !demomodus;
            this.tsmi_AllPages.Enabled = !demomodus;
            this.tsmi_Print.Enabled = !demomodus;
            this.tsmi_GotoFirst.Enabled = false;
            this.tsmi_GotoPrev.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveAsRtfClick(object sender, EventArgs e)
        {
            string filename;
            if (string.IsNullOrEmpty(this._printer.RtfFilename))
            {
                this._printer.RtfFilename = this._printer.Projektname + Resources.RS_RTFDateiendung;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = this._printer.Dir;
            dialog.Filter = Resources.RS_RTFSpeicherTypen;
            dialog.FilterIndex = 1;
            dialog.FileOk += new CancelEventHandler(this.OnRtfFileOk);
            dialog.FileName = this._printer.RtfFilename;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            filename = dialog.FileName;
            this._printer.RtfFilename = Path.GetFileName(filename);
            this._printer.Dir = Path.GetDirectoryName(filename);
            if (!this._printer.Print(true))
            {
                MessageBox.Show(Resources.RS_DiePraesentationKannNichtErzeugtWerden);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveAsClick(object sender, EventArgs e)
        {
            this.llpv_Preview.SaveAs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExitClick(object sender, EventArgs e)
        {
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnZoomInClick(object sender, EventArgs e)
        {
            this.llpv_Preview.ZoomTimes2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnZoomOutClick(object sender, EventArgs e)
        {
            this.llpv_Preview.ZoomRevert();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFullscreenClick(object sender, EventArgs e)
        {
            this.llpv_Preview.SlideshowMode = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGotoPrevClick(object sender, EventArgs e)
        {
            this.llpv_Preview.GotoPrevious();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager1 = new ComponentResourceManager(typeof(FormProjectReport));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.menuStrip1 = new MenuStrip();
            this.tsmi_File = new ToolStripMenuItem();
            this.tsmi_FileSaveAs = new ToolStripMenuItem();
            this.tsmi_SaveAsRTF = new ToolStripMenuItem();
            this.tsmi_Print = new ToolStripMenuItem();
            this.tsmi_CurrentPage = new ToolStripMenuItem();
            this.tsmi_AllPages = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmi_FileExit = new ToolStripMenuItem();
            this.tsmi_View = new ToolStripMenuItem();
            this.tsmi_GotoFirst = new ToolStripMenuItem();
            this.tsmi_GotoPrev = new ToolStripMenuItem();
            this.tsmi_GotoNext = new ToolStripMenuItem();
            this.tsmi_GotoLast = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsmi_ViewZoomIn = new ToolStripMenuItem();
            this.tsmi_ViewZoomOut = new ToolStripMenuItem();
            this.tsmi_ViewZoomPage = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsmi_ViewFullscreen = new ToolStripMenuItem();
            this.tsmi_Help = new ToolStripMenuItem();
            this.tsmi_HelpAbout = new ToolStripMenuItem();
            this.llpv_Preview = new ListLabelPreviewControl(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            manager1.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.menuStrip1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.llpv_Preview, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            manager1.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.tsmi_File, this.tsmi_View, this.tsmi_Help });
            this.menuStrip1.Name = "menuStrip1";
            this.tsmi_File.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_FileSaveAs, this.tsmi_SaveAsRTF, this.tsmi_Print, this.toolStripSeparator1, this.tsmi_FileExit });
            this.tsmi_File.Name = "tsmi_File";
            manager1.ApplyResources(this.tsmi_File, "tsmi_File");
            this.tsmi_File.Text = Resources.RS_Datei;
            this.tsmi_FileSaveAs.Name = "tsmi_FileSaveAs";
            manager1.ApplyResources(this.tsmi_FileSaveAs, "tsmi_FileSaveAs");
            this.tsmi_FileSaveAs.Text = Resources.RS_SpeichernUnter;
            this.tsmi_FileSaveAs.Click += new EventHandler(this.OnSaveAsClick);
            this.tsmi_SaveAsRTF.Name = "tsmi_SaveAsRTF";
            manager1.ApplyResources(this.tsmi_SaveAsRTF, "tsmi_SaveAsRTF");
            this.tsmi_SaveAsRTF.Text = Resources.RS_SpeichernAlsRTF;
            this.tsmi_SaveAsRTF.Click += new EventHandler(this.OnSaveAsRtfClick);
            this.tsmi_Print.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_CurrentPage, this.tsmi_AllPages });
            this.tsmi_Print.Name = "tsmi_Print";
            manager1.ApplyResources(this.tsmi_Print, "tsmi_Print");
            this.tsmi_Print.Text = Resources.RS_Drucken;
            this.tsmi_CurrentPage.Name = "tsmi_CurrentPage";
            manager1.ApplyResources(this.tsmi_CurrentPage, "tsmi_CurrentPage");
            this.tsmi_CurrentPage.Text = Resources.RS_AktuelleSeite;
            this.tsmi_CurrentPage.Click += new EventHandler(this.OnPrintCurrentPageClick);
            this.tsmi_AllPages.Name = "tsmi_AllPages";
            manager1.ApplyResources(this.tsmi_AllPages, "tsmi_AllPages");
            this.tsmi_AllPages.Text = Resources.RS_MehrereSeiten;
            this.tsmi_AllPages.Click += new EventHandler(this.OnPrintAllPagesClick);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            manager1.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.tsmi_FileExit.Name = "tsmi_FileExit";
            manager1.ApplyResources(this.tsmi_FileExit, "tsmi_FileExit");
            this.tsmi_FileExit.Text = Resources.RS_Beenden;
            this.tsmi_FileExit.Click += new EventHandler(this.OnExitClick);
            this.tsmi_View.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_GotoFirst, this.tsmi_GotoPrev, this.tsmi_GotoNext, this.tsmi_GotoLast, this.toolStripSeparator2, this.tsmi_ViewZoomIn, this.tsmi_ViewZoomOut, this.tsmi_ViewZoomPage, this.toolStripSeparator3, this.tsmi_ViewFullscreen });
            this.tsmi_View.Name = "tsmi_View";
            manager1.ApplyResources(this.tsmi_View, "tsmi_View");
            this.tsmi_View.Text = Resources.RS_Ansicht;
            this.tsmi_GotoFirst.Name = "tsmi_GotoFirst";
            manager1.ApplyResources(this.tsmi_GotoFirst, "tsmi_GotoFirst");
            this.tsmi_GotoFirst.Text = Resources.RS_ErsteSeite;
            this.tsmi_GotoFirst.Click += new EventHandler(this.OnGotoFirstClick);
            this.tsmi_GotoPrev.Name = "tsmi_GotoPrev";
            manager1.ApplyResources(this.tsmi_GotoPrev, "tsmi_GotoPrev");
            this.tsmi_GotoPrev.Text = Resources.RS_VorherigeSeite;
            this.tsmi_GotoPrev.Click += new EventHandler(this.OnGotoPrevClick);
            this.tsmi_GotoNext.Name = "tsmi_GotoNext";
            manager1.ApplyResources(this.tsmi_GotoNext, "tsmi_GotoNext");
            this.tsmi_GotoNext.Text = Resources.RS_NaechsteSeite;
            this.tsmi_GotoNext.Click += new EventHandler(this.OnGotoNextClick);
            this.tsmi_GotoLast.Name = "tsmi_GotoLast";
            manager1.ApplyResources(this.tsmi_GotoLast, "tsmi_GotoLast");
            this.tsmi_GotoLast.Text = Resources.RS_LetzteSeite;
            this.tsmi_GotoLast.Click += new EventHandler(this.OnGotoLastClick);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            manager1.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.tsmi_ViewZoomIn.Name = "tsmi_ViewZoomIn";
            manager1.ApplyResources(this.tsmi_ViewZoomIn, "tsmi_ViewZoomIn");
            this.tsmi_ViewZoomIn.Text = Resources.RS_Vergroeszern;
            this.tsmi_ViewZoomIn.Click += new EventHandler(this.OnZoomInClick);
            this.tsmi_ViewZoomOut.Name = "tsmi_ViewZoomOut";
            manager1.ApplyResources(this.tsmi_ViewZoomOut, "tsmi_ViewZoomOut");
            this.tsmi_ViewZoomOut.Text = Resources.RS_Verkleinern;
            this.tsmi_ViewZoomOut.Click += new EventHandler(this.OnZoomOutClick);
            this.tsmi_ViewZoomPage.Name = "tsmi_ViewZoomPage";
            manager1.ApplyResources(this.tsmi_ViewZoomPage, "tsmi_ViewZoomPage");
            this.tsmi_ViewZoomPage.Text = Resources.RS_GanzeSeite;
            this.tsmi_ViewZoomPage.Click += new EventHandler(this.OnZoomPageClick);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            manager1.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.tsmi_ViewFullscreen.Name = "tsmi_ViewFullscreen";
            manager1.ApplyResources(this.tsmi_ViewFullscreen, "tsmi_ViewFullscreen");
            this.tsmi_ViewFullscreen.Text = Resources.RS_Vollbildmodus;
            this.tsmi_ViewFullscreen.Click += new EventHandler(this.OnFullscreenClick);
            this.tsmi_Help.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_HelpAbout });
            this.tsmi_Help.Name = "tsmi_Help";
            manager1.ApplyResources(this.tsmi_Help, "tsmi_Help");
            this.tsmi_Help.Text = Resources.RS_Hilfe;
            this.tsmi_HelpAbout.Name = "tsmi_HelpAbout";
            manager1.ApplyResources(this.tsmi_HelpAbout, "tsmi_HelpAbout");
            this.tsmi_HelpAbout.Text = Resources.RS_Hilfe;
            this.tsmi_HelpAbout.Click += new EventHandler(this.OnHelpAboutClick);
            this.llpv_Preview.BackColor = SystemColors.Control;
            this.llpv_Preview.CloseMode = LlPreviewControlCloseMode.DontClose;
            this.llpv_Preview.CurrentPage = 0;
            manager1.ApplyResources(this.llpv_Preview, "llpv_Preview");
            this.llpv_Preview.ForceReadOnly = false;
            this.llpv_Preview.Name = "llpv_Preview";
            this.llpv_Preview.SlideshowMode = false;
            this.llpv_Preview.ToolbarButtons.Exit = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.GotoFirst = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.GotoLast = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.GotoNext = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.GotoPrev = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.NextFile = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.PageRange = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.PreviousFile = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.PrintAllPages = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.PrintCurrentPage = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.PrintToFax = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SaveAs = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SearchNext = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SearchOptions = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SearchStart = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SearchText = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SendTo = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.SlideshowMode = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.ZoomCombo = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.ZoomReset = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.ZoomRevert = LlButtonState.Enabled;
            this.llpv_Preview.ToolbarButtons.ZoomTimes2 = LlButtonState.Enabled;
            this.llpv_Preview.PageChanged += new ListLabelPreviewControl.PageChangedHandler(this.OnPageChanged);
            manager1.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.HighlightText;
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "FormProjectReport";
            base.WindowState = FormWindowState.Maximized;
            base.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
        }

        public string Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.filename = value;
                this.llpv_Preview.FileName = this.filename;
            }
        }

        public string HelpFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.helpfile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.helpfile = value;
            }
        }

        public string HelpKeyWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.helpkeyword;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.helpkeyword = value;
            }
        }

        public string Language
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lng;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lng = value;
                if (this.lng != "D")
                {
                    this.llpv_Preview.Language = LlLanguage.English;
                }
            }
        }
    }
}
