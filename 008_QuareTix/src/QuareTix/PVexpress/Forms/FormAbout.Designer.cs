namespace QuareTix.PVexpress.Forms
{
    partial class FormAbout
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabPageAbout = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpAboutPage = new System.Windows.Forms.TableLayoutPanel();
            this.pb_AppIcon = new System.Windows.Forms.PictureBox();
            this.lb_AppCopyright = new System.Windows.Forms.Label();
            this.lb_AppTitle = new System.Windows.Forms.Label();
            this.rt_used_web_host_Info1 = new System.Windows.Forms.RichTextBox();
            this.pnlLicense = new System.Windows.Forms.Panel();
            this.BT_LizenzPath = new System.Windows.Forms.Button();
            this.pb_ProtektHaus = new System.Windows.Forms.PictureBox();
            this.tabPageProgramInfo = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpProgramInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lvProgramInfo = new System.Windows.Forms.ListView();
            this.tabPageRegistration = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpRegistration = new System.Windows.Forms.TableLayoutPanel();
            this.BT_Register = new System.Windows.Forms.Button();
            this.tbRegInfo = new System.Windows.Forms.RichTextBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabPageAbout.SuspendLayout();
            this.tlpAboutPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_AppIcon)).BeginInit();
            this.pnlLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ProtektHaus)).BeginInit();
            this.tabPageProgramInfo.SuspendLayout();
            this.tlpProgramInfo.SuspendLayout();
            this.tabPageRegistration.SuspendLayout();
            this.tlpRegistration.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.tlpAboutPage);
            resources.ApplyResources(this.tabPageAbout, "tabPageAbout");
            this.tabPageAbout.Name = "tabPageAbout";
            // 
            // tlpAboutPage
            // 
            resources.ApplyResources(this.tlpAboutPage, "tlpAboutPage");
            this.tlpAboutPage.Controls.Add(this.pb_AppIcon, 1, 1);
            this.tlpAboutPage.Controls.Add(this.lb_AppCopyright, 1, 7);
            this.tlpAboutPage.Controls.Add(this.lb_AppTitle, 2, 1);
            this.tlpAboutPage.Controls.Add(this.rt_used_web_host_Info1, 1, 3);
            this.tlpAboutPage.Controls.Add(this.pnlLicense, 1, 5);
            this.tlpAboutPage.Name = "tlpAboutPage";
            // 
            // pb_AppIcon
            // 
            resources.ApplyResources(this.pb_AppIcon, "pb_AppIcon");
            this.pb_AppIcon.Name = "pb_AppIcon";
            this.pb_AppIcon.TabStop = false;
            // 
            // lb_AppCopyright
            // 
            resources.ApplyResources(this.lb_AppCopyright, "lb_AppCopyright");
            this.tlpAboutPage.SetColumnSpan(this.lb_AppCopyright, 3);
            this.lb_AppCopyright.Name = "lb_AppCopyright";
            // 
            // lb_AppTitle
            // 
            resources.ApplyResources(this.lb_AppTitle, "lb_AppTitle");
            this.tlpAboutPage.SetColumnSpan(this.lb_AppTitle, 2);
            this.lb_AppTitle.Name = "lb_AppTitle";
            // 
            // rt_used_web_host_Info1
            // 
            this.rt_used_web_host_Info1.BackColor = System.Drawing.Color.White;
            this.rt_used_web_host_Info1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpAboutPage.SetColumnSpan(this.rt_used_web_host_Info1, 3);
            resources.ApplyResources(this.rt_used_web_host_Info1, "rt_used_web_host_Info1");
            this.rt_used_web_host_Info1.Name = "rt_used_web_host_Info1";
            this.rt_used_web_host_Info1.ReadOnly = true;
            this.rt_used_web_host_Info1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rt_used_web_host_Info1_LinkClicked);
            // 
            // pnlLicense
            // 
            this.tlpAboutPage.SetColumnSpan(this.pnlLicense, 3);
            this.pnlLicense.Controls.Add(this.BT_LizenzPath);
            this.pnlLicense.Controls.Add(this.pb_ProtektHaus);
            resources.ApplyResources(this.pnlLicense, "pnlLicense");
            this.pnlLicense.Name = "pnlLicense";
            // 
            // BT_LizenzPath
            // 
            resources.ApplyResources(this.BT_LizenzPath, "BT_LizenzPath");
            this.BT_LizenzPath.Name = "BT_LizenzPath";
            this.BT_LizenzPath.UseVisualStyleBackColor = true;
            this.BT_LizenzPath.Click += new System.EventHandler(this.BT_LizenzPath_Click);
            // 
            // pb_ProtektHaus
            // 
            this.pb_ProtektHaus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_ProtektHaus.Image = Images.logo_gardazo_software_300dpi_54mm_breit;
            resources.ApplyResources(this.pb_ProtektHaus, "pb_ProtektHaus");
            this.pb_ProtektHaus.Name = "pb_ProtektHaus";
            this.pb_ProtektHaus.TabStop = false;
            this.pb_ProtektHaus.Click += new System.EventHandler(this.BT_Internet_Click);
            // 
            // tabPageProgramInfo
            // 
            this.tabPageProgramInfo.Controls.Add(this.tlpProgramInfo);
            resources.ApplyResources(this.tabPageProgramInfo, "tabPageProgramInfo");
            this.tabPageProgramInfo.Name = "tabPageProgramInfo";
            // 
            // tlpProgramInfo
            // 
            resources.ApplyResources(this.tlpProgramInfo, "tlpProgramInfo");
            this.tlpProgramInfo.Controls.Add(this.lvProgramInfo, 1, 1);
            this.tlpProgramInfo.Name = "tlpProgramInfo";
            // 
            // lvProgramInfo
            // 
            resources.ApplyResources(this.lvProgramInfo, "lvProgramInfo");
            this.lvProgramInfo.Name = "lvProgramInfo";
            this.tlpProgramInfo.SetRowSpan(this.lvProgramInfo, 2);
            this.lvProgramInfo.UseCompatibleStateImageBehavior = false;
            // 
            // tabPageRegistration
            // 
            this.tabPageRegistration.Controls.Add(this.tlpRegistration);
            resources.ApplyResources(this.tabPageRegistration, "tabPageRegistration");
            this.tabPageRegistration.Name = "tabPageRegistration";
            // 
            // tlpRegistration
            // 
            resources.ApplyResources(this.tlpRegistration, "tlpRegistration");
            this.tlpRegistration.Controls.Add(this.BT_Register, 1, 2);
            this.tlpRegistration.Controls.Add(this.tbRegInfo, 1, 1);
            this.tlpRegistration.Name = "tlpRegistration";
            // 
            // BT_Register
            // 
            resources.ApplyResources(this.BT_Register, "BT_Register");
            this.BT_Register.Name = "BT_Register";
            this.BT_Register.UseVisualStyleBackColor = true;
            this.BT_Register.Click += new System.EventHandler(this.BT_Register_Click);
            // 
            // tbRegInfo
            // 
            resources.ApplyResources(this.tbRegInfo, "tbRegInfo");
            this.tbRegInfo.BackColor = System.Drawing.Color.White;
            this.tbRegInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRegInfo.Name = "tbRegInfo";
            this.tbRegInfo.ReadOnly = true;
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.tabControl, 0, 0);
            this.tlpMain.Controls.Add(this.pnlButtons, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSharedControlsPage);
            this.tabControl.Controls.Add(this.tabPageAbout);
            this.tabControl.Controls.Add(this.tabPageProgramInfo);
            this.tabControl.Controls.Add(this.tabPageRegistration);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.tabSharedControlsPage;
            this.tabControl.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            ultraTab1.TabPage = this.tabPageAbout;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.tabPageProgramInfo;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.tabPageRegistration;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // tabSharedControlsPage
            // 
            resources.ApplyResources(this.tabSharedControlsPage, "tabSharedControlsPage");
            this.tabSharedControlsPage.Name = "tabSharedControlsPage";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormAbout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabPageAbout.ResumeLayout(false);
            this.tlpAboutPage.ResumeLayout(false);
            this.tlpAboutPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_AppIcon)).EndInit();
            this.pnlLicense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_ProtektHaus)).EndInit();
            this.tabPageProgramInfo.ResumeLayout(false);
            this.tlpProgramInfo.ResumeLayout(false);
            this.tabPageRegistration.ResumeLayout(false);
            this.tlpRegistration.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ListView lvProgramInfo;
        private System.Windows.Forms.TableLayoutPanel tlpAboutPage;
        private System.Windows.Forms.PictureBox pb_AppIcon;
        private System.Windows.Forms.Label lb_AppTitle;
        private System.Windows.Forms.Label lb_AppCopyright;
        private System.Windows.Forms.Button BT_LizenzPath;
        private System.Windows.Forms.RichTextBox rt_used_web_host_Info1;
        private System.Windows.Forms.PictureBox pb_ProtektHaus;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button BT_Register;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAbout;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageProgramInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageRegistration;
        private System.Windows.Forms.TableLayoutPanel tlpProgramInfo;
        private System.Windows.Forms.TableLayoutPanel tlpRegistration;
        private System.Windows.Forms.RichTextBox tbRegInfo;
        private System.Windows.Forms.Panel pnlLicense;
    }
}
