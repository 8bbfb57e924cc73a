/*
 * Starts the desktop application and holds a single-instance lock for as long as it runs. Main
 * loads program and config values, refuses a second instance, then reads the feature set. It asks
 * for a language if none is stored and builds the database context behind a splash screen. It then
 * opens or creates a project, wires the status panel, workflow button panel and error bar into the
 * main form, and runs the message loop. Both global exception hooks mark the presenter as crashed
 * and pass through HandleException, which can file an issue report before exiting.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.WorkflowManager;
using QuareTix.Properties;
using QuareTix.Interfaces;
using InverterWiring;
using ReportPages;

namespace App.Startup
{
    internal partial class Program
    {
        /// <summary>
        /// Created with initial ownership in Main and released only after the message loop ends, so
        /// the named mutex marks a running instance for the whole session.
        /// </summary>
        static Mutex _mutex;
        static QuareTix.TelriLor.Alsavex_ShowHelp _showHelp;

        [STAThread]
        static void Main(string[] cmdLineParameter)
        {
            // Both calls must run before any window is created; WinForms throws if compatible text
            // rendering is set after the first window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Logger
            if (QuareTix.Properties.Settings.Default.EnableLogging)
            {
                // Logging is configured only when the EnableLogging setting is on; otherwise no
                // logging configuration is applied here.
                AlsavexLoggingConfiguration.Configure(true);
            }

            //Globale Fehlerbehandlung
            Application.ThreadException += OnThreadException;
            // Hooked before any config, database or UI work, so failures in the steps below reach
            // the error dialog.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
                    
            #region ProgrammInfo und Pfade setzen

            //ProgramValues            
            ConfigController cntrl = new ConfigController();
            // Program values are set before the mutex is created and before the splash screen is
            // built, both of which read from ProgramInfo.
            cntrl.SetProgramValues();

            //Settings
            cntrl.SetConfigValues();

            //Programmstart nur einmalig zulassen
            _mutex = new Mutex(true, ProgramInfo.MutexName, out bool start);
            // Short-circuit: the instance file is locked only when this process created the mutex,
            // and start stays true only if both succeed.
            start = start && LockInstanceFile();
            if (!start)
            {
                MessageBox.Show(QuareTix.Properties.Resources.DieAnwendungIstBereitsGestartet);
                // Ends the process with -1 before any splash screen or main form is shown.
                System.Environment.Exit(-1);
            }
            #endregion

            #region Features setzen

            //Features laden
            var features = FeatureSettings.ReadFeatures(ConfigInfo.GetConfigXml(ConfigInfo.FeaturesXml));

            // The feature manager is stored statically before the constraint manager is requested
            // and before any PVDBViewLoader is created.
            PVDBViewLoader.FeaturesManager = features;

            var constraints = PVDBViewLoader.GetConstraintManager();

            #endregion

            #region Preload Sprachenliste 

            //Sprachenliste einlesen 
            var sprachenList = new Sprachliste(features);

            // The language dialog appears only when language selection is an enabled feature and
            // no language has been stored yet.
            if (features.LanguageSelection && IniObj.Instance.Sprache.IsEmpty())
            {
                var sp = new SprachenDialog(sprachenList);
                sp.ShowDialog();
            }

            #endregion

            // If a required document is missing, the process ends here with -1, and this code
            // shows no message.
            if (!cntrl.CheckAllDocumentsExists())
            {
                System.Environment.Exit(-1);
            }

            #region Splash erstellen

            //Splash anzeigen
            var firstForm = new FormSplash();
            firstForm.CopyrightInfo = string.Empty;
            var firstFormTemp = firstForm;
            if (ProgramInfo.CopyRightInSplashVisible)
                firstFormTemp.CopyrightInfo = string.Format(QuareTix.Properties.Resources.RS_Copyright, DateTime.Today.Year);
                
            firstForm.VersionsnummerRelease = ProgramInfo.ProgrammNameVersionRelease;

            // The splash form takes the size of the bitmap, and the bitmap is applied with alpha
            // 255 only after Show.
            var image = new Bitmap(ConfigInfo.ImageSplashPath);
            firstForm.Width = image.Width;
            firstForm.Height = image.Height;
            firstForm.SplashStartY = ProgramInfo.SplashStartY;
            firstForm.TextColor = ColorsPV.SplashFontColor;
            
            firstForm.Show();
            firstForm.SetBitmap(image, 255);
            #endregion

            #region Contextinitalisation

            //PVDB 35
            var csConfiguration = new QuareTix.Infrastructure.IoCFactoryConfiguration();
            // The database file path and the executable name must be on the configuration before
            // Initzialize, because the context resolved below comes from this container.
            csConfiguration.SdfFilePath = ConfigInfo.DbUserPath;
            csConfiguration.ExeName = System.IO.Path.GetFileNameWithoutExtension(QuareTix.Common.FileFunctions.ExeName);

            QuareTix.Infrastructure.IoCFactory.Initzialize(csConfiguration);

            try
            {
                //PVDB35 Entities
                QuareTix.DB.PV3.EntitiesAdapter.Instance().Context = QuareTix.Infrastructure.IoCFactory.Resolve<PVDB3Context>();
            }
            catch (Exception e)
            {
                // The splash is sent back so the message box is visible, then the process exits,
                // since nothing below can run without the context.
                firstForm.SendToBack();
                MessageBox.Show(string.Format("{0}:\n\n{1}\n\n{2} \n\n{3}", QuareTix.Properties.Resources.RS_Fehler, e.Message, QuareTix.Properties.Resources.RS_MicrosoftSQLServerCompactError, QuareTix.Properties.Resources.RS_DieAnwendungWirdJetztBeendet));
                System.Environment.Exit(-1);
            }
            #endregion

            // The splash closes once the context exists, before database conversion, update and
            // any dialogs.
            firstForm.Close();
            firstForm.Dispose();

            //PVDB31 to 35 Konvertierung
            var viewL = new PVDBViewLoader();
            viewL.ConvertDb31To35();

            //Programm und Datenbank updaten
            if (IniObj.Instance.Update.IsOnceADay &&
                !DateTime.Today.Equals(IniObj.Instance.Update.LastUpdate))
            {
                // The update runs at most once per calendar day, and only when the once-a-day
                // option is on and the last update date differs from today.
                viewL.UpdateProgramAndDB(true);
            }

            //Sets the Handler methods
            Handler();

            #region Regionaleinstellungen setzen

            //Regional Settings noch nicht gesetzt
            if (!IniObj.Instance.ProjectNew.IsInitialised)
            {
                //Regional Settings initialisieren mit TemplateSetting by culture
                IniObj.Instance.ProjectNew.InitialiseRegionalTemplateSettingByCulture();

                // The regional dialog appears only on first use, and IsInitialised is set after it
                // closes whatever the user did in it.
                var frm = new FormSetRegionalSettings(features, features);
                frm.TopMost = true;
                frm.ShowDialog();

                //Regional Settings festlegen
                IniObj.Instance.ProjectNew.IsInitialised = true;
            }
            #endregion

            #region Abschluss Init und Main

            //Initial Project           
            ModelClass.NewProject();
            // A new empty project always exists first. The first argument replaces it only if the
            // file exists and passes the loadable check; otherwise the empty project stays.
            if (cmdLineParameter.Length > 0 && System.IO.File.Exists(cmdLineParameter[0]))
            {
                //Projektdatei vorhanden                            
                if (Load.CheckProjectFileLoadable(cmdLineParameter[0]))
                {
                    Load.LoadProject(cmdLineParameter[0]);
                    // Storing the file name also lets crash reports attach this project instead of
                    // the default values file.
                    ModelClass.Instance.FileName = cmdLineParameter[0];
                    // After loading, the first wiring system is selected and all systems are
                    // recalculated.
                    InverterWiringController.GetInstance().SetSelectedIndex(0);
                    InverterWiringController.GetInstance().RecalculateAllSystems(false);
                }
            }
            #endregion

            //Main
            var mainView = new FormMain(constraints, features);

            //Statusleiste & StatusController
            var btnPanelPresenter = new ReportStatusStore();
            var statusController = new StatusPanel(btnPanelPresenter);
            // The status panel calls back into the main form to shrink or grow the project status
            // area, and the form reports status through the panel's interface.
            statusController.ToggleStatusPannel = mainView.ShrinkOrGrowProjectStatus;
            mainView.StatusObserver = statusController.StatusInterface;
                        
            //Button Panel & Workflow
            var workflowController = new WorkflowController(features);
            var btnPanel = new UcBtnPanel();
            workflowController.ButtonPanel = btnPanel;
            workflowController.MainPresenter = mainView.Presenter;

            //Footer Fehler- & Infoanzeige 
            var eBar = new UcErrorBar();
            FehlerController.Instance.StatusBar = eBar;

            // Each control is placed in its host panel and then docked to fill it.
            mainView.PnNavigation.Controls.Add(btnPanel);
            mainView.PnStatusBar.Controls.Add(eBar);
            mainView.Pa_Projektstatus.Controls.Add(statusController);
            btnPanel.Dock = DockStyle.Fill;
            eBar      .Dock = DockStyle.Fill;
            statusController.Dock = DockStyle.Fill;

            //StatusCotrollerFirstStep
            workflowController.Initialize(statusController.StatusInterface, features);

            workflowController.SetPagesForProjectType();

            // A failure to initialise the PVSOL DLL only shows its message, and the application
            // still starts.
            try
            {
                var pvsolLoader = new PvsolWrapper();
                pvsolLoader.InitializeDll();
            }
            catch (Exception e)
            {
                firstForm.SendToBack();
                MessageBox.Show(e.Message);
            }

            // Blocks until the main form closes; cleanup and mutex release run only after that.
            Application.Run(mainView);
            cntrl.CleanUp();

            if (_mutex != null)
            {
                // Released on the same thread that created the owned mutex, as Mutex requires.
                _mutex.ReleaseMutex();
                _mutex.Dispose();
            }
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // The crash flag is set before the error dialog is shown.
            MainPresenter.IsCrashed = true;
            HandleException(args.ExceptionObject as Exception, "Unhandled Exception");
        }

        static void OnThreadException(object sender, ThreadExceptionEventArgs args)
        {
            MainPresenter.IsCrashed = true;
            HandleException(args.Exception, "Exception");
        }

        static void HandleException(Exception ex, string context)
        {
            ALSAVEX_Mantis _reporter = new ALSAVEX_Mantis(ex, context);

            FormError errorDialog;
            // The dialog shows the exception message and the reporter's generated description.
            var mydialog = new FormError { ExceptionText = ex.Message, ExceptionReport = _reporter.Description };
            errorDialog = mydialog;
            errorDialog.ShowDialog();

            // A report is filed only when the user chooses Send in the dialog.
            if (errorDialog.Send)
            {
                //Report issue
                var additionalSummary = ProgramInfo.ProgramNameLong + " crashed. Summary: " + _reporter.Summary;
                _reporter.Summary = additionalSummary;

                //Description
                string originalDescription = _reporter.Description;
                // The description is rebuilt in order: a fill-in header, the stored language, the
                // original generated text, then any extra text from the user.
                _reporter.Description = "Description:" + "\n\nPlease fill here: \n" + "****** " + ProgramInfo.ProgramNameLong + " crashed ******\n";
                _reporter.Description = _reporter.Description + "Sprache: " + IniObj.Instance.Sprache + "\n";

                _reporter.Description = _reporter.Description + originalDescription;

                if (errorDialog.ExtraText != null)
                {
                    _reporter.Description = _reporter.Description + "****** Additional Info ******\n" + errorDialog.ExtraText + "*****" + "\n";
                }

                string path = String.Empty;
                // The issue is reported first because attaching the project needs the returned
                // issue id.
                var issueId = _reporter.ReportIssue();

                #region Attachment errorDialog.IncludeProject
                //Send current Project
                if (errorDialog.IncludeProject)
                {
                    // Attaches the current project file if it has a name, otherwise the default
                    // project values file.
                    path = ConfigInfo.ProjectDefaultValuesPath;
                    if (!string.IsNullOrEmpty(ModelClass.Instance.FileName))
                    {
                        path = ModelClass.Instance.FileName;
                    }
                    _reporter.AddAttachment(path, issueId);
                }
                #endregion
            }
            // Exits the application whether or not a report was sent.
            System.Windows.Forms.Application.Exit();
        }

        public Program()
        {
        }

        /// <summary>
        /// Ignores its argument and opens the help topic for registration through a new
        /// ConfigController.
        /// </summary>
        private static void ShowRegistrationHelp(object o)
        {                       
            var cntrl = new ConfigController();
            cntrl.ShowHelp(HelpIDs.Registrierung);
        }
    }
}
