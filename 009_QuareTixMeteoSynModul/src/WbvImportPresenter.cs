/*
 * Drives the climate-data import tab. It imports WBV files into the user database, rebuilds the
 * climate database on a BackgroundWorker with progress, and converts single files through the
 * IImportManager plug-ins resolved from the container. Plug-ins report through a splash form.
 * After a rebuild or an import, a CountryIsUpdated event is raised so that listeners such as the
 * map presenter reload their cities.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using QuareTix.MeteoSynModul.Properties;
using mnd_pvsol;
using log4net;

namespace QuareTix.MeteoSynModul
{
    public class WbvImportPresenter : IPresenter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(WbvImportPresenter));
        private readonly WbvLocationModel _wbvLocationModel;
        private readonly UserSettings _settings;
        private readonly WbvImportView _view;
        private readonly SplashForm _splash;
        /// <summary>
        /// Kept sorted by DisplayText; ImportFile relies on this order matching the filter string
        /// it builds.
        /// </summary>
        private readonly IImportManager[] _importers;
        private readonly ConfigObj _configObj;

        public WbvImportPresenter(WbvLocationModel wbvLocationModel, WbvImportView view, ConfigObj configObj)
        {
            _settings = MeteoIoC.Resolve<UserSettings>();
            _splash = new SplashForm();

            _configObj = configObj;
            _view = view;
            _wbvLocationModel = wbvLocationModel;
            _view.AttachPresenter(this);
            _importers = MeteoIoC.ResolveAll<IImportManager>();

            // Sorting once here fixes the order used both to build the dialog filter and to map
            // FilterIndex back to an importer.
            Array.Sort(_importers, (x, y) => x.DisplayText.CompareTo(y.DisplayText));
            MessageBus<HideViewsMessage>.Instance.MessageReceiver += HideView;
            string pathToMeteo = ConfigurationHelper.GetMeteoPath(_configObj.IniKey);
            // A missing climate path only shows a warning; construction goes on and the view is
            // still set up.
            if (pathToMeteo.Length == 0)
            {
                MessageBox.Show(Resources.MeteoSynModul_initializeApplication_Es_sind_keine_Klimadaten_installiert_);
            }

            _view.ShowWbvPath(configObj.GetWbvPath());

            // SplashMessage events are forwarded to the splash form shared with file imports.
            DomainEvents.Register<SplashMessage>(s => MessageNotifier(s.Message));
        }

        private void MessageNotifier(string message)
        {
            _splash.ShowMessage(message);
        }

        public void HideView(object s, EventArgs e)
        {
            _view.Hide();
        }

        public void SetParent(TabPage parent)
        {
            _view.Parent = parent;
        }

        public void ShowView()
        {
            string version = string.Format(Resources.WbvImportPresenter_WbvImportPresenter_Version, Info.GetVersionString());
            _view.SetVersionString(version);
            _view.Show();
        }

        public void ImportWbv(string[] wbv)
        {
            // WBV files go into the user path, whereas a rebuild reads from the meteo path; each
            // path is looked up separately.
            string databasePath = ConfigurationHelper.GetMeteoUserPath(_configObj.IniKey);
            if (databasePath.Length == 0)
            {
                MessageBox.Show(Resources.MeteoSynModul_initializeApplication_Es_sind_keine_Klimadaten_installiert_);
                return;
            }

            foreach (var file in wbv)
            {
                _wbvLocationModel.ImportWbv(file, databasePath);
            }
        }

        public void ReCreateDatabase()
        {
            string path = ConfigurationHelper.GetMeteoPath(_configObj.IniKey);
            if (path.Length == 0)
            {
                MessageBox.Show(Resources.MeteoSynModul_initializeApplication_Es_sind_keine_Klimadaten_installiert_);
                return;
            }

            // WorkerReportsProgress must be true, or ReportProgress in ImportWbvInBackground
            // throws InvalidOperationException.
            var worker = new BackgroundWorker
                             {
                                 WorkerReportsProgress = true
                             };
            worker.DoWork += (s, e) => ImportWbvInBackground(worker);
            worker.ProgressChanged += ProgressChanged;
            worker.RunWorkerCompleted += wbvImported;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs whether or not the rebuild threw; e.Error is not checked.
        /// </summary>
        private void wbvImported(object sender, RunWorkerCompletedEventArgs e)
        {
            _view.ImportFinished();
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _view.ReportProgress(e.ProgressPercentage, e.UserState as string);
        }

        private void ImportWbvInBackground(BackgroundWorker worker)
        {
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "ImportWbvInBackground";
            }
            // A fresh model is built on the worker rather than using the shared _wbvLocationModel.
            var model = new WbvLocationModel();
            int progressPercentage = 0;
            string path = ConfigurationHelper.GetMeteoPath(_configObj.IniKey);
            var result = model.ReCreateDatabase(path);
            // The reported "percentage" is a running message count: the third message reports 3,
            // and it can exceed 100.
            foreach (var message in result)
            {
                progressPercentage += 1;
                worker.ReportProgress(progressPercentage, message);
            }
            // An empty code tells MapPresenter to fall back to the selected location's country.
            var countryIsUpdated = new CountryIsUpdated();
            countryIsUpdated.CountryCode = "";
            DomainEvents.Raise(countryIsUpdated);
        }

        public void AllowInterpolation(bool withInterpolation)
        {
            _view.ShowMeteoSyn(withInterpolation);
        }

        public void OpenMeteonormLink()
        {
            System.Diagnostics.Process.Start("http://www.meteonorm.com/" + System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName + "/");
        }

        public string ImportDwd(string[] fileNames)
        {
            var dwdImporter = MeteoIoC.Resolve<DWDImporter>();
            // Only the first file name is converted, so the array must hold at least one entry.
            return dwdImporter.Convert(fileNames[0]);
        }

        public void SetWbvPath()
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                // The folder is read and written through a ConfigObj resolved from the container
                // rather than the injected _configObj.
                ConfigObj conf = MeteoIoC.Resolve<ConfigObj>();
                folderBrowserDialog.SelectedPath = conf.GetWbvPath();
                folderBrowserDialog.Description = Resources.Ordner_auswählen;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    conf.SetWbvPath(folderBrowserDialog.SelectedPath);
                    _view.ShowWbvPath(conf.GetWbvPath());
                    // Choosing a folder always triggers a full database rebuild.
                    ReCreateDatabase();
                }
            }
        }

        public void ImportFile()
        {
            string fileFilter = string.Empty;
            foreach (var importManager in _importers)
            {
                // Filters are joined with '|' and the trailing one is trimmed, e.g. "A|*.a" and
                // "B|*.b" give "A|*.a|B|*.b". FilterIndex then lines up with _importers only if
                // each filter holds one description/pattern pair.
                fileFilter += importManager.ExtensionFilter + '|';
            }
            fileFilter = fileFilter.Trim('|');

            using (var openKlimaDialog = new OpenFileDialog())
            {
                openKlimaDialog.Filter = fileFilter;
                if (openKlimaDialog.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex is 1-based, hence the minus one.
                    IImportManager selectedImporter = _importers[openKlimaDialog.FilterIndex - 1];
                    selectedImporter.FileToConvert = openKlimaDialog.FileName;
                    ImportSelectedFile(selectedImporter);
                }
            }
        }

        public void ImportFile(object selectedItem)
        {
            if (selectedItem == null)
            {
                return;
            }
            // The selected item must be an IImportManager, or the cast throws.
            var selectedImporter = (IImportManager)selectedItem;
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = selectedImporter.ExtensionFilter;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    selectedImporter.FileToConvert = openFileDialog.FileName;
                    ImportSelectedFile(selectedImporter);
                }
            }
        }

        private void ImportSelectedFile(IImportManager selectedImporter)
        {
            Log.Info(selectedImporter.ExtensionFilter);
            Log.Info(selectedImporter.FileToConvert);
            _splash.TopMost = true;
            // The splash is cleared of any earlier message before it is shown.
            _splash.ProgressChanged(new ProgressMessage
                                        {
                                            Content = ""
                                        });
            _splash.Show();
            var background = new BackgroundWorker();
            background.WorkerReportsProgress = true;
            background.ProgressChanged += ProgressReport;
            background.DoWork += (s, e) => ImportClimateDataInBackground(background, selectedImporter);
            background.RunWorkerCompleted += ImportDone;
            background.RunWorkerAsync();
        }

        private void ImportDone(object sender, RunWorkerCompletedEventArgs e)
        {
            var countryIsUpdated = new CountryIsUpdated();
            // The update names the code "DEU", so MapPresenter reloads cities for that code. The
            // splash is hidden whether or not the conversion threw.
            countryIsUpdated.CountryCode = "DEU";
            DomainEvents.Raise(countryIsUpdated);
            _splash.Hide();
        }

        private void ImportClimateDataInBackground(BackgroundWorker sender, IImportManager importer)
        {
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "ImportClimateDataInBackground";
            }
            try
            {
                // Worker threads do not take the UI thread's culture, so it is set here for the
                // importer. A failure is logged and the import continues with the existing
                // culture.
                Thread.CurrentThread.CurrentCulture = ConfigurationHelper.CurrentUILanguage;
                Thread.CurrentThread.CurrentUICulture = ConfigurationHelper.CurrentUILanguage;
            }
            catch (Exception exception)
            {
                Log.Info(exception.Message);
            }

            importer.Convert();
            Log.Info(importer.Message);
            // A single report carries the importer's message; ProgressReport drops reports whose
            // state is null.
            sender.ReportProgress(0, importer.Message);
            // Completion is delayed by two seconds, so the message stays on the splash before
            // ImportDone hides it.
            Thread.Sleep(2000);
        }

        private void ProgressReport(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            if (progressChangedEventArgs.UserState == null)
            {
                return;
            }
            var progressMessage = new ProgressMessage
            {
                Content = progressChangedEventArgs.UserState.ToString()
            };
            _splash.ProgressChanged(progressMessage);
        }
    }
}
