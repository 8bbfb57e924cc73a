/*
 * Runs the main window. Menu clicks become presenter calls, settings dialogs or database views,
 * and one page at a time is shown in panelPage. The constructor assigns the feature managers
 * before InitializeComponent and the menu setup, because visibility checks and the language list
 * read MenuFeatureManager. Menu items are found by their Tag strings: MenuFeatureManager decides
 * visibility per Tag, language items carry their language code as Tag, and plugin entries are
 * placed next to the item with a matching Tag. Closing the window runs the presenter's save prompt
 * first; the ini and user-database reset flags are applied only after that.
 */
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.DB.PV;
using QuareTix.PV.Extensions.Contracts;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace QuareTix.PVexpress.Forms
{
    public partial class FormMain : Form, IMainView
    {
        /// <summary>
        /// Receives most menu commands; it is built with this form as its view.
        /// </summary>
        public MainPresenter Presenter;
        /// <summary>
        /// Set by LoadLanguages and read by EnableMenuItemsForLanguages and ChangeLanguageClick, so
        /// both of those need LoadLanguages to have run first.
        /// </summary>
        private Sprachliste languageList;

        public FormMain(IConstraintManager iConstraintManager, FeatureSettings featureSettings)
        {
            // One FeatureSettings instance serves as the features, menu-feature and pages manager.
            this.FeaturesManager = featureSettings;
            this.MenuFeatureManager = featureSettings;
            this.PagesManager = featureSettings;

            // The presenter and constraint manager are set before any control or handler exists,
            // so code run later in the constructor can use them.
            Presenter = new MainPresenter(this);
            ConstraintManager = iConstraintManager;

            // The Tags set below replace any Tags the designer assigned, such as the one on
            // menuItemBatteryInverters.
            InitializeComponent();

            this.DoubleBuffered = true;

            // These Tags are both the keys passed to MenuFeatureManager.GuiItemVisible and the ids
            // that plugin extenders match to place their items, so changing one affects visibility
            // and plugin placement.
            this.menuItemImport.Tag = StringTable.StringTable.GetString2(59568);
            this.menuItemOrder.Tag = StringTable.StringTable.GetString2(59644);
            this.menuItemWebsite.Tag = StringTable.StringTable.GetString2(59710);
            this.menuItemBatteryInverters.Tag = StringTable.StringTable.GetString2(59784);
            this.menuItemLoadProfiles.Tag = StringTable.StringTable.GetString2(59852);
            this.menuItemBatteries.Tag = StringTable.StringTable.GetString2(59920);
            this.menuItemGenerators.Tag = StringTable.StringTable.GetString2(59982);
            this.menuItemDemandTariffs.Tag = StringTable.StringTable.GetString2(60046);
            this.menuItemProductionTariffs.Tag = StringTable.StringTable.GetString2(60114);
            this.menuItemLanguage.Tag = StringTable.StringTable.GetString2(60188);
            this.menuItemOpen.Tag = StringTable.StringTable.GetString2(60250);

            // A first text; MainFormText sets it again below using a format string from the string
            // table.
            menuItemContextHelp.Text = string.Format("{0} {1} ...", ProgramInfo.ProductName, Resources.RS_Hilfe);

            GuiConfig.Instance.ConfigureControls(this);

            // Hooks the colour switch onto each top-level menu so open drop-downs get a different
            // text colour.
            AddMenuEventHandler();
            FormBorderStyle = FormBorderStyle.Sizable;
            BackColor = QuareTix.PVSOL.Configuration.ColorsPV.SeperatorInMainform;
            splitterProjectStatus.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.SeperatorInMainform;
            splitterStatusBar.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.SeperatorInMainform;

            // Builds the language submenu. It must come after the managers are assigned, because
            // Sprachliste filters languages through MenuFeatureManager.
            LoadLanguages();

            ShowIcon = true;
            ShowInTaskbar = true;

            // Applies visibility and localized texts to the whole menu tree. It must run after the
            // Tags above are set, because an item with a null Tag keeps its current visibility.
            AddExtensionMenuInMainform();

            MainFormText();
            // Plugin items are added last, after visibility and texts are in place, so they are
            // inserted next to items that are already configured.
            LoadMefCompositioninMenuContails();
        }

        public IFeaturesManager FeaturesManager { get; set; }
        /// <summary>
        /// Set by LoadPage. ShowAboutBox, OnRegisterClick and OnContextHelp read it.
        /// </summary>
        public Control M_CurrentView { get; set; }
        public IMenuFeatureManager MenuFeatureManager { get; set; }
        public IPagesManager PagesManager { get; set; }
        /// <summary>
        /// Passed to the presenter's page reset when the language changes.
        /// </summary>
        public IUpdateStatus StatusObserver { get; set; }
        public IConstraintManager ConstraintManager { get; set; }

        /// <summary>
        /// Filled by ComposeParts in LoadMefCompositioninMenuContails. Only that method reads it,
        /// and only after composition.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMenueExtender> Mef_IMenueExtender { get; set; }


        /// <summary>
        /// Searches drop-down items depth first in menu order and checks each item's own Tag before
        /// its children, so the first match wins. Separators are skipped because they are not
        /// ToolStripDropDownItem. Returns null when nothing matches.
        /// </summary>
        public ToolStripMenuItem GetAllToolStripMenuItem(ToolStripMenuItem toolStripMenuItem, string menuItemId)
        {
            foreach (var o in toolStripMenuItem.DropDownItems)
            {
                if (!(o is ToolStripDropDownItem)) continue;
                var tempTSMI = o as ToolStripDropDownItem;
                if (tempTSMI.Tag != null && tempTSMI.Tag.Equals(menuItemId))
                    return (ToolStripMenuItem)o;

                var tempToolStripMenuItem = GetAllToolStripMenuItem((ToolStripMenuItem)o, menuItemId);
                if (tempToolStripMenuItem != null)
                    return tempToolStripMenuItem;
            }

            return null;
        }

        /// <summary>
        /// Walks a drop-down tree and sets each tagged child visible when MenuFeatureManager allows
        /// its Tag. A hidden child gets empty text and the parent auto-sizes so the list shrinks. A
        /// shown child reloads its resources by Name. The walk also descends into hidden children.
        /// </summary>
        private void ApplyResourceTostripDropDownItem(ToolStripDropDownItem parentMenu, System.ComponentModel.ComponentResourceManager res)
        {
            // Worked out once per parent from that parent's own Tag. Grandchildren do not inherit
            // it, because each recursive call recomputes it.
            var dontPutFeatureInvisible = StringTable.StringTable.GetString2(60330).Equals(parentMenu.Tag);
            foreach (ToolStripDropDownItem menu in parentMenu.DropDownItems.OfType<ToolStripDropDownItem>().Select(b => b))
            {
                if (menu.Tag != null)
                {
                    menu.Visible = dontPutFeatureInvisible || MenuFeatureManager.GuiItemVisible(menu.Tag.ToString());
                }

                // Available reports the item's own setting even while its drop-down is closed,
                // whereas Visible would read false for every item in a closed menu.
                if (!menu.Available)
                {
                    menu.Text = string.Empty;
                    parentMenu.AutoSize = true;
                }
                else
                {
                    res.ApplyResources(menu, menu.Name);
                }
                ApplyResourceTostripDropDownItem(menu, res);
            }
        }

        /// <summary>
        /// Checks each top-level item's Tag first, then its subtree through
        /// GetAllToolStripMenuItem, and returns the first match or null.
        /// </summary>
        private ToolStripMenuItem GetToolStripMenuItemByTag(string tag)
        {
            foreach (ToolStripMenuItem tsmi in menuStripMain.Items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem item = tsmi;
                if (item.Tag != null && item.Tag.Equals(tag))
                    return item;

                item = GetAllToolStripMenuItem(item, tag);
                if (item != null)
                    return item;
            }

            return null;
        }

        public void UnLoadPage()
        {
            this.panelPage.Controls.Clear();
        }

        /// <summary>
        /// panelPage holds one page at a time. Dock is set after Add so the page fills the panel,
        /// and the page becomes M_CurrentView only after the repaint.
        /// </summary>
        public void LoadPage(Page c)
        {
            panelPage.Controls.Clear();
            panelPage.Controls.Add(c);
            c.Dock = DockStyle.Fill;
            Refresh();
            M_CurrentView = c;
        }

        public void SetMainFormText()
        {
            MainFormText();
        }

        /// <summary>
        /// After the dialog closes, the title is refreshed, and the presenter re-shows the current
        /// view when the page is named "pgTemplate". OnRegisterClick does the same after
        /// registering.
        /// </summary>
        public void ShowAboutBox()
        {
            var aboutbox = new FormAbout(0, MenuFeatureManager);
            aboutbox.ShowDialog();
            MainFormText();
            if (this.M_CurrentView.Name == "pgTemplate")
            {
                Presenter.GoToCurrentView();
            }
        }

        /// <summary>
        /// Sets the status panel to 220 pixels when the ini enables project status, otherwise to a
        /// 20-pixel strip.
        /// </summary>
        public void ShrinkOrGrowProjectStatus()
        {
            this.Pa_Projektstatus.Width = 220;
            if (!IniObj.Instance.IsProjectStatus)
            {
                this.Pa_Projektstatus.Width = 20;
            }
        }

        /// <summary>
        /// A top-level item is both a ToolStripMenuItem and a ToolStripDropDownItem, so it gets its
        /// own visibility and resources first and then its subtree is processed.
        /// </summary>
        private void AddExtensionMenuInMainform()
        {
            ShrinkOrGrowProjectStatus();
            var res = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            foreach (object ob in this.menuStripMain.Items)
            {
                if (ob is ToolStripMenuItem)
                {
                    ToolStripMenuItem menu = ob as ToolStripMenuItem;
                    if (menu.Tag != null)
                    {
                        bool visible = this.MenuFeatureManager.GuiItemVisible(menu.Tag.ToString());
                        menu.Visible = visible;
                    }
                    res.ApplyResources(menu, menu.Name);
                }
                if (ob is ToolStripDropDownItem)
                {
                    ApplyResourceTostripDropDownItem(ob as ToolStripDropDownItem, res);
                }
            }
        }

        private void OnLoadProfilesClick(object sender, EventArgs e)
        {
            new PvsolWrapper().LastgangDialogStarten();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a crash the method returns at once: no save prompt, no ini write, and the
            // reset flags are not cleared.
            if (MainPresenter.IsCrashed) // there was an exception -> program state might be off.
                return;

            // A true result from the save prompt cancels closing. The window stays open and the
            // reset steps are skipped, but the flags below are still cleared.
            e.Cancel = Presenter.SpeichernDialog();

            if (!e.Cancel)
            {
                // A requested ini reset deletes the ini and the user default values instead of
                // saving, so the next start uses defaults.
                if (IniObj.Instance.ResetIni)
                {
                    IniObj.Instance.DeleteIniFile();
                    ModelPersistence.ProjectExporter.DeleteUserDefaultValues();
                }
                else
                {
                    // write ini to file
                    IniObj.Instance.Save();
                }

                // The finally block deletes the user database file whether the user answers No,
                // answers Yes, or SaveDb throws.
                if (IniObj.Instance.ResetDb)
                {
                    try
                    {
                        if (MessageBox.Show(Resources.RS_DatenbankSpeichernVorZurücksetzen, ProgramInfo.ProgrammNameVersionRelease, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Presenter.SaveDb();
                        }
                    }
                    finally
                    {
                        File.Delete(ConfigInfo.DbUserPath);
                    }
                }
            }

            // Reached on cancel too, so a reset that was requested is dropped if the user keeps
            // the window open.
            IniObj.Instance.ResetIni = false;
            IniObj.Instance.ResetDb = false;
        }

        /// <summary>
        /// The presenter re-shows the current view only when the dialog returns OK; Cancel leaves
        /// the page as it was.
        /// </summary>
        private void ShowSettings(SettingsGroup group)
        {
            var settingsForm = new FormSettings(group, MenuFeatureManager, PagesManager);
            if (settingsForm.ShowDialog() == DialogResult.OK) Presenter.GoToCurrentView();
        }

        private void OnRegionConfigClick(object sender, EventArgs e)
        {
            ShowSettings(SettingsGroup.RegionConfig);
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            ShowSettings(SettingsGroup.Reset);
        }

        private void OnProgramConfigClick(object sender, EventArgs e)
        {
            ShowSettings(SettingsGroup.ProgramConfig);
        }

        private void OnUserDataClick(object sender, EventArgs e)
        {
            ShowSettings(SettingsGroup.UserData);
        }

        private void OnImportFromPvsolClick(object sender, EventArgs e)
        {
            Presenter.ImportFromPvsol();
        }

        /// <summary>
        /// Loads extenders from the first extension path only, and does nothing when there is none.
        /// Each extender's item goes right after the item whose Tag equals BeforeMenuItemId, in the
        /// same parent list. For example, a match at index 2 puts the new item at index 3.
        /// Extenders with no match, or whose match is a top-level item, are skipped.
        /// </summary>
        private void LoadMefCompositioninMenuContails()
        {
            if (ProgramInfo.ExtensionPaths.Count() == 0) // noch kein andere MEF-Assembly vorhanden
                return;

            var catalog = new AssemblyCatalog(ProgramInfo.ExtensionPaths[0]);
            var container = new CompositionContainer(catalog);
            // ComposeParts fills the private ImportMany property from the catalog.
            container.ComposeParts(this);
            foreach (var mex in this.Mef_IMenueExtender)
            {
                ToolStripMenuItem menu = GetToolStripMenuItemByTag(mex.BeforeMenuItemId);
                var parent = menu == null ? null : menu.OwnerItem as ToolStripMenuItem;
                if (parent == null)
                    continue;
                int insertIndex = parent.DropDownItems.IndexOf(menu);

                // Every plugin item gets the same Name, "LoadPluginProject".
                var newMenu = new ToolStripMenuItem(mex.Name, null, null, "LoadPluginProject");
                newMenu.Click += (z, y) =>
                {
                    try
                    {
                        PluginProjectDataModel param = new PluginProjectDataModel
                        {
                            UserDirectory = ConfigInfo.UserProjectsDir,
                            ClimateDirectory = ConfigInfo.MeteoDir
                        };

                        // A true result means the user cancelled at the save prompt, so the plugin
                        // is not called; the finally block still runs.
                        if (Presenter.SpeichernDialog())
                            return;
                        mex.OnClick(param);
                        // Only a Result of 1 counts as success: the data goes to the presenter and
                        // a message is shown. Any other value leaves the project unchanged.
                        if (param.Result == 1)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            Presenter.SetDataFromPlugin(param);
                            MessageBox.Show(StringTable.StringTable.GetString2(301626));
                        }
                    }
                    finally
                    {
                        // Restores the cursor and re-shows the current view whether the plugin
                        // succeeded, was cancelled or threw.
                        Cursor.Current = Cursors.Default;
                        Presenter.GoToCurrentView();
                    }

                };
                parent.DropDownItems.Insert(insertIndex + 1, newMenu);
            }
        }

        /// <summary>
        /// The title is the program name, with the project's file name (without extension) in front
        /// when FileName is set and lacks the suffix read from the table. For example, a file named
        /// Roof with some extension gives "Roof - " followed by the program name.
        /// </summary>
        private void MainFormText()
        {
            string mainFormText = ProgramInfo.ProgrammNameVersionRelease;
            if (ModelClass.Instance.FileName != null && !ModelClass.Instance.FileName.EndsWith(StringTable.StringTable.GetString2(60450)))
                mainFormText = string.Format("{0} - {1}", Path.GetFileNameWithoutExtension(ModelClass.Instance.FileName), ProgramInfo.ProgrammNameVersionRelease);

            this.Text = mainFormText;
            // Setting the help item text here means a language change updates it too.
            menuItemContextHelp.Text = string.Format(StringTable.StringTable.GetString2(60488), ProgramInfo.ProductName, Resources.RS_Hilfe);
        }

        private void AddMenuEventHandler()
        {
            foreach (var menuItem in menuStripMain.Items.OfType<ToolStripMenuItem>())
            {
                menuItem.DropDownClosed += MenuStrip_DropDownClosed;
                menuItem.DropDownOpened += MenuStrip_DropDownOpened;
            }
        }

        /// <summary>
        /// An item is checked only when its Tag (the language code) equals ChosenLanguage, so at
        /// most one code is ticked.
        /// </summary>
        private void EnableMenuItemsForLanguages()
        {
            foreach (ToolStripItem item in this.menuItemLanguage.DropDownItems)
            {
                var menuItem = item as ToolStripMenuItem;
                menuItem.Checked = item.Tag.ToString() == languageList.ChosenLanguage;
            }
        }

        /// <summary>
        /// The order matters: set the language, retranslate validators, let the presenter rebuild
        /// its pages, then redo the menu texts and checkmarks.
        /// </summary>
        private void ChangeLanguageClick(object sender, EventArgs e)
        {
            var language = ((ToolStripMenuItem)sender).Tag.ToString();

            languageList.SetLanguage(language);
            QuareTix.Common.ValidatorList.Instance.ReTranslate();
            Presenter.ResetPagesForTranslation.Invoke(StatusObserver, FeaturesManager);

            TranslateComponents();
            EnableMenuItemsForLanguages();
        }

        /// <summary>
        /// The submenu is cleared first, so calling this again does not add duplicate entries.
        /// </summary>
        private void LoadLanguages()
        {
            menuItemLanguage.DropDownItems.Clear();
            languageList = new Sprachliste(MenuFeatureManager);

            foreach (SprachObjekt sprachObjekt in languageList.VisibleLanguageList)
            {
                var toolStripItem = menuItemLanguage.DropDownItems.Add(sprachObjekt.Sprache);
                toolStripItem.Tag = sprachObjekt.SpracheKuerzel;
                toolStripItem.Click += ChangeLanguageClick;
            }

            EnableMenuItemsForLanguages();
        }

        /// <summary>
        /// Once a drop-down closes, the menu bar goes back to the configured colour.
        /// </summary>
        private void MenuStrip_DropDownClosed(object sender, EventArgs e)
        {
            menuStripMain.ForeColor = QuareTix.PVSOL.Configuration.ColorsPV.MainMenuForeColor;
        }

        /// <summary>
        /// Black is used while a drop-down is open.
        /// </summary>
        private void MenuStrip_DropDownOpened(object sender, EventArgs e)
        {
            menuStripMain.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Re-applies resources to the whole menu with the same visibility rules, then refreshes
        /// error texts, the title and the current page. Finally a new PvsolWrapper runs
        /// InitializeDll again.
        /// </summary>
        private void TranslateComponents()
        {
            var res = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));

            foreach (object ob in menuStripMain.Items)
            {
                if (ob is ToolStripMenuItem)
                    res.ApplyResources(ob, ((ToolStripMenuItem)ob).Name);
                if (ob is ToolStripDropDownItem)
                    ApplyResourceTostripDropDownItem(ob as ToolStripDropDownItem, res);
            }

            FehlerController.Instance.Retranslate();
            MainFormText();
            Presenter.GoToCurrentView();

            var tmp = new PvsolWrapper();
            tmp.InitializeDll();
        }

        /// <summary>
        /// Opens the battery view with a list that holds only the prototype id.
        /// </summary>
        private void OnBatteriesClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<Guid> ids = new List<Guid> { ProgramInfo.PrototypeBat };
            bool wasOk = false;
            var sql = new PVDBViewLoader();
            sql.LoadBatterieView(false, ids, ref wasOk, null);
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnOrderFormClick(object sender, EventArgs e)
        {
            FileFunctions.StartInternet(Resources.RS_BestellscheinPdf);
        }

        private void OnOnlineShopClick(object sender, EventArgs e)
        {
            FileFunctions.StartInternet(Resources.RS_Onlineshop);
        }

        private void OnDemandTariffsClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var sql = new PVDBViewLoader();
            sql.LoadDemandTariffView(false, DBQuareTixDefaults.DemandTariff, false);
        }

        /// <summary>
        /// The form is disabled during the import to block input, and the finally block enables it
        /// again even if the import throws.
        /// </summary>
        private void OnImportDatabaseClick(object sender, EventArgs e)
        {
            try
            {
                Enabled = false;

                var sql = new PVDBViewLoader();
                sql.ImportDB();
            }
            finally
            {
                Enabled = true;
            }
        }

        private void OnExportDatabaseClick(object sender, EventArgs e)
        {
            var sql = new PVDBViewLoader();
            sql.ExportDB();
        }

        private void OnProductionTariffsClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var sql = new PVDBViewLoader();
            sql.LoadProductionTarifView(false, DBQuareTixDefaults.ProductionTariff, false);
        }

        private void OnGeneratorsClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<Guid> ids = new List<Guid> { ProgramInfo.PrototypeGenerator };
            bool wasOk = false;
            var sql = new PVDBViewLoader();
            sql.LoadGeneratorView(false, ids, ref wasOk, null);
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            ShowAboutBox();
        }

        private void OnManualClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigInfo.HandbuchPath);
        }

        private void OnNewFromTemplateClick(object sender, EventArgs e)
        {
            Presenter.NeuMitVorlage();
        }

        /// <summary>
        /// The form shows a wait cursor while the presenter creates the project.
        /// </summary>
        private void OnNewProjectClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Presenter.NeuesProjekt();
            this.Cursor = Cursors.Default;
        }

        private void OnPvModulesClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool wasOk = false;
            var sql = new PVDBViewLoader();
            sql.LoadPVModuleView(false, ProgramInfo.PrototypePvModule, ref wasOk, false);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            Presenter.Speichern();
        }

        private void OnSaveAsClick(object sender, EventArgs e)
        {
            Presenter.SpeichernUnter();
        }

        private void OnRegisterClick(object sender, EventArgs e)
        {
            Presenter.Register();
            if (this.M_CurrentView.Name == "pgTemplate")
            {
                Presenter.GoToCurrentView();
            }
        }

        private void OnBatteryInvertersClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<Guid> ids = new List<Guid> { ProgramInfo.PrototypeBatInv };
            bool wasOk = false;
            var sql = new PVDBViewLoader();
            sql.LoadInvBatterieView2(false, ids, ref wasOk, null);

        }

        private void OnCheckForUpdateClick(object sender, EventArgs e)
        {
            Presenter.TestForUpdate();
        }

        /// <summary>
        /// The current view's Tag is the help key, and no help opens when it is null. Both this
        /// menu item and the form's HelpRequested event use this handler.
        /// </summary>
        private void OnContextHelp(object sender, EventArgs e)
        {
            if (this.M_CurrentView.Tag != null)
            {
                new ConfigController().ShowHelp(this.M_CurrentView.Tag.ToString());
            }
        }

        private void OnCompanyWebsiteClick(object sender, EventArgs e)
        {
            FileFunctions.StartInternet(Resources.RS_Gardazo);
        }

        private void OnSaveTemplateClick(object sender, EventArgs e)
        {
            Presenter.VorlageSpeichern();
        }

        private void OnOpenTemplateClick(object sender, EventArgs e)
        {
            Presenter.OpenTemplateDialog();
        }

        private void OnInvertersClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<Guid> ids = new List<Guid> { ProgramInfo.PrototypeInv };
            bool wasOk = false;
            var sql = new PVDBViewLoader();
            sql.LoadInvGridView(false, ids, ref wasOk, null);
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            FileFunctions.StartInternet(Resources.RS_PagePhotovol);
        }

        private void OnOpenProjectClick(object sender, EventArgs e)
        {
            Presenter.OpenProject();
        }

        /// <summary>
        /// Ctrl+Tab moves to the next page and Ctrl+Shift+Tab to the previous one. KeyPreview, set
        /// in the designer, lets the form see these keys before the focused control.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode != Keys.Next && !e.Shift && e.KeyCode == Keys.Tab)
                Presenter.GoToNextPage();

            if (e.Control && e.KeyCode != Keys.Prior && e.Shift && e.KeyCode == Keys.Tab)
                Presenter.GoToPreviousPage();
        }
    }
}
