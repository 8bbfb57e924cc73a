namespace QuareTix.MeteoSynModul
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    using QuareTix.MeteoSynModul.Properties;

    using log4net;
    using log4net.Config;

    using Message = System.Windows.Forms.Message;
    using Thread = System.Threading.Thread;

    /// <summary>
    /// Class MeteoSynModul.
    /// Implements the <see cref="System.Windows.Forms.Form" />
    /// Implements the <see cref="System.Windows.Forms.IMessageFilter" />
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    /// <seealso cref="System.Windows.Forms.IMessageFilter" />
    [ComVisible(true)]
    public partial class MeteoSynModul : Form, IMessageFilter
    {
        #region Static Fields

        public static ILog Log = LogManager.GetLogger(typeof(MeteoSynModul));

        #endregion

        #region Fields

        private readonly UserSettings _userSettings;

        private readonly bool _withInterpolation;

        private SplashForm _splash = new SplashForm();

        private ICitiesModel _citiesModel;

        private ICountryModel _cm;

        private string _helpId;

        private ListPresenter _listPresenter;

        private MapPresenter _map;

        private IMeteoSynApi _meteoSynApi;

        private WbvImportPresenter _wbvImport;

        private WebHelper _webHelper;

        private BackgroundWorker _worker;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MeteoSynModul" /> class.
        /// </summary>
        public MeteoSynModul()
        {
            // A thread's name can be set only once, and setting it again throws. The name is
            // therefore assigned only when none exists yet.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "Main";
            }

            XmlConfigurator.Configure();

            Log.Info(Info.GetVersionString());

            this._userSettings = new UserSettings();
            this._withInterpolation = FeatureToggle.IsOn("interpolation");

            // The UI culture must be set before InitializeComponent, so that ApplyResources loads
            // the localized texts.
            this.SetGuiLanguage();

            this.InitializeComponent();
            this.RegisterEvents();

            GuiConfigurator.Instance.ConfigureControls(this);

            // The filter sees messages for the whole application thread, so F1 opens help from any
            // control.
            Application.AddMessageFilter(this);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Filters out a message before it is dispatched.
        /// </summary>
        /// <param name="m">The message to be dispatched. You cannot modify this message.</param>
        /// <returns><c>true</c> to filter the message and stop it from being dispatched; <c>false</c> to allow the message to continue to the next filter or control. </returns>
        public bool PreFilterMessage(ref Message m)
        {
            // These are the Win32 values for WM_KEYDOWN and VK_F1. Returning true swallows the F1
            // press, so controls do not also handle it.
            const int msgWmKeyDown = 0x0100;
            const int keyF1 = 0x70;

            switch (m.Msg)
            {
                case msgWmKeyDown:
                    if ((int)m.WParam == keyF1)
                    {
                        this.ShowContextHelp();
                        return true;
                    }

                    break;
            }

            return false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hides the caret.
        /// </summary>
        /// <param name="hwnd">The Handle.</param>
        /// <returns>System.Int32.</returns>
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        public static extern long HideCaret(IntPtr hwnd);

        #endregion

        #region Methods

        /// <summary>
        /// Registers the events.
        /// </summary>
        private void RegisterEvents()
        {
            DomainEvents.Register<LocationIsSelected>(s => this.SetSelectedLocation(s.Location));
            DomainEvents.Register<ShowHelpId>(s => this.ShowContextHelp(s.Id));
            DomainEvents.Register<SetHelpId>(s => this.SetContextHelp(s.Id));
            DomainEvents.Register<ErrorOccured>(s => this.MessageNotifier(s.Message));
            DomainEvents.Register<Notice>(s => this.MessageNotifier(s.Message));
        }

        /// <summary>
        /// Sets the buttons enabled.
        /// </summary>
        private void EnableButtons()
        {
            this.btnCancel.Enabled = true;
            this.btnHelp.Enabled = true;
            this.btnShowLogFile.Enabled = true;
        }

        /// <summary>
        /// Sets the GUI language.
        /// </summary>
        private void SetGuiLanguage()
        {
            Thread.CurrentThread.CurrentUICulture = ConfigurationHelper.GetGuiLanguage();
        }

        /// <summary>
        /// Selected location changed.
        /// </summary>
        /// <param name="loc">The location.</param>
        private void SetSelectedLocation(Location loc)
        {
            this._citiesModel.SelectedLocationHolder = loc;
            if (loc == null)
            {
                return;
            }

            // Location events can come from any thread, so UI updates are queued onto the form's
            // thread. A null location clears the holder and leaves the label and OK button
            // unchanged.
            this.BeginInvoke(new MethodInvoker(this.SetSelectedWbvText));
            this.BeginInvoke(new MethodInvoker(() => { this.btnOK.Enabled = true; }));
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ShowMessage(string message)
        {
            this.BeginInvoke(new MethodInvoker(() => { this.MessageContainer.Text = message; }));
        }

        /// <summary>
        /// Shows the notice.
        /// </summary>
        /// <param name="message">The message.</param>
        private void MessageNotifier(string message)
        {
            // The notice starts on a new line and replaces any earlier text.
            this.BeginInvoke(
                new MethodInvoker(() => { this.MessageContainer.Text = Environment.NewLine + message; }));
        }

        /// <summary>
        /// Shows the map view.
        /// </summary>
        private void ShowMapView()
        {
            this.MessageContainer.Text = "";
            // Help topic ids: 4000 for the map, 4010 for the list, 4020 for the import view. F1
            // and the help button use the current value.
            this._helpId = "4000";

            Log.Debug("map resolve");

            // The map presenter is resolved once and reused. The import presenter is resolved
            // again on every call.
            if (this._map == null)
            {
                this._map = MeteoIoC.Resolve<MapPresenter>();
            }

            Log.Debug("map interpolation");
            this._map.AllowInterpolation(this._withInterpolation);
            Log.Debug("map setparent");
            this._map.SetParent(this.tbSelect);
            Log.Debug("map showview");
            this._map.ShowView();
            Log.Debug("map end");
        }

        /// <summary>
        /// Shows the WBV import view.
        /// </summary>
        private void ShowImportView()
        {
            this.MessageContainer.Text = "";
            this._helpId = "4020";

            this._wbvImport = MeteoIoC.Resolve<WbvImportPresenter>();
            this._wbvImport.AllowInterpolation(this._withInterpolation);
            this._wbvImport.SetParent(this.tbImport);
            this._wbvImport.ShowView();
        }

        /// <summary>
        /// Loads the <see cref="MeteoSynModul" /> form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void MeteoSynModul_Load(object sender, EventArgs e)
        {
            // This is registered in Load, not in the constructor. ShowMessage uses BeginInvoke,
            // which needs the window handle that exists by now.
            DomainEvents.Register<DomainMessage>(s => this.ShowMessage(s.Content));
            Maintenance.CopyMasterDBIfNecessary();

            MeteoIoC.ConfigureAndRegisterDatabaseAsync();

            this._worker = new BackgroundWorker();

            // The "nosplash" toggle suppresses the splash. Progress is still sent to the form,
            // even when it is not shown.
            if (!FeatureToggle.IsOn("nosplash"))
            {
                this._splash.TopMost = true;
                this._splash.Show();
            }

            this._worker.DoWork += this.InitializeApplication;
            // WorkerReportsProgress must be true, or ReportProgress in InitializeApplication
            // throws. All handlers are attached before the worker starts.
            this._worker.WorkerReportsProgress = true;
            this._worker.ProgressChanged += this.ProgressChanged;
            this._worker.RunWorkerCompleted += this.InitializeCompleted;
            this._worker.RunWorkerAsync();
        }

        /// <summary>
        /// Progresses the changed during initializing the application.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs" /> instance containing the event data.</param>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A non-string UserState becomes null.
            var message = e.UserState as string;
            this._splash.ProgressChanged(e.ProgressPercentage, message);
        }

        /// <summary>
        /// Initialize completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void InitializeCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Log.Info("Initialized Completed");
            try
            {
                this._webHelper = MeteoIoC.Resolve<WebHelper>();
                this._meteoSynApi = MeteoIoC.Resolve<IMeteoSynApi>();
                this._citiesModel = MeteoIoC.Resolve<ICitiesModel>();

                // The last selection is marked false first and only set back to OK below when a
                // location is already held. A failure in between leaves it false.
                this._meteoSynApi.SetLastSelectionFalse();

                this.SetSelectedCountry();
                this._splash.Close();

                bool mapEnabled = this._webHelper.MapServerIsReachable();

                // The map tab opens only when the last saved tab was not "list" and the map server
                // answers. Anything else, including an unreachable server, falls back to the list.
                // Setting SelectedTab to another tab also raises SelectedIndexChanged, so a view
                // may be shown twice. Both show methods reuse their cached presenter.
                if (this._userSettings.LastSelectedTab != "list" & mapEnabled)
                {
                    this.tabControl1.SelectedTab = this.tbSelect;
                    this.ShowMapView();
                }
                else
                {
                    this.tabControl1.SelectedTab = this.tbList;
                    this.ShowListView();
                }

                this.tabControl1.Enabled = true;

                if (this._citiesModel.SelectedLocationHolder != null)
                {
                    this.SetSelectedWbvText();
                    this._meteoSynApi.SetLastSelectionOk();
                }
            }
            catch (Exception ev)
            {
                Log.Error("init failed", ev);
                this.BeginInvoke(new MethodInvoker(() => { this._splash.Close(); }));
                this.BeginInvoke(new MethodInvoker(() => { this.MessageContainer.Text = ev.Message; }));
            }

            // Buttons are enabled even after a failed initialization, so the user can still
            // cancel, open help or open the log folder.
            this.EnableButtons();
            // Hides the caret in the read-only message box.
            HideCaret(this.MessageContainer.Handle);
        }

        /// <summary>
        /// Sets the selected area text.
        /// </summary>
        private void SetSelectedWbvText()
        {
            // With a WMO id only the name is shown. Otherwise years are appended: Name "Berlin",
            // GStart 1991, GEnd 2010 gives "Berlin 1991 - 2010". GStart 0 with GEnd 2010 gives
            // "Berlin - 2010", because only the start year needs to be after 1900.
            this.SelectedWbv.Text = this._citiesModel.SelectedLocationHolder.Name;
            if (!string.IsNullOrEmpty(this._citiesModel.SelectedLocationHolder.WmoId))
            {
                return;
            }

            if (this._citiesModel.SelectedLocationHolder.GStart > 1900)
            {
                this.SelectedWbv.Text = string.Format(
                    "{0} {1}", 
                    this.SelectedWbv.Text, 
                    this._citiesModel.SelectedLocationHolder.GStart);
            }

            if (this._citiesModel.SelectedLocationHolder.GEnd > this._citiesModel.SelectedLocationHolder.GStart)
            {
                this.SelectedWbv.Text = string.Format(
                    "{0} - {1}", 
                    this.SelectedWbv.Text, 
                    this._citiesModel.SelectedLocationHolder.GEnd);
            }
        }

        /// <summary>
        /// Sets the selected country.
        /// </summary>
        public void SetSelectedCountry()
        {
            try
            {
                this._cm = MeteoIoC.Resolve<ICountryModel>();
                string cts = this._meteoSynApi.GetSelectedCountry();
                // A missing stored country falls back to "DEU". OK becomes enabled even before a
                // location is chosen.
                if (string.IsNullOrEmpty(cts))
                {
                    cts = "DEU";
                }

                this._cm.SetSelectedCountryHolder(cts);
                this.btnOK.Enabled = true;
            }
            catch (Exception et)
            {
                Log.Error("setSelectedCountry failed", et);
                Log.Error(et.ToString());
                this.BeginInvoke(new MethodInvoker(() => { this.MessageContainer.Text = et.Message; }));
                // On failure the log button is made visible so the user can reach the log files.
                this.btnShowLogFile.Visible = true;
                this.btnShowLogFile.Enabled = true;
            }
        }

        /// <summary>
        /// Initializes the application.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        private void InitializeApplication(object sender, DoWorkEventArgs e)
        {
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "Initialize";
            }

            // A worker thread does not take the UI culture of the main thread, so progress texts
            // from resources need it set here.
            Thread.CurrentThread.CurrentUICulture = ConfigurationHelper.CurrentUILanguage;

            try
            {
                this._worker = sender as BackgroundWorker;

                // The container must be initialized before any Resolve call. InitializeCompleted
                // relies on this too.
                MeteoIoC.Initialize();

                ConfigObj config = MeteoIoC.Resolve<ConfigObj>();
                config.WithInterPolation = this._withInterpolation;

                if (Maintenance.IsNewInstallation())
                {
                    string meteoInstalldir = ConfigurationHelper.GetMeteoPath(config.IniKey);
                    // A path shorter than five characters counts as a missing installation. The 5
                    // second pause keeps the message readable on the splash before initialization
                    // ends.
                    if (meteoInstalldir.Length < 5)
                    {
                        this._worker.ReportProgress(80, Resources.WbvImportPresenter_ImportWbv_Meteo_installation_is_missing__please_install);
                        Thread.Sleep(5000);
                    }
                    else
                    {
                        Maintenance.RemoveNewFileIndikator();
                        this._worker.ReportProgress(80, Resources.MeteoSynModul_initializeApplication_Erstelle_Datenbank);

                        // Each item yielded by RefillDatabase advances the counter. The modulo
                        // keeps the reported value in 0..99, so with 250 items the bar wraps twice
                        // and ends at 50.
                        int o = 0;
                        foreach (string p in Maintenance.RefillDatabase(meteoInstalldir))
                        {
                            o++;
                            this._worker.ReportProgress(o % 100, Resources.MeteoSynModul_initializeApplication_Erstelle_Datenbank);
                        }
                    }

                    this._worker.ReportProgress(90, Resources.MeteoSynModul_initializeApplication_Datenbankerstellung_beendet);

                    this._citiesModel = MeteoIoC.Resolve<ICitiesModel>();
                    // On a new installation Berlin becomes the stored selection when the database
                    // contains it.
                    var location = this._citiesModel.GetCity("DEU", "Berlin");
                    if (location != null)
                    {
                        this._meteoSynApi = MeteoIoC.Resolve<IMeteoSynApi>();

                        this._meteoSynApi.SetLastSelectionOk();

                        this._meteoSynApi.WriteSelectedLocation(location);
                    }
                }
            }
            catch (Exception et)
            {
                Log.Error("init failed", et);
                this.BeginInvoke(
                    new MethodInvoker(
                        () =>
                            {
                                this._splash.Close();
                                this.btnShowLogFile.Visible = true;
                                this.btnShowLogFile.Enabled = true;
                            }));

                Maintenance.CheckForCscRegistryEntries();
            }
        }

        /// <summary>
        /// Handles the Click event of the tbImport control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void tbImport_Click(object sender, EventArgs e)
        {
            this.ShowImportView();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the tabControl1 control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReferenceEquals(this.tabControl1.SelectedTab, this.tbSelect))
            {
                this._userSettings.LastSelectedTab = "map";
                this.ShowMapView();
            }

            // The import tab is not remembered. After using it, the next start opens the map when
            // the server is reachable.
            if (ReferenceEquals(this.tabControl1.SelectedTab, this.tbImport))
            {
                this.ShowImportView();
            }

            if (ReferenceEquals(this.tabControl1.SelectedTab, this.tbList))
            {
                this._userSettings.LastSelectedTab = "list";
                this.ShowListView();
            }
        }

        /// <summary>
        /// Handles the Click event of the OK control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OK_Click(object sender, EventArgs e)
        {
            Log.Debug("exit");
            if (this._citiesModel.SelectedLocationsIsChanged)
            {
                Log.Debug("selection changed");
                ILocation location = this._citiesModel.SelectedLocationHolder;
                // If the chosen file is missing, only a WMO location gets a file created. It is
                // created asynchronously, and WmoCreated finishes the dialog once the file exists.
                // Any other location returns here with nothing written, and the dialog stays open.
                if (!File.Exists(location.FileName))
                {
                    Log.Debug("file not exist");
                    if (!string.IsNullOrEmpty(location.WmoId))
                    {
                        this.CreateWMOFile(location);
                    }

                    return;
                }

                Log.Debug("write selected location");
                this._meteoSynApi.WriteSelectedLocation(location);

                this._meteoSynApi.SetLastSelectionOk();
                this.CleanUp();
            }
            else
            {
                Log.Debug("selection not changed");
                // With no change, the selection counts as OK only if a location is held and its
                // file exists.
                if (this._citiesModel.SelectedLocationHolder != null
                    && File.Exists(this._citiesModel.SelectedLocationHolder.FileName))
                {
                    this._meteoSynApi.SetLastSelectionOk();
                }
                else
                {
                    this._meteoSynApi.SetLastSelectionFalse();
                }

                this.CleanUp();
            }
        }

        private void CreateWMOFile(ILocation location)
        {
            var worker = new BackgroundWorker();

            // A modeless form is disposed when closed, so the earlier splash cannot be shown
            // again. A new instance is needed.
            this._splash = new SplashForm { TopMost = true };
            this._splash.Show();

            worker.DoWork += (s, l) => { this.CreateWbvForWmo(worker, location); };
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += this.WmoProgressChanged;
            worker.RunWorkerCompleted += this.WmoCreated;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after CreateWbvForWmo. The selection is written only while the
        /// model still reports a change and its file exists; otherwise the dialog stays open.
        /// </summary>
        private void WmoCreated(object sender, RunWorkerCompletedEventArgs e)
        {
            Log.Debug("write selected location");

            var cm = MeteoIoC.Resolve<ICitiesModel>();
            if (cm.SelectedLocationsIsChanged)
            {
                ILocation loc = cm.SelectedLocationHolder;
                if (!File.Exists(loc.FileName))
                {
                    this._splash.Close();
                    return;
                }

                this._meteoSynApi.WriteSelectedLocation(loc);
                this._meteoSynApi.SetLastSelectionOk();
                this._splash.Close();
                this.CleanUp();
            }
        }

        private void WmoProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this._splash.ProgressChanged(e.ProgressPercentage, e.UserState as string);
        }

        private void CreateWbvForWmo(BackgroundWorker worker, ILocation location)
        {
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "CreateWbvForWmo";
            }

            IWbvCreator wc = MeteoIoC.Resolve<IWbvCreator>();

            // The source name is set before CreateWbv, which receives the location. The year range
            // is reset to 0 after the file is made.
            location.DSource = "Meteonorm 6.1";

            int progress = 0;
            worker.ReportProgress(progress, "");

            location.FileName = wc.CreateWbv(location);
            location.GStart = 0;
            location.GEnd = 0;

            // If no file was produced, the location is not updated in the database.
            if (!File.Exists(location.FileName))
            {
                return;
            }

            var wlm = new WbvLocationModel();
            wlm.UpdateLocation(location as Location);
        }

        /// <summary>
        /// Handles the Click event of the Cancel control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CancelClick(object sender, EventArgs e)
        {
            this._meteoSynApi?.SetLastSelectionFalse();
            this.CleanUp();
        }

        /// <summary>
        /// Settings are saved before closing. The "noexit" toggle keeps the form open after OK or
        /// Cancel.
        /// </summary>
        private void CleanUp()
        {
            this._userSettings.Save();
            if (!FeatureToggle.IsOn("noexit"))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the tbList control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void tbList_Click(object sender, EventArgs e)
        {
            this.ShowListView();
        }

        /// <summary>
        /// Shows the WBV view.
        /// </summary>
        private void ShowListView()
        {
            this.MessageContainer.Text = "";
            this._helpId = "4010";

            if (this._listPresenter == null)
            {
                this._listPresenter = MeteoIoC.Resolve<ListPresenter>();
            }

            this._listPresenter.AllowInterpolation(this._withInterpolation);
            this._listPresenter.SetParent(this.tbList);
            this._listPresenter.ShowView();
        }

        private void ShowContextHelp()
        {
            this.ShowContextHelp(this._helpId);
        }

        private void SetContextHelp(string id)
        {
            this._helpId = id;
        }

        /// <summary>
        /// Shows the context help for the given topic id.
        /// </summary>
        /// <param name="id">The help topic id.</param>
        private void ShowContextHelp(string id)
        {
            // The help file is chosen by UI language and looked up next to the executable. For
            // culture de-DE this is help\MeteoSyn_de.chm.
            string chmPath = Path.GetDirectoryName(Application.ExecutablePath);
            string chmName = string.Format(
                @"help\MeteoSyn_{0}.chm", 
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            chmName = Path.Combine(chmPath, chmName);
            // A new form with a created handle serves as the owner window for the help viewer.
            var div = new Form();
            div.CreateControl();
            Help.ShowHelp(div, chmName, HelpNavigator.TopicId, id);
        }

        /// <summary>
        /// Handles the Click event of the btnHelp control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.ShowContextHelp();
        }

        /// <summary>
        /// Handles the Click event of the btnShowLogFile control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnShowLogFile_Click(object sender, EventArgs e)
        {
            // The log folder lies under the common application data folder, not under the user
            // profile.
            string logPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                @"gardazo dalrerel\meteosyn\logs\");
            Process.Start("explorer.exe", logPath);
        }

        #endregion
    }
}
