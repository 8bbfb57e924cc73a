/*
 * Handles the main window's project file commands: new, open, import, template handling and
 * saving, plus registration, update checks and database export. Most open-type commands follow the
 * same chain: the availability check ShowNotAvailable, the save prompt SpeichernDialog, a file
 * dialog, UnLoadPage, the load, then refreshing the window title and jumping to the project page.
 * Save commands stop first if FehlerController still holds errors. They then push control values
 * into the model with SaveForm before writing. The file name kept in ModelClass.Instance decides
 * whether Speichern asks for a path, and m_project_load_path carries the last used folder between
 * the open and save dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.BayerFunctions;
using QuareTix.DB.PV;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVexpress;
using QuareTix.PluginLoaderTwoWay;
using QuareTix.Properties;
using QuareTix.WorkflowManager;
using QuareTix.WebServices;
using QuareTix.ALSAVEXGui;
using QuareTix.PVexpress.Forms;
using QuareTix.TelriLor;
using QuareTix.PV.Extensions.Contracts;
using QuareTix.Dic;
using QuareTix.PVSOL.Support;
using QuareTix.PVSOL.Geometrieobjekte.PerspektivischesObjekt;
using QuareTix.PVexpress.Verschattung;
using System.ComponentModel.Composition.Hosting;
using QuareTix.Plugin;
using InverterWiring;

namespace QuareTix.PVexpress.Deklarationen
{
    public class MainPresenter : IMainPresenter
    {
        #region private members

        private const string FILETYPE = "PV*express Ver. 3 Dateien (*.pva)|*.pva";

        private readonly IMainView m_mainView;
        /// <summary>
        /// Folder shared by the open and save dialogs. It starts as ConfigInfo.UserProjectsDir on
        /// first use and is replaced by the chosen file's folder each time a dialog ends with OK.
        /// </summary>
        private string m_project_load_path;

        #endregion private members

        #region interface IMainPresenter

        public MainPresenter(IMainView v)
        {
            m_mainView = v;
        }

        public MainPresenter()
        {
            if (m_mainView == null)
                throw new Exception("error creating m_mainView");
        }

        public static bool IsCrashed { get; set; }

        /// <summary>
        /// Callers invoke this without a null check, so it must be assigned before GoToStartPage or
        /// GoToCurrentView runs.
        /// </summary>
        public GoToPageEvent GoToSelectedItem { private get; set; }

        public string ProjFilter
        {
            // The resource filter text contains the literal "PV*SOL", which is swapped for the
            // running product's name so the dialog shows the right label.
            get { return Resources.RS_PVSOLbasicProjektDateiEngung.Replace("PV*SOL", ProgramInfo.ProductName); }
        }

        public ResetPagesEvent ResetPagesForTranslation { get; set; }

        /// <summary>
        /// Optional callback that rebuilds the page set after a project is loaded or created; every
        /// caller checks it for null first.
        /// </summary>
        public NewProjectPagesEvent SetPagesForProjectType { private get; set; }

        public bool WebShopVisible
        {
            get
            {
                // Visibility comes from the view's menu feature manager rather than from state
                // kept here.
                return m_mainView.MenuFeatureManager.GuiItemVisible(Dic.Bauelementeverwaltung.PVSOLbasic);
            }
        }

        private string PVFilter
        {
            get { return Resources.RS_PVSOLbasicDateiEndung.Replace("PV*SOL", ProgramInfo.ProductName); }
        }

        private string TemplateFilter
        {
            get { return Resources.RS_PVExpressVorlagenPvtmpPvtmp.Replace("PV*SOL", ProgramInfo.ProductName); }
        }

        public void ImportFromPvsol()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (SpeichernDialog())
                return;

            string filename;
            int ret;

            try
            {
                // Returning from inside the try still runs the finally block, so the cursor is
                // reset even when the dialog is cancelled.
                filename = OpenPvFileDialog(Resources.RS_PVSOLbasicImportieren);
                if (filename.IsEmpty())
                    return;

                Cursor.Current = Cursors.WaitCursor;
                UnLoadPage();
                // Return codes handled below: 0 means success, -1 means some records were not
                // imported, and -2 means the project was not imported. Both failure cases only
                // produce an information message.
                ret = Load.ImportPvexpressProject(filename);
                if (ret == 0)
                {
                    // On success the first inverter wiring entry is selected and all systems are
                    // recalculated, the same steps LoadPvFile performs after a normal load.
                    InverterWiringController.GetInstance().SetSelectedIndex(0);
                    InverterWiringController.GetInstance().RecalculateAllSystems(false);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // The page set and start page are refreshed after any import outcome, including
            // failures, because the old page was already unloaded.
            if (SetPagesForProjectType != null)
                SetPagesForProjectType();

            GoToStartPage();

            if (ret == -1)
            {
                FehlerController.Instance.SendErrors(new ErrorObj(ErrorMessages.DatensaetzeNichtImportiert,
                                                                  ErrorType.Information));
            }

            if (ret == -2)
            {
                FehlerController.Instance.SendErrors(new ErrorObj(ErrorMessages.ProjektNichtImportiert, ErrorType.Information));
            }
        }

        /// <summary>
        /// Methode zum Löschen aller freigegebenenen Controls von Views.
        /// </summary>
        public void UnLoadPage()
        {
            m_mainView.UnLoadPage();
        }

        /// <summary>
        /// Methode lädt ein View
        /// </summary>
        public void LoadPage(Page mainPage)
        {
            m_mainView.LoadPage(mainPage);
        }

        public void NeuMitVorlage()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (SpeichernDialog())
                return;

            // Clearing the file name makes a later Speichern open the save dialog instead of
            // writing back to the template. The name is cleared even if the following dialog is
            // cancelled.
            ModelClass.Instance.FileName = null;
            string filename = OpenPvFileDialog(TemplateFilter);
            if (filename.IsEmpty())
                return;

            UnLoadPage();
            // LoadFromTemplate, unlike OpenPvFile, does not store the template's path as the
            // project file name.
            LoadFromTemplate(filename);

            m_mainView.SetMainFormText();

            GoToStartPage();
        }

        public void NeuesProjekt()
        {
            if (SpeichernDialog())
                return;

            UnLoadPage();

            ModelClass.Instance.FileName = null;
            // NeuesProjekt skips the availability check that the other commands run first.
            ModelClass.NewProject();

            if (SetPagesForProjectType != null)
                SetPagesForProjectType();

            m_mainView.SetMainFormText();

            GoToStartPage();
        }

        public void OpenFixProject(string fileName)
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (fileName.IsEmpty())
                return;

            // Existence is checked before the save prompt, so the user is not asked to save when
            // the requested file is missing.
            if (!File.Exists(fileName))
            {
                MessageBox.Show(String.Format(Resources.RS_DateiNichtVorhanden, fileName));
                return;
            }

            if (SpeichernDialog())
                return;

            UnLoadPage();

            OpenPvFile(fileName);

            m_mainView.SetMainFormText();

            GoToStartPage();
        }

        /// <summary>
        /// Method to open a PVSOLbasic project.
        /// </summary>
        public void OpenProject()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (SpeichernDialog())
                return;

            string filename = OpenPvFileDialog(PVFilter);
            if (filename.IsEmpty())
                return;

            UnLoadPage();

            OpenPvFile(filename);

            m_mainView.SetMainFormText();

            GoToStartPage();
        }

        #region menu template

        public void OpenTemplateDialog()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (SpeichernDialog())
                return;

            string filename = OpenPvFileDialog(TemplateFilter);
            if (filename.IsEmpty())
                return;

            UnLoadPage();

            // Templates opened here go through OpenPvFile, so the template path becomes the
            // project file name and a later save writes back to the template.
            OpenPvFile(filename);

            m_mainView.SetMainFormText();

            GoToStartPage();
        }

        #endregion menu template

        public void Register()
        {
            FormAbout form = new FormAbout(FormAbout.AboutStart.Freischalten, m_mainView.MenuFeatureManager);
            form.ShowDialog();
            m_mainView.SetMainFormText();
        }

        public void SetDataFromPlugin(PluginProjectDataModel pluginProjectDataModel)
        {
            // The plugin data is only applied if its project file exists and loads; otherwise the
            // method returns without touching the model.
            if (!File.Exists(pluginProjectDataModel.ProjectFileName))
                return;
            #region open file

            if (!OpenPvFile(pluginProjectDataModel.ProjectFileName))
                return;

            m_mainView.SetMainFormText();

            #endregion open file

            #region init variables

            Adresse clientAdress = ModelClass.Instance.ProjectData.KundenAdresse;
            Adresse systemAdress = ModelClass.Instance.ProjectData.AnlagenStandort;
            CustomerData customerData = ModelClass.Instance.ProjectData.CustomerDetails;
            ProjectdataModel m_projectData = ModelClass.Instance.ProjectData;

            ModuleArea mFeld = ModelClass.Instance.PVModule.ModulfeldSelected;

            // Takes the first wiring of the first group. ElementAt throws if either sequence is
            // empty, so the loaded project must contain at least one inverter wiring.
            WrObj wrobj =
                ModelClass.Instance.InverterData.Verschaltungen.ElementAt(0).ElementAt(0);

            #endregion init variables

            // set clientAdress
            clientAdress.City.Value = pluginProjectDataModel.ClientAdressCity;
            clientAdress.ZIPCode.Value = pluginProjectDataModel.ClientAdressZipCode;
            clientAdress.RoadAndNumber.Value = pluginProjectDataModel.ClientAdressRoadAndNumber;
            clientAdress.State.Value = string.Empty;
            clientAdress.Country.Value = pluginProjectDataModel.ClientCountry;

            // project description
            m_projectData.Projektbeschreibung.Value = pluginProjectDataModel.Comment;

            // set systemAdress
            systemAdress.City.Value = pluginProjectDataModel.SystemAdressCity;
            systemAdress.ZIPCode.Value = pluginProjectDataModel.SystemAdressZipCode;
            systemAdress.RoadAndNumber.Value = pluginProjectDataModel.SystemAdressRoadAndNumber;
            systemAdress.State.Value = string.Empty;
            systemAdress.Country.Value = pluginProjectDataModel.SystemCountry;

            // complete adress to city
            string adressMainPartInCity = pluginProjectDataModel.ClientAdressZipCode + " " + pluginProjectDataModel.ClientAdressCity;
            string adressMainPartInName = pluginProjectDataModel.FirstName + " " + pluginProjectDataModel.LastName;

            System.Text.StringBuilder completeAdress = new System.Text.StringBuilder();
            completeAdress.Append(pluginProjectDataModel.ClientAdressRoadAndNumber);
            completeAdress.Append(", ");
            completeAdress.Append(adressMainPartInCity);

            // Despite its name, this value is built from the system site's zip and city only, e.g.
            // "12345 Town", and goes to the system address.
            string completeClientAdress = pluginProjectDataModel.SystemAdressZipCode + " " + pluginProjectDataModel.SystemAdressCity;
            systemAdress.Anschrift.Value = completeClientAdress;
            clientAdress.Anschrift.Value = completeAdress.ToString();

            // set customerDetails
            customerData.Mail.Value = pluginProjectDataModel.EMail;
            customerData.Telefon.Value = pluginProjectDataModel.Telephone;
            customerData.Telefax.Value = string.Empty;
            customerData.Kundennummer.Value = string.Empty;
            customerData.Unternehmen.Value = string.Empty;
            // The contact person is first and last name joined by one space. If both are empty, it
            // becomes a single space.
            customerData.Ansprechpartner.Value = adressMainPartInName;

            // set projectTitle
            m_projectData.Projekttitel.Value = pluginProjectDataModel.ProjectTitle;

            // set Projektnummer
            m_projectData.Projektnummer.Value = pluginProjectDataModel.OfferingNumber;

            // set climateDataFile
            m_projectData.SetMeteoFile(pluginProjectDataModel.ClimateDataFile);

            // set numberOfModule
            mFeld.Modulanzahl.Value = pluginProjectDataModel.NumberOfModule;

            // set aspect
            mFeld.Modulausrichtung.Value = mFeld.AzimutToAusrichtung(pluginProjectDataModel.Azimut, ModelClass.Instance.ProjectData.GeometricData.IsNordHalbkugel);

            // change counting from slope to ModuleCount
            mFeld.IdxEingabeDirektGrafisch = ModuleArea.Generatorauslegung.Modulanzahl;

            // at least set the slope
            mFeld.Modulneigung.Value = pluginProjectDataModel.Inclination;

            // set count of modules in this inverter
            wrobj.Haeufigkeit = pluginProjectDataModel.NumberOfModule;

            // validation a lot has changed, we need this
            new ValidationWr(wrobj).ReCalculate(true);

            #region repaint

            // Invalidate marks the current view for repaint, and Update forces the repaint
            // immediately instead of waiting for the message loop.
            m_mainView.M_CurrentView.Invalidate();
            m_mainView.M_CurrentView.Update();

            #endregion repaint
        }

        public void ShowAboutBox()
        {
            m_mainView.ShowAboutBox();
        }

        public void Speichern()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            // Saving is refused while any error is pending. The method returns silently, relying
            // on the error display to inform the user.
            if (!FehlerController.Instance.ContainsNoErrors())
                return;

            // Writes pending control edits into the model first; otherwise a value still being
            // edited would be missing from the saved file.
            SaveForm();

            string filename = ModelClass.Instance.FileName;
            if (filename != null)
            {
                // A current name ending in ".pvpro" is discarded, which forces the save dialog
                // instead of writing to that file.
                if (filename.EndsWith(".pvpro"))
                {
                    filename = null;
                }
            }

            if (String.IsNullOrEmpty(filename))
            {
                filename = SavePvFileDialog(ProjFilter);
            }

            if (filename.IsEmpty())
                return;

            // For a read-only target, the file name is cleared and Speichern calls itself. Because
            // the name is now null, the dialog opens again, and this repeats until a writable path
            // is chosen or the dialog is cancelled.
            if (File.Exists(filename) && (File.GetAttributes(filename) & FileAttributes.ReadOnly) ==
                FileAttributes.ReadOnly)
            {
                MessageBox.Show(Resources.DieDateiIstSchreibgeschuetztBitteWaehlenSieEinenAnderenSpeicherort);
                ModelClass.Instance.FileName = null;
                Speichern();
            }
            else
            {
                SaveToFile(filename);
            }
        }

        /// <summary>
        /// Returns true only for Cancel, which makes every caller abort its command. Yes saves and
        /// then returns false, and No returns false without saving, so both let the caller
        /// continue.
        /// </summary>
        public bool SpeichernDialog()
        {
            DialogResult result = MessageBox.Show(Resources.SollenIhreAenderungenGespeichertWerden,
                Resources.rs_Bestaetigung, MessageBoxButtons.YesNoCancel);

            if (result == DialogResult.Yes)
            {
                Speichern();
            }

            if (result == DialogResult.Cancel)
            {
                return true;
            }

            return false;
        }

        public void SpeichernUnter()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (!FehlerController.Instance.ContainsNoErrors())
                return;

            SaveForm();

            // Unlike Speichern, this always asks for a path, even when the project already has a
            // file name.
            string filename = SavePvFileDialog(ProjFilter);
            if (filename.IsEmpty())
                return;

            SaveToFile(filename);
        }

        public void TestForUpdate()
        {
            PVDBViewLoader loader = new PVDBViewLoader();
            loader.UpdateProgramAndDB(false);
        }

        /// <summary>
        /// Method to save a PVSOLbasic project as template.
        /// </summary>
        public void VorlageSpeichern()
        {
            if (!ShowNotAvailable(ProgramInfo.DomainPv))
                return;

            if (!FehlerController.Instance.ContainsNoErrors())
                return;

            SaveForm();

            string filename = SavePvFileDialog(TemplateFilter);
            if (filename.IsEmpty())
                return;

            // Calls Save.SaveProject directly instead of SaveToFile, so the project's own file
            // name and window title remain unchanged after saving a template.
            Save.SaveProject(filename);
        }

        #endregion interface IMainPresenter

        #region nonaccessible

        /// <summary>
        /// Methode zum Ausführen von GoToSelectedItem event. Transition zum Projekt-Eingabe page.
        /// </summary>
        internal void GoToStartPage()
        {
            // The page key is the enum member's name, so the receiver must register pages under
            // those names.
            GoToSelectedItem(MainPagesEnum.ucProject.ToString());
        }

        internal void GoToCurrentView()
        {
            // The page key is the name of the current page's class.
            GoToSelectedItem(m_mainView.M_CurrentView.GetType().Name);
        }

        public GoToFixPageEvent GoToNextPage { get; set; }

        public GoToFixPageEvent GoToPreviousPage { get; set; }

        // ---------------------------------------------------------------
        /// <summary>
        /// private methode to open the PVFileDialog
        ///
        /// </summary>
        /// <param name="filterName"></param>
        private string OpenPvFileDialog(string filterName)
        {
            if (string.IsNullOrEmpty(m_project_load_path))
            {
                m_project_load_path = ConfigInfo.UserProjectsDir;
            }

            string fileName = String.Empty;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = m_project_load_path;
            dialog.Filter = filterName;
            dialog.FilterIndex = 1;
            // RestoreDirectory puts the process's working directory back after the dialog. The
            // chosen folder is remembered separately in m_project_load_path.
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileName = dialog.FileName;
                m_project_load_path = Path.GetDirectoryName(fileName);
            }

            return fileName;
        }

        // ---------------------------------------------------------------
        /// <summary>
        ///  private method to open a PVsol File
        /// </summary>
        /// <param name="fileName"></param>
        private bool OpenPvFile(string fileName)
        {
            // The loadability check runs before any model change, so an unreadable file leaves the
            // current project intact.
            bool isOk = Load.CheckProjectFileLoadable(fileName);

            if (isOk)
            {
                Cursor.Current = Cursors.WaitCursor;

                LoadPvFile(fileName);

                Cursor.Current = Cursors.Default;
                // The file name is stored only after a successful load; it is the path Speichern
                // later writes to without asking.
                ModelClass.Instance.FileName = fileName;
                m_mainView.M_CurrentView.Invalidate();
                m_mainView.M_CurrentView.Update();

                if (SetPagesForProjectType != null)
                    SetPagesForProjectType();
            }
            // Only SetDataFromPlugin acts on the result. The menu commands refresh the title and
            // go to the start page either way.
            return isOk;
        }

        // ---------------------------------------------------------------
        /// <summary>
        /// Private method to load a new PVSOLbasic project on a template.
        /// </summary>
        /// <param name="fileName"></param>
        private void LoadFromTemplate(string fileName)
        {
            bool isOk = Load.CheckProjectFileLoadable(fileName);

            if (!isOk)
                return;

            LoadPvFile(fileName);

            m_mainView.M_CurrentView.Invalidate();
            m_mainView.M_CurrentView.Update();

            if (SetPagesForProjectType != null)
                SetPagesForProjectType();
        }

        private void SaveForm()
        {
            // Collects every control under the current view and flattens their DataBindings into
            // one sequence. WriteValue then pushes each control's current value into its bound
            // data source.
            IEnumerable<Control> allControls = GuiConfig.GetAllControls(m_mainView.M_CurrentView);
            IEnumerable<Binding> bindingQuery = from controls in allControls
                                                from Binding bindings in controls.DataBindings
                                                select bindings;
            foreach (Binding b in bindingQuery)
                b.WriteValue();
        }

        /// <summary>
        /// method to open the SavePvFileDialog
        /// </summary>
        /// <param name="filterName"></param>
        private string SavePvFileDialog(string filterName)
        {
            if (string.IsNullOrEmpty(m_project_load_path))
            {
                m_project_load_path = ConfigInfo.UserProjectsDir;
            }

            string fileName = String.Empty;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = m_project_load_path;
            dialog.Filter = filterName;
            dialog.FilterIndex = 1;
            // The suggested name is the current file name without extension. With no file name, it
            // falls back to the project title passed through FileFunctions.AdjustPath.
            dialog.FileName = Path.GetFileNameWithoutExtension(ModelClass.Instance.FileName);
            if (String.IsNullOrEmpty(ModelClass.Instance.FileName))
                dialog.FileName = FileFunctions.AdjustPath(ModelClass.Instance.ProjectData.Projekttitel.Value);
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    fileName = dialog.FileName;
                    m_project_load_path = Path.GetDirectoryName(fileName);
                }
                catch (PathTooLongException)
                {
                    MessageBox.Show(Resources.RS_PfadZuLang);
                    return SavePvFileDialog(filterName);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.RSNochmalSpeichern);
                    return SavePvFileDialog(filterName);
                }
            }

            return fileName;
        }

        public void SaveDb()
        {
            // The database file name keeps only ASCII letters of the product name, e.g. "Ab-c 2"
            // becomes "Abc".
            var dbName = System.Text.RegularExpressions.Regex.Replace(ProgramInfo.ProductName, "[^A-Za-z]", string.Empty);
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = ConfigInfo.UserDir;
            dialog.Filter = String.Format("{0} Dateien (*.sdf)|*.sdf", dbName);
            dialog.FilterIndex = 1;
            dialog.FileName = Path.GetFileNameWithoutExtension(dbName);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Copies the user database over any existing file at the chosen path, since
                // overwrite is true.
                File.Copy(ConfigInfo.DbUserPath, dialog.FileName, true);
            }
        }

        #region save load file

        /// <summary>
        /// Private method to save a PVSOLbasic project into a file.
        /// </summary>
        /// <param name="filename"></param>
        private void SaveToFile(string filename)
        {
            Cursor.Current = Cursors.WaitCursor;

            Save.SaveProject(filename);

            // The file name is set after writing, so later Speichern calls go straight to this
            // path without a dialog.
            ModelClass.Instance.FileName = filename;

            m_mainView.SetMainFormText();

            // The Leistungsuebersicht page is reloaded after saving so its contents reflect the
            // saved state; other pages stay as they are.
            if (m_mainView.M_CurrentView.Name == Leistungsuebersicht.LEISTUNGSUEBERSICHT)
                GoToCurrentView();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Private method to load a PVSOLbasic project into the memory space.
        /// </summary>
        /// <param name="filename"></param>
        private void LoadPvFile(string filename)
        {
            Load.LoadProject(filename);
            // After every load the first inverter wiring entry is selected and all systems are
            // recalculated, so the wiring data matches the newly loaded project.
            InverterWiringController.GetInstance().SetSelectedIndex(0);
            InverterWiringController.GetInstance().RecalculateAllSystems(false);
        }

        private static bool ShowNotAvailable(string project)
        {
            // Returns the dialog's answer. Callers abort their command when it returns false.
            return new KsViewLoader(project).ShowNotAvailableDlg();
        }

        #endregion save load file

        #endregion nonaccessible
    }
}
