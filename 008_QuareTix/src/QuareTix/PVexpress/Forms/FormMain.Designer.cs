namespace QuareTix.PVexpress.Forms
{
	using System.Drawing;
	using System.Windows.Forms;

	partial class FormMain
	{
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource;
		private ToolStripMenuItem menuItemOrder;
		private ToolStripMenuItem menuItemExit;
		private ToolStripMenuItem menuItemOnlineShop;
		private ToolStripMenuItem menuItemOrderForm;
		private ToolStripMenuItem menuItemImportDatabase;
		private ToolStripMenuItem menuItemDatabase;
		private ToolStripMenuItem menuItemFile;
		private ToolStripMenuItem menuItemExportDatabase;
		private ToolStripMenuItem menuItemUserData;
		private ToolStripMenuItem menuItemHelp;
		private ToolStripMenuItem menuItemImport;
		private ToolStripMenuItem menuItemAbout;
		private ToolStripMenuItem menuItemManual;
		private TableLayoutPanel tableLayoutPanelMain;
		private MenuStrip menuStripMain;
		private ToolStripMenuItem menuItemNewFromTemplate;
		private ToolStripMenuItem menuItemNewProject;
		private ToolStripMenuItem menuItemNew;
		private ToolStripMenuItem menuItemOpen;
		private ToolStripMenuItem menuItemSettings;
		private Panel panelContent;
		private Panel panelPage;
		public Panel Pa_Projektstatus;
		public Panel PnNavigation;
		public Panel PnStatusBar;
		private ToolStripMenuItem menuItemOpenProject;
		private ToolStripMenuItem menuItemSaveProject;
		private ToolStripMenuItem menuItemSaveAs;
		private ToolStripMenuItem menuItemPvModules;
		private ToolStripMenuItem menuItemRegister;
		private ToolStripMenuItem menuItemSave;
		private Splitter splitterProjectStatus;
		private Splitter splitterStatusBar;
		private ToolStripMenuItem menuItemLanguage;
		private ToolStripMenuItem menuItemCheckForUpdate;
		private ToolStripMenuItem menuItemContextHelp;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem menuItemRegionConfig;
		private ToolStripMenuItem menuItemProgramConfig;
		private ToolStripMenuItem menuItemCompanyWebsite;
		private ToolStripMenuItem menuItemOpenTemplate;
		private ToolStripMenuItem menuItemSaveTemplate;
		private ToolStripMenuItem menuItemInverters;
		private ToolStripMenuItem menuItemBatteryInverters;
		private ToolStripMenuItem menuItemBatteries;
		private ToolStripMenuItem menuItemLoadProfiles;
		private ToolStripMenuItem menuItemGenerators;
		private ToolStripMenuItem menuItemWebsite;
		private ToolStripMenuItem menuItemDemandTariffs;
		private ToolStripMenuItem menuItemProductionTariffs;
		private ToolStripMenuItem menuItemReset;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.tableLayoutPanelMain = new TableLayoutPanel();
			this.panelContent = new Panel();
			this.panelPage = new Panel();
			this.splitterStatusBar = new Splitter();
			this.PnStatusBar = new Panel();
			this.splitterProjectStatus = new Splitter();
			this.Pa_Projektstatus = new Panel();
			this.PnNavigation = new Panel();
			this.menuStripMain = new MenuStrip();
			this.menuItemFile = new ToolStripMenuItem();
			this.menuItemNew = new ToolStripMenuItem();
			this.menuItemNewProject = new ToolStripMenuItem();
			this.menuItemNewFromTemplate = new ToolStripMenuItem();
			this.menuItemOpen = new ToolStripMenuItem();
			this.menuItemOpenProject = new ToolStripMenuItem();
			this.menuItemOpenTemplate = new ToolStripMenuItem();
			this.menuItemImport = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.menuItemSave = new ToolStripMenuItem();
			this.menuItemSaveProject = new ToolStripMenuItem();
			this.menuItemSaveAs = new ToolStripMenuItem();
			this.menuItemSaveTemplate = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.menuItemExit = new ToolStripMenuItem();
			this.menuItemDatabase = new ToolStripMenuItem();
			this.menuItemBatteries = new ToolStripMenuItem();
			this.menuItemBatteryInverters = new ToolStripMenuItem();
			this.menuItemDemandTariffs = new ToolStripMenuItem();
			this.menuItemProductionTariffs = new ToolStripMenuItem();
			this.menuItemGenerators = new ToolStripMenuItem();
			this.menuItemLoadProfiles = new ToolStripMenuItem();
			this.menuItemPvModules = new ToolStripMenuItem();
			this.menuItemInverters = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.menuItemExportDatabase = new ToolStripMenuItem();
			this.menuItemImportDatabase = new ToolStripMenuItem();
			this.menuItemSettings = new ToolStripMenuItem();
			this.menuItemUserData = new ToolStripMenuItem();
			this.menuItemProgramConfig = new ToolStripMenuItem();
			this.menuItemRegionConfig = new ToolStripMenuItem();
			this.menuItemReset = new ToolStripMenuItem();
			this.menuItemLanguage = new ToolStripMenuItem();
			this.menuItemHelp = new ToolStripMenuItem();
			this.menuItemContextHelp = new ToolStripMenuItem();
			this.menuItemManual = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.menuItemCheckForUpdate = new ToolStripMenuItem();
			this.menuItemWebsite = new ToolStripMenuItem();
			this.menuItemOrder = new ToolStripMenuItem();
			this.menuItemOnlineShop = new ToolStripMenuItem();
			this.menuItemOrderForm = new ToolStripMenuItem();
			this.menuItemCompanyWebsite = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.menuItemRegister = new ToolStripMenuItem();
			this.menuItemAbout = new ToolStripMenuItem();
			this.bindingSource = new BindingSource(this.components);
			this.tableLayoutPanelMain.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			resources.ApplyResources(this.tableLayoutPanelMain, StringTable.StringTable.GetString2(53622));
			this.tableLayoutPanelMain.Controls.Add(this.panelContent, 0, 1);
			this.tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(53668);
			this.tableLayoutPanelMain.SetColumnSpan(this.panelContent, 2);
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.panelPage);
			this.panelContent.Controls.Add(this.splitterStatusBar);
			this.panelContent.Controls.Add(this.PnStatusBar);
			this.panelContent.Controls.Add(this.splitterProjectStatus);
			this.panelContent.Controls.Add(this.Pa_Projektstatus);
			resources.ApplyResources(this.panelContent, StringTable.StringTable.GetString2(53714));
			this.panelContent.Name = StringTable.StringTable.GetString2(53732);
			// 
			// panelPage
			// 
			resources.ApplyResources(this.panelPage, StringTable.StringTable.GetString2(53750));
			this.panelPage.Name = StringTable.StringTable.GetString2(53774);
			this.panelPage.TabStop = true;
			// 
			// splitterStatusBar
			// 
			resources.ApplyResources(this.splitterStatusBar, StringTable.StringTable.GetString2(53798));
			this.splitterStatusBar.Name = StringTable.StringTable.GetString2(53820);
			this.splitterStatusBar.TabStop = false;
			// 
			// PnStatusBar
			// 
			resources.ApplyResources(this.PnStatusBar, StringTable.StringTable.GetString2(53842));
			this.PnStatusBar.Name = StringTable.StringTable.GetString2(53868);
			// 
			// splitterProjectStatus
			// 
			resources.ApplyResources(this.splitterProjectStatus, StringTable.StringTable.GetString2(53894));
			this.splitterProjectStatus.Name = StringTable.StringTable.GetString2(53916);
			this.splitterProjectStatus.TabStop = false;
			// 
			// Pa_Projektstatus
			// 
			resources.ApplyResources(this.Pa_Projektstatus, StringTable.StringTable.GetString2(53938));
			this.Pa_Projektstatus.Name = StringTable.StringTable.GetString2(53974);
			// 
			// PnNavigation
			// 
			resources.ApplyResources(this.PnNavigation, StringTable.StringTable.GetString2(54010));
			this.PnNavigation.Name = StringTable.StringTable.GetString2(54038);
			// 
			// menuStripMain
			// 
			this.menuStripMain.BackColor = SystemColors.ActiveBorder;
			resources.ApplyResources(this.menuStripMain, StringTable.StringTable.GetString2(54066));
			this.menuStripMain.Items.AddRange(new ToolStripItem[] {
				this.menuItemFile,
				this.menuItemDatabase,
				this.menuItemSettings,
				this.menuItemLanguage,
				this.menuItemHelp});
			this.menuStripMain.Name = StringTable.StringTable.GetString2(54090);
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemNew,
				this.menuItemOpen,
				this.menuItemImport,
				this.toolStripSeparator1,
				this.menuItemSave,
				this.toolStripSeparator2,
				this.menuItemExit});
			resources.ApplyResources(this.menuItemFile, StringTable.StringTable.GetString2(54114));
			this.menuItemFile.Name = StringTable.StringTable.GetString2(54162);
			// 
			// menuItemNew
			// 
			this.menuItemNew.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemNewProject,
				this.menuItemNewFromTemplate});
			this.menuItemNew.Name = StringTable.StringTable.GetString2(54210);
			resources.ApplyResources(this.menuItemNew, StringTable.StringTable.GetString2(54254));
			// 
			// menuItemNewProject
			// 
			resources.ApplyResources(this.menuItemNewProject, StringTable.StringTable.GetString2(54298));
			this.menuItemNewProject.Name = StringTable.StringTable.GetString2(54360);
			this.menuItemNewProject.Click += new System.EventHandler(this.OnNewProjectClick);
			// 
			// menuItemNewFromTemplate
			// 
			this.menuItemNewFromTemplate.Name = StringTable.StringTable.GetString2(54422);
			resources.ApplyResources(this.menuItemNewFromTemplate, StringTable.StringTable.GetString2(54504));
			this.menuItemNewFromTemplate.Click += new System.EventHandler(this.OnNewFromTemplateClick);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemOpenProject,
				this.menuItemOpenTemplate});
			this.menuItemOpen.Name = StringTable.StringTable.GetString2(54586);
			resources.ApplyResources(this.menuItemOpen, StringTable.StringTable.GetString2(54636));
			// 
			// menuItemOpenProject
			// 
			this.menuItemOpenProject.Image = Images.projekt_oeffnen;
			this.menuItemOpenProject.Name = StringTable.StringTable.GetString2(54686);
			resources.ApplyResources(this.menuItemOpenProject, StringTable.StringTable.GetString2(54750));
			this.menuItemOpenProject.Click += new System.EventHandler(this.OnOpenProjectClick);
			// 
			// menuItemOpenTemplate
			// 
			this.menuItemOpenTemplate.Name = StringTable.StringTable.GetString2(54814);
			resources.ApplyResources(this.menuItemOpenTemplate, StringTable.StringTable.GetString2(54878));
			this.menuItemOpenTemplate.Click += new System.EventHandler(this.OnOpenTemplateClick);
			// 
			// menuItemImport
			// 
			this.menuItemImport.Name = StringTable.StringTable.GetString2(54942);
			resources.ApplyResources(this.menuItemImport, StringTable.StringTable.GetString2(55020));
			this.menuItemImport.Click += new System.EventHandler(this.OnImportFromPvsolClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = StringTable.StringTable.GetString2(55098);
			resources.ApplyResources(this.toolStripSeparator1, StringTable.StringTable.GetString2(55140));
			// 
			// menuItemSave
			// 
			this.menuItemSave.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemSaveProject,
				this.menuItemSaveAs,
				this.menuItemSaveTemplate});
			this.menuItemSave.Name = StringTable.StringTable.GetString2(55182);
			resources.ApplyResources(this.menuItemSave, StringTable.StringTable.GetString2(55238));
			// 
			// menuItemSaveProject
			// 
			resources.ApplyResources(this.menuItemSaveProject, StringTable.StringTable.GetString2(55294));
			this.menuItemSaveProject.Name = StringTable.StringTable.GetString2(55364);
			this.menuItemSaveProject.Click += new System.EventHandler(this.OnSaveClick);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Name = StringTable.StringTable.GetString2(55434);
			resources.ApplyResources(this.menuItemSaveAs, StringTable.StringTable.GetString2(55514));
			this.menuItemSaveAs.Click += new System.EventHandler(this.OnSaveAsClick);
			// 
			// menuItemSaveTemplate
			// 
			this.menuItemSaveTemplate.Name = StringTable.StringTable.GetString2(55594);
			resources.ApplyResources(this.menuItemSaveTemplate, StringTable.StringTable.GetString2(55664));
			this.menuItemSaveTemplate.Click += new System.EventHandler(this.OnSaveTemplateClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = StringTable.StringTable.GetString2(55734);
			resources.ApplyResources(this.toolStripSeparator2, StringTable.StringTable.GetString2(55776));
			// 
			// menuItemExit
			// 
			this.menuItemExit.Name = StringTable.StringTable.GetString2(55818);
			resources.ApplyResources(this.menuItemExit, StringTable.StringTable.GetString2(55870));
			this.menuItemExit.Click += new System.EventHandler(this.OnExitClick);
			// 
			// menuItemDatabase
			// 
			this.menuItemDatabase.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemBatteries,
				this.menuItemBatteryInverters,
				this.menuItemDemandTariffs,
				this.menuItemProductionTariffs,
				this.menuItemGenerators,
				this.menuItemLoadProfiles,
				this.menuItemPvModules,
				this.menuItemInverters,
				this.toolStripSeparator3,
				this.menuItemExportDatabase,
				this.menuItemImportDatabase});
			resources.ApplyResources(this.menuItemDatabase, StringTable.StringTable.GetString2(55922));
			this.menuItemDatabase.Name = StringTable.StringTable.GetString2(55984);
			// 
			// menuItemBatteries
			// 
			this.menuItemBatteries.Name = StringTable.StringTable.GetString2(56046);
			resources.ApplyResources(this.menuItemBatteries, StringTable.StringTable.GetString2(56100));
			this.menuItemBatteries.Click += new System.EventHandler(this.OnBatteriesClick);
			// 
			// menuItemBatteryInverters
			// 
			this.menuItemBatteryInverters.Name = StringTable.StringTable.GetString2(56154);
			resources.ApplyResources(this.menuItemBatteryInverters, StringTable.StringTable.GetString2(56214));
			this.menuItemBatteryInverters.Tag = StringTable.StringTable.GetString2(56274);
			this.menuItemBatteryInverters.Click += new System.EventHandler(this.OnBatteryInvertersClick);
			// 
			// menuItemDemandTariffs
			// 
			this.menuItemDemandTariffs.Name = StringTable.StringTable.GetString2(56342);
			resources.ApplyResources(this.menuItemDemandTariffs, StringTable.StringTable.GetString2(56402));
			this.menuItemDemandTariffs.Click += new System.EventHandler(this.OnDemandTariffsClick);
			// 
			// menuItemProductionTariffs
			// 
			this.menuItemProductionTariffs.Name = StringTable.StringTable.GetString2(56462);
			resources.ApplyResources(this.menuItemProductionTariffs, StringTable.StringTable.GetString2(56528));
			this.menuItemProductionTariffs.Click += new System.EventHandler(this.OnProductionTariffsClick);
			// 
			// menuItemGenerators
			// 
			this.menuItemGenerators.Name = StringTable.StringTable.GetString2(56594);
			resources.ApplyResources(this.menuItemGenerators, StringTable.StringTable.GetString2(56654));
			this.menuItemGenerators.Click += new System.EventHandler(this.OnGeneratorsClick);
			// 
			// menuItemLoadProfiles
			// 
			this.menuItemLoadProfiles.Name = StringTable.StringTable.GetString2(56714);
			resources.ApplyResources(this.menuItemLoadProfiles, StringTable.StringTable.GetString2(56772));
			this.menuItemLoadProfiles.Click += new System.EventHandler(this.OnLoadProfilesClick);
			// 
			// menuItemPvModules
			// 
			this.menuItemPvModules.Name = StringTable.StringTable.GetString2(56830);
			resources.ApplyResources(this.menuItemPvModules, StringTable.StringTable.GetString2(56882));
			this.menuItemPvModules.Click += new System.EventHandler(this.OnPvModulesClick);
			// 
			// menuItemInverters
			// 
			this.menuItemInverters.Name = StringTable.StringTable.GetString2(56934);
			resources.ApplyResources(this.menuItemInverters, StringTable.StringTable.GetString2(57000));
			this.menuItemInverters.Click += new System.EventHandler(this.OnInvertersClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = StringTable.StringTable.GetString2(57066);
			resources.ApplyResources(this.toolStripSeparator3, StringTable.StringTable.GetString2(57108));
			// 
			// menuItemExportDatabase
			// 
			this.menuItemExportDatabase.Name = StringTable.StringTable.GetString2(57150);
			resources.ApplyResources(this.menuItemExportDatabase, StringTable.StringTable.GetString2(57218));
			this.menuItemExportDatabase.Click += new System.EventHandler(this.OnExportDatabaseClick);
			// 
			// menuItemImportDatabase
			// 
			this.menuItemImportDatabase.Name = StringTable.StringTable.GetString2(57286);
			resources.ApplyResources(this.menuItemImportDatabase, StringTable.StringTable.GetString2(57360));
			this.menuItemImportDatabase.Click += new System.EventHandler(this.OnImportDatabaseClick);
			// 
			// menuItemSettings
			// 
			this.menuItemSettings.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemUserData,
				this.menuItemProgramConfig,
				this.menuItemRegionConfig,
				this.menuItemReset});
			resources.ApplyResources(this.menuItemSettings, StringTable.StringTable.GetString2(57434));
			this.menuItemSettings.Name = StringTable.StringTable.GetString2(57488);
			// 
			// menuItemUserData
			// 
			this.menuItemUserData.Name = StringTable.StringTable.GetString2(57542);
			resources.ApplyResources(this.menuItemUserData, StringTable.StringTable.GetString2(57606));
			this.menuItemUserData.Click += new System.EventHandler(this.OnUserDataClick);
			// 
			// menuItemProgramConfig
			// 
			this.menuItemProgramConfig.Name = StringTable.StringTable.GetString2(57670);
			resources.ApplyResources(this.menuItemProgramConfig, StringTable.StringTable.GetString2(57748));
			this.menuItemProgramConfig.Click += new System.EventHandler(this.OnProgramConfigClick);
			// 
			// menuItemRegionConfig
			// 
			this.menuItemRegionConfig.Name = StringTable.StringTable.GetString2(57826);
			resources.ApplyResources(this.menuItemRegionConfig, StringTable.StringTable.GetString2(57876));
			this.menuItemRegionConfig.Click += new System.EventHandler(this.OnRegionConfigClick);
			// 
			// menuItemReset
			// 
			this.menuItemReset.Name = StringTable.StringTable.GetString2(57926);
			resources.ApplyResources(this.menuItemReset, StringTable.StringTable.GetString2(57988));
			this.menuItemReset.Click += new System.EventHandler(this.OnResetClick);
			// 
			// menuItemLanguage
			// 
			resources.ApplyResources(this.menuItemLanguage, StringTable.StringTable.GetString2(58050));
			this.menuItemLanguage.Name = StringTable.StringTable.GetString2(58102);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemContextHelp,
				this.menuItemManual,
				this.toolStripSeparator4,
				this.menuItemCheckForUpdate,
				this.menuItemWebsite,
				this.menuItemOrder,
				this.toolStripSeparator5,
				this.menuItemRegister,
				this.menuItemAbout});
			resources.ApplyResources(this.menuItemHelp, StringTable.StringTable.GetString2(58154));
			this.menuItemHelp.Name = StringTable.StringTable.GetString2(58202);
			// 
			// menuItemContextHelp
			// 
			this.menuItemContextHelp.Name = StringTable.StringTable.GetString2(58250);
			resources.ApplyResources(this.menuItemContextHelp, StringTable.StringTable.GetString2(58272));
			this.menuItemContextHelp.Click += new System.EventHandler(this.OnContextHelp);
			// 
			// menuItemManual
			// 
			this.menuItemManual.Name = StringTable.StringTable.GetString2(58294);
			resources.ApplyResources(this.menuItemManual, StringTable.StringTable.GetString2(58346));
			this.menuItemManual.Click += new System.EventHandler(this.OnManualClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = StringTable.StringTable.GetString2(58398);
			resources.ApplyResources(this.toolStripSeparator4, StringTable.StringTable.GetString2(58440));
			// 
			// menuItemCheckForUpdate
			// 
			this.menuItemCheckForUpdate.Name = StringTable.StringTable.GetString2(58482);
			resources.ApplyResources(this.menuItemCheckForUpdate, StringTable.StringTable.GetString2(58522));
			this.menuItemCheckForUpdate.Click += new System.EventHandler(this.OnCheckForUpdateClick);
			// 
			// menuItemWebsite
			// 
			this.menuItemWebsite.Name = StringTable.StringTable.GetString2(58562);
			resources.ApplyResources(this.menuItemWebsite, StringTable.StringTable.GetString2(58628));
			this.menuItemWebsite.Click += new System.EventHandler(this.OnWebsiteClick);
			// 
			// menuItemOrder
			// 
			this.menuItemOrder.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuItemOnlineShop,
				this.menuItemOrderForm,
				this.menuItemCompanyWebsite});
			this.menuItemOrder.Name = StringTable.StringTable.GetString2(58694);
			resources.ApplyResources(this.menuItemOrder, StringTable.StringTable.GetString2(58764));
			// 
			// menuItemOnlineShop
			// 
			this.menuItemOnlineShop.Name = StringTable.StringTable.GetString2(58834);
			resources.ApplyResources(this.menuItemOnlineShop, StringTable.StringTable.GetString2(58898));
			this.menuItemOnlineShop.Click += new System.EventHandler(this.OnOnlineShopClick);
			// 
			// menuItemOrderForm
			// 
			this.menuItemOrderForm.Name = StringTable.StringTable.GetString2(58962);
			resources.ApplyResources(this.menuItemOrderForm, StringTable.StringTable.GetString2(59028));
			this.menuItemOrderForm.Click += new System.EventHandler(this.OnOrderFormClick);
			// 
			// menuItemCompanyWebsite
			// 
			this.menuItemCompanyWebsite.Name = StringTable.StringTable.GetString2(59094);
			resources.ApplyResources(this.menuItemCompanyWebsite, StringTable.StringTable.GetString2(59162));
			this.menuItemCompanyWebsite.Click += new System.EventHandler(this.OnCompanyWebsiteClick);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = StringTable.StringTable.GetString2(59230);
			resources.ApplyResources(this.toolStripSeparator5, StringTable.StringTable.GetString2(59272));
			// 
			// menuItemRegister
			// 
			this.menuItemRegister.Name = StringTable.StringTable.GetString2(59314);
			resources.ApplyResources(this.menuItemRegister, StringTable.StringTable.GetString2(59378));
			this.menuItemRegister.Click += new System.EventHandler(this.OnRegisterClick);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Name = StringTable.StringTable.GetString2(59442);
			resources.ApplyResources(this.menuItemAbout, StringTable.StringTable.GetString2(59488));
			this.menuItemAbout.Click += new System.EventHandler(this.OnAboutClick);
			// 
			// FormMain
			// 
			resources.ApplyResources(this, StringTable.StringTable.GetString2(59534));
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.PnNavigation);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Controls.Add(this.menuStripMain);
			this.ForeColor = SystemColors.ControlText;
			this.KeyPreview = true;
			this.Name = StringTable.StringTable.GetString2(59548);
			this.TransparencyKey = Color.FromArgb(64, 64, 0);
			this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
			this.HelpRequested += new HelpEventHandler(this.OnContextHelp);
			this.KeyDown += new KeyEventHandler(this.FormMain_KeyDown);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
