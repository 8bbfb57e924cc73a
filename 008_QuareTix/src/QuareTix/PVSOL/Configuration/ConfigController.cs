/*
 * Works out where the files and folders the program uses live, stores them as static values on
 * ConfigInfo and ProgramInfo, and then checks them on disk. SetProgramValues sets the colour file
 * paths, reads the colours, and loads product and company values. It reads them from the built-in
 * Settings or, when Settings.Default.Application names a subfolder, from that subfolder's
 * PVSOL.exe.config. SetConfigValues builds the paths from the startup folder, My Documents, the
 * common application-data folder and a per-run temp folder, and prefers files in the application
 * subfolder wherever FileOrDefault, DirOrDefault or ImageOrDefault is used.
 * CheckAllDocumentsExists creates folders, copies missing user files from shipped defaults and
 * reports missing system files. CleanUp deletes the temp root.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using QuareTix.Common;
using QuareTix.DB.PV;
using QuareTix.Deklarationen;
using QuareTix.PV.SaveAndLoad;
using QuareTix.Properties;

namespace QuareTix.PVSOL.Configuration
{
    public class ConfigController
    {
        /// <summary>
        /// Settings section read from the application subfolder's config file. It is only assigned
        /// in LoadProgramInfoFromApplicationConfig, so GetSettingValue and HasSetting only work
        /// after that method has opened the file.
        /// </summary>
        System.Configuration.ClientSettingsSection section;

        /// <summary>
        /// Shared picture folder, &lt;startup&gt;\Pictures. ImageOrDefault falls back to it when
        /// ApplicationImagesDir lacks a file.
        /// </summary>
        private string ImagesDir { get; set; }
        /// <summary>
        /// Picture folder inside the application subfolder. When Settings.Default.Application is
        /// blank, Path.Combine skips the empty part, so this equals ImagesDir and the image
        /// fallbacks point at the same file.
        /// </summary>
        private string ApplicationImagesDir { get; set; }
        /// <summary>
        /// Root under which each run's GUID temp folder is made. It stays null until
        /// AdaptTempPathes runs, and SetConfigValues uses null as its cue to fill in the system
        /// temp path.
        /// </summary>
        private string TempRootDir { get; set; }

        /// <summary>
        /// Call this before SetConfigValues to move the temp root away from the system temp folder.
        /// Once TempRootDir is set, SetConfigValues keeps it.
        /// </summary>
        public void AdaptTempPathes(string atempDir)
        {
            // For example, an argument of C:\Temp gives C:\Temp\<company folder>\<major.minor>.
            // The version part keeps temp data of different program versions apart.
            TempRootDir = System.IO.Path.Combine(atempDir, this.CompanyFolderName, ProgramInfo.ProgrammMajorAndMinor);
        }

        /// <summary>
        /// Fixed folder name used in the temp root, in the common application-data path and as
        /// CompanyName when no application subfolder is configured.
        /// </summary>
        private string CompanyFolderName
        {
            get { return "Contoso Solar"; }
        }

        /// <summary>
        /// Relies on the ConfigInfo paths filled by SetConfigValues and
        /// InitializeApplicationAndFirm. It creates folders and copies user files first, and only
        /// then checks the shipped files. Each missing file adds "path; " to the list, and the user
        /// sees one message naming all of them. Exceptions from the copy steps are not caught here.
        /// </summary>
        public bool CheckAllDocumentsExists()
        {
            var sb = new System.Text.StringBuilder();
            // Folders go first because the copies that follow write into user and temp locations.
            CreateDirectories();
            CopyPhotoplanHelpVideo();
            CopyIniIfMissing();
            sb.Append(SayIfFileNotExists(ConfigInfo.ImageAnlagenBildPath));
            sb.Append(this.SayIfFileNotExists(ConfigInfo.ImageAufgestaendertPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.ImageTitelbildPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.ConfigZip));
            sb.Append(SayIfFileNotExists(ConfigInfo.GuiDataPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.ImageWinSituationPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.HandbuchPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.LizenzPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.HelpPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.ReportPath));
            sb.Append(SayIfFileNotExists(ConfigInfo.ColorsPath));
            // The message is only shown when at least one path was appended. The return value uses
            // the same condition, so true means every listed file exists.
            if (!sb.ToString().IsEmpty())
            {
                MessageBox.Show(string.Format("{0}\r\n{1}\r\n\r\n{2}", Resources.RS_DieFolgendenSystemdateienFehlen, sb, Resources.RS_InstallierenSieIhrProgrammErneut));
            }
            return sb.Length == 0;
        }

        /// <summary>
        /// Deletes the whole temp root recursively, which includes every GUID run folder under it
        /// and not only this run's. Every exception is swallowed, so locked files, a missing folder
        /// or a null TempRootDir leave the method quietly.
        /// </summary>
        public void CleanUp()
        {
            try
            {
                System.IO.Directory.Delete(this.TempRootDir, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// TempDir is created directly because Directory.CreateDirectory is a no-op for an existing
        /// folder. The others go through the helper, and each call also creates any missing parent
        /// folders.
        /// </summary>
        public void CreateDirectories()
        {
            System.IO.Directory.CreateDirectory(ConfigInfo.TempDir);
            this.CreateDirectoryIfMissing(ConfigInfo.UserDir);
            CreateDirectoryIfMissing(ConfigInfo.UserProjectsDir);
            CreateDirectoryIfMissing(ConfigInfo.ConsumptionUserDir);
            CreateDirectoryIfMissing(ConfigInfo.PhotoplanDir);
            this.CreateDirectoryIfMissing(ConfigInfo.PhotoplanHelpDir);
        }

        /// <summary>
        /// Deleting first means the existence check in CopyDefaultFileIfNeeded fails. The user's
        /// defaults file is therefore overwritten from ProjectDefaultValuesPath even if it was
        /// loadable.
        /// </summary>
        public void ForceCopyDefaultFile()
        {
            File.Delete(ConfigInfo.DefaultValuesUserPath);
            this.CopyDefaultFileIfNeeded();
        }

        /// <summary>
        /// Returns the ini value unless it is empty, with no check that the folder exists. For
        /// example, an empty Projekte entry gives userDir\&lt;PROJEKTE_DIR&gt;.
        /// </summary>
        public string IniOrDefaultDir(string ini, string dir)
        {
            var text = !ini.IsEmpty() ? ini : dir;
            return text;
        }

        /// <summary>
        /// Reads ProgramInfo values that SetProgramValues fills in (CompanyName, DocumentsRootDir,
        /// MeteoData, DbVersion, version numbers) and recomputes every path from scratch. A new
        /// GUID is drawn on each call, so calling it again points TempDir at a fresh folder unless
        /// the TempFolder setting names an existing directory.
        /// </summary>
        public void SetConfigValues()
        {
            if (TempRootDir == null)
            {
                AdaptTempPathes(System.IO.Path.GetTempPath());
            }
            var dirMyDocuments = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var dirCommonAppData = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            var startupPath = new System.IO.FileInfo(ConfigController.AssemblyLocation).DirectoryName;
            var general = Deklarationen.RegionalTemplate.General.ToString();
            // A non-blank application name takes the place of ProgramInfo.DocumentsRootDir as the
            // documents root.
            var documentsRootDir = !Settings.Default.Application.Trim().IsEmpty() ? Settings.Default.Application.Trim() : ProgramInfo.DocumentsRootDir;
            var dirDocuments = documentsRootDir + "\\" + "Dokumente";
            var guidTempDir = Guid.NewGuid();
            var fullTempDir = System.IO.Path.Combine(dirCommonAppData, this.CompanyFolderName);
            var dirProgramData = System.IO.Path.Combine(fullTempDir, "Daten", "V8Ziel");
            // Per-run folder such as <TempRootDir>\<new guid>. It is only a path here;
            // CreateDirectories creates it later.
            var folderTempDir = System.IO.Path.Combine(TempRootDir, guidTempDir.ToString());
            // A configured TempFolder is used only if that directory already exists; otherwise the
            // GUID folder is used.
            var tempDir = this.DirOrDefault(Settings.Default.TempFolder.Trim(), folderTempDir);
            var userDir = System.IO.Path.Combine(dirMyDocuments, ProgramInfo.CompanyName, ProgramInfo.ProgrammMajorAndMinor);
            var startupAddRelative = System.IO.Path.Combine(startupPath, "Addon");
            // Application-specific folders are built by inserting Settings.Default.Application
            // between the startup folder and the file. A blank name collapses to the startup
            // folder itself.
            var dirDemoFiles = System.IO.Path.Combine(startupPath, Settings.Default.Application.Trim(), "Demofiles");
            this.ImagesDir = System.IO.Path.Combine(startupPath, "Pictures");
            this.ApplicationImagesDir = System.IO.Path.Combine(startupPath, Settings.Default.Application.Trim(), "Pictures");
            // Path.Combine returns its second argument whole when that argument is rooted. So a
            // rooted dirDocuments replaces userDir, and a relative one is placed under it.
            ConfigInfo.IniPath = System.IO.Path.Combine(userDir, dirDocuments);
            // The application subfolder's ini template wins if the file exists; otherwise the one
            // under config is used, without checking whether it exists.
            ConfigInfo.IniDefaultPath = this.FileOrDefault(System.IO.Path.Combine(this.ApplicationConfigDir, dirDocuments), System.IO.Path.Combine(this.ConfigDir, dirDocuments));
            var path2 = dirProgramData;
            var value = IniObj.Instance.ProjectNew.RegionalTemplate.ToString();
            var path3 = this.FileOrDefault(System.IO.Path.Combine(this.ApplicationConfigDir, value, DefaultValuesFileName), System.IO.Path.Combine(this.ApplicationConfigDir, general, DefaultValuesFileName));
            var path4 = this.FileOrDefault(System.IO.Path.Combine(this.ConfigDir, value, DefaultValuesFileName), System.IO.Path.Combine(this.ConfigDir, general, DefaultValuesFileName));
            ConfigInfo.MyDocumentsDir = dirMyDocuments;
            ConfigInfo.DbFile = "WBPro.sdf";
            ConfigInfo.DbConfigPath = System.IO.Path.Combine(this.ConfigDir, "DB", "WBPro.sdf");
            // Both folder arguments are the same path here, so inside UserDatabase the two
            // candidate paths are equal and only the all-users checks apply.
            ConfigInfo.DbUserPath = this.UserDatabase(path2, dirProgramData, "WBPro.sdf");
            ConfigInfo.DbUserPath31 = System.IO.Path.Combine(fullTempDir, "Daten", "V31", "Projekte", "DB");
            ConfigInfo.DbUserDir = path2;
            ConfigInfo.DbConsumptionDir = System.IO.Path.Combine(path2, "Verbraucher");
            ConfigInfo.TempDir = tempDir;
            ConfigInfo.DefaultTempDir = System.IO.Path.Combine(tempDir, "Default");
            ConfigInfo.DefaultProjectPath = System.IO.Path.Combine(ConfigInfo.DefaultTempDir, "Anlage.wbproj");
            ConfigInfo.RoofTempPath = System.IO.Path.Combine(tempDir, "schraege_Dachtemplate.xml");
            ConfigInfo.SimulationOldInputPath = System.IO.Path.Combine(tempDir, "Simulation", "SimInput_all.zip");
            // The files a project file holds lie flat in the temp folder: ProjectZipper stores them in
            // the archive's root and extracts them there.
            ConfigInfo.EconomyZipPath = System.IO.Path.Combine(tempDir, "Wirtschaftlichkeit.zip");
            ConfigInfo.DbZipPath = System.IO.Path.Combine(tempDir, "db.zip");
            // Unlike the project files, the database defaults archive is read from the install
            // folder, not the temp folder.
            ConfigInfo.DbDefaultsPath = System.IO.Path.Combine(startupPath, "DB", "DbDefaults.zip");
            ConfigInfo.EconomyNaZipPath = System.IO.Path.Combine(tempDir, "WirtschaftlichkeitNA.zip");
            ConfigInfo.OffGridXmlPath = System.IO.Path.Combine(tempDir, "ausgabeOffgrid.xml");
            ConfigInfo.SimResultsXmlPath = System.IO.Path.Combine(tempDir, "resultsSim.xml");
            ConfigInfo.VerbrauchEinzelPrio1Path = System.IO.Path.Combine(tempDir, "Einzelverbrauch.csv");
            ConfigInfo.VerbrauchLastPrio1Path = System.IO.Path.Combine(tempDir, "Verbrauchsverteilung.csv");
            ConfigInfo.VerbrauchEinzelPrio2Path = System.IO.Path.Combine(tempDir, "Einzelverbrauch_mLa.csv");
            ConfigInfo.VerbrauchLastPrio2Path = System.IO.Path.Combine(tempDir, "Verbrauchsverteilung_mLa.csv");
            ConfigInfo.VerbrauchEinzelKeinLastabwurfPath = System.IO.Path.Combine(tempDir, "Einzelverbrauch_oLa.csv");
            ConfigInfo.VerbrauchLastKeinLastabwurfPath = System.IO.Path.Combine(tempDir, "Verbrauchsverteilung_oLa.csv");
            ConfigInfo.EconomyNaResultsPath = System.IO.Path.Combine(tempDir, "results.xml");
            ConfigInfo.PhotoplanDir = System.IO.Path.Combine(tempDir, "Photoplan");
            ConfigInfo.ProjectPath = System.IO.Path.Combine(tempDir, "Projekt.wbproj");
            ConfigInfo.RoofPath = System.IO.Path.Combine(tempDir, "schraege_dachtemplate.xml");
            ConfigInfo.TariffPath = System.IO.Path.Combine(tempDir, "Stromtarif.csv");
            ConfigInfo.SimulationOldOutputPath = System.IO.Path.Combine(tempDir, "Simulation", "ausgabeSim.xml");
            // A second GUID gives a temp image name that differs from the run folder's name.
            ConfigInfo.TempImagePath = System.IO.Path.Combine(tempDir, System.Guid.NewGuid().ToString());
            // Checked by CheckAllDocumentsExists, so a missing archive in the application
            // subfolder is reported to the user.
            ConfigInfo.ConfigZip = System.IO.Path.Combine(startupPath, Settings.Default.Application.Trim(), "Db_Configuration.zip");
            // Bare file names with no folder, unlike the other entries.
            ConfigInfo.FeaturesXml = "features.xml";
            ConfigInfo.ConstraintsPath = "constraints.xml";
            ConfigInfo.UserDir = userDir;
            ConfigInfo.HostPath = System.IO.Path.Combine(startupPath, "host.exe.config");
            ConfigInfo.StartUpDir = startupPath;
            ConfigInfo.MeteoDir = System.IO.Path.Combine(fullTempDir, "Daten", "Meteo");
            ConfigInfo.DemoMeteoDir = System.IO.Path.Combine(startupPath, "Meteo");
            // The meteo default is always taken from the Meteo folder beside the executable, using
            // the file name from ProgramInfo.MeteoData.
            ConfigInfo.MeteoDefaultPath = System.IO.Path.Combine(ConfigInfo.DemoMeteoDir, ProgramInfo.MeteoData);
            ConfigInfo.NecTable = System.IO.Path.Combine(this.ConfigDir, "nec.WBPRo");
            ConfigInfo.DocumentsDir = startupAddRelative;
            ConfigInfo.DocumentsFswDir = dirDemoFiles;
            ConfigInfo.ConsumptionUserDir = System.IO.Path.Combine(userDir, "Verbrauch");
            ConfigInfo.DefaultValuesUserPath = System.IO.Path.Combine(userDir, this.DefaultValuesFileName);
            ConfigInfo.ConfigDir = this.ConfigDir;
            ConfigInfo.ConfigFswDir = this.ApplicationConfigDir;
            ConfigInfo.AdressFormatePath = System.IO.Path.Combine(this.ConfigDir, DataTypeTag.TagAdressFormate + ".xml");
            ConfigInfo.GuiDataPath = System.IO.Path.Combine(this.ConfigDir, "GuiData.gui");
            // CreateDirectories later creates whichever folder is chosen here, so an ini path that
            // does not exist yet is made on start-up.
            ConfigInfo.UserProjectsDir = IniOrDefaultDir(IniObj.Instance.Projekte, System.IO.Path.Combine(userDir, ProgramInfo.PROJEKTE_DIR));
            ConfigInfo.ReportPath = System.IO.Path.Combine(startupAddRelative, "Auswertung.txt");
            ConfigInfo.PhotoplanHelpDir = System.IO.Path.Combine(fullTempDir, "Daten", "V8Ziel", "PhotoPlan_Help");
            ConfigInfo.VerbraucherDefinitionXsdPath = System.IO.Path.Combine(this.ConfigDir, DataTypeTag.TagVerbraucherDefinition + ".xsd");
            ConfigInfo.ImageAufgestaendertPath = System.IO.Path.Combine(this.ImagesDir, "Titelbild_Anlagen.jpg");
            ConfigInfo.ImageAnlagenBildPath = System.IO.Path.Combine(this.ImagesDir, "image.xml");
            ConfigInfo.ImageTitelbildPath = System.IO.Path.Combine(this.ImagesDir, "Titelbild.jpg");
            ConfigInfo.ImageWelcomeHausPath = System.IO.Path.Combine(this.ApplicationImagesDir, "haus.dhs");
            // The two candidates have different file names, so the shared folder's fallback is
            // ACNetz6.gif rather than a same-named copy.
            ConfigInfo.ImageACNetzPath = FileOrDefault(System.IO.Path.Combine(ApplicationImagesDir, "ACNetz.gif"), System.IO.Path.Combine(ImagesDir, "ACNetz6.gif"));
            // Each ImageOrDefault call checks <startup>\<Application>\Pictures\<name> first and
            // falls back to <startup>\Pictures\<name>. The fallback is not checked for existence.
            var imageSplashPath = this.ImageOrDefault("splash.jpg");
            ConfigInfo.ImageSplashPath = imageSplashPath;
            var imageBatterieConfigPath = this.ImageOrDefault("Batteriekonfiguration.gif");
            ConfigInfo.ImageBatterieConfigPath = imageBatterieConfigPath;
            var imageBatterieInvConfigPath = this.ImageOrDefault("BatterieBatteriewechselrichter.gif");
            ConfigInfo.ImageBatterieInvConfigPath = imageBatterieInvConfigPath;
            var imageModulVerschaltungPath = this.ImageOrDefault("Modulverschaltung.gif");
            ConfigInfo.ImageModulVerschaltungPath = imageModulVerschaltungPath;
            var imageEconomyPath = this.ImageOrDefault("net_metering.gif");
            ConfigInfo.ImageEconomyPath = imageEconomyPath;
            var imageCablePath = this.ImageOrDefault("cablePV.gif");
            ConfigInfo.ImageCablePath = imageCablePath;
            var imageResultsPath = ImageOrDefault("Ergebnisse.gif");
            ConfigInfo.ImageResultsPath = imageResultsPath;
            var imageSimulationPath = this.ImageOrDefault("Simulation.gif");
            ConfigInfo.ImageSimulationPath = imageSimulationPath;
            var imageProjectdataPath = this.ImageOrDefault("ProjektdatenAnzeigen.gif");
            ConfigInfo.ImageProjectdataPath = imageProjectdataPath;
            var imageCompanyPath = this.ImageOrDefault("CompanyData.png");
            ConfigInfo.ImageCompanyPath = imageCompanyPath;
            var imageModulPath = this.ImageOrDefault("PVModule.gif");
            ConfigInfo.ImageModulPath = imageModulPath;
            var imageZusatzgeneratorPath = ImageOrDefault("Zusatzgenerator.gif");
            ConfigInfo.ImageZusatzgeneratorPath = imageZusatzgeneratorPath;
            var imageBatterieWrPath = this.ImageOrDefault("Batteriesystem.gif");
            ConfigInfo.ImageBatterieWrPath = imageBatterieWrPath;
            var imageVerbrauchPath = ImageOrDefault("Verbrauch.gif");
            ConfigInfo.ImageVerbrauchPath = imageVerbrauchPath;
            var imageProjectSelection = this.ImageOrDefault("ProjectSelection.png");
            ConfigInfo.ImageProjectSelection = imageProjectSelection;
            var imagePfeilZuPath = this.ImageOrDefault("pfeilzu.gif");
            ConfigInfo.ImagePfeilZuPath = imagePfeilZuPath;
            var imagePfeilAufPath = this.ImageOrDefault("pfeilauf.gif");
            ConfigInfo.ImagePfeilAufPath = imagePfeilAufPath;
            var imageFehlerPath = this.ImageOrDefault("Error.png");
            ConfigInfo.ImageFehlerPath = imageFehlerPath;
            var imageKeineSimulationPath = this.ImageOrDefault("Simulation_Inaktiv.gif");
            ConfigInfo.ImageKeineSimulationPath = imageKeineSimulationPath;
            var imageWarnungPath = this.ImageOrDefault("Warning.png");
            ConfigInfo.ImageWarnungPath = imageWarnungPath;
            var imageInfoPath = ImageOrDefault("Info.png");
            ConfigInfo.ImageInfoPath = imageInfoPath;
            var imageHeaderPath = this.ImageOrDefault("NavigationHeader.png");
            ConfigInfo.ImageHeaderPath = imageHeaderPath;
            var imageWelcomePath = this.ImageOrDefault("Welcome.png");
            ConfigInfo.ImageWelcomePath = imageWelcomePath;
            var imageBackPath = this.ImageOrDefault("btn_back.png");
            ConfigInfo.ImageBackPath = imageBackPath;
            var imageNextPath = this.ImageOrDefault("btn_next.png");
            ConfigInfo.ImageNextPath = imageNextPath;
            var imageCompanyTopPath = this.ImageOrDefault("Company_Top.png");
            ConfigInfo.ImageCompanyTopPath = imageCompanyTopPath;
            var imageStatusBackgroundPath = this.ImageOrDefault("StatusBackground.png");
            ConfigInfo.ImageStatusBackgroundPath = imageStatusBackgroundPath;
            // Consumers of ImagesDir get the application picture folder if it exists, while
            // ImagesDirPvsol always names the shared folder.
            ConfigInfo.ImagesDir = DirOrDefault(ApplicationImagesDir, ImagesDir);
            ConfigInfo.ImagesDirPvsol = ImagesDir;
            ConfigInfo.ImageWinSituationPath = System.IO.Path.Combine(ImagesDir, "WinSituationOben.jpg");
            ConfigInfo.ImportExpressPath = System.IO.Path.Combine(tempDir, "ExpressImport", "results.xml");
            ConfigInfo.ImportExpressRoofPath = System.IO.Path.Combine(tempDir, "ExpressImport", "Roof.xml");
            ConfigInfo.ImportExpressEconomyPath = System.IO.Path.Combine(tempDir, "ExpressImport", "EconomyNA.xml");
            // Application-folder defaults are used when that file exists; otherwise the
            // config-folder result is used. SetDefaultTemplatePath repeats this same choice.
            ConfigInfo.ProjectDefaultValuesPath = FileOrDefault(path3, path4);
        }

        /// <summary>
        /// Recomputes only ProjectDefaultValuesPath, using the same three-way file fallback as
        /// SetConfigValues. This lets the path follow IniObj's regional template without rebuilding
        /// every other path or drawing a new temp folder.
        /// </summary>
        public void SetDefaultTemplatePath()
        {
            var templateName = IniObj.Instance.ProjectNew.RegionalTemplate.ToString();
            var defaultName = RegionalTemplate.General.ToString();
            var strA = this.FileOrDefault(System.IO.Path.Combine(this.ApplicationConfigDir, templateName, DefaultValuesFileName), System.IO.Path.Combine(this.ApplicationConfigDir, defaultName, DefaultValuesFileName));
            var strB = this.FileOrDefault(System.IO.Path.Combine(this.ConfigDir, templateName, DefaultValuesFileName), System.IO.Path.Combine(this.ConfigDir, defaultName, DefaultValuesFileName));
            ConfigInfo.ProjectDefaultValuesPath = FileOrDefault(strA, strB);
        }

        /// <summary>
        /// Order matters: InitializeApplicationAndFirm sets ColorsPath and ColorsFswPath, which
        /// InitializeColors reads. DbVersion is later used by UserDatabase to accept or reject a
        /// database file.
        /// </summary>
        public void SetProgramValues()
        {
            this.InitializeApplicationAndFirm();
            this.InitializeColors();
            ProgramInfo.DbVersion = 3.5;
            ProgramInfo.FileVersion = 3;
            // A blank application name means the built-in Settings hold the product values.
            // Otherwise they are read from that application's own config file, and a missing
            // required key there throws.
            if (Settings.Default.Application.Trim().IsEmpty())
            {
                this.LoadProgramInfoFromSettings();
            }
            else
            {
                this.LoadProgramInfoFromApplicationConfig();
            }
        }

        /// <summary>
        /// The help viewer needs a parent control. A new, never-shown Control serves as parent, and
        /// the topic id opens the page inside ConfigInfo.HelpPath.
        /// </summary>
        public void ShowHelp(string id)
        {
            var parent = new Control();
            Help.ShowHelp(parent, ConfigInfo.HelpPath, HelpNavigator.TopicId, id);
        }

        /// <summary>
        /// Picks the database file in this order. First the file in aDbIniFolder, if that path
        /// differs from the all-users one, exists and passes the version check. Next the all-users
        /// file, if it passes. Otherwise the all-users file is rebuilt from the shipped copy, after
        /// a failing existing file has been reported and backed up. The returned path therefore
        /// names a file that is present at return.
        /// </summary>
        public string UserDatabase(string aDbIniFolder, string aAllUsersDbDir, string aDbFile)
        {
            var path = System.IO.Path.Combine(aDbIniFolder, aDbFile);
            var path2 = System.IO.Path.Combine(aAllUsersDbDir, aDbFile);
            var checker = new DbVersionChecker
            {
                Version = ProgramInfo.DbVersion
            };
            if (path != path2 && System.IO.File.Exists(path) && checker.DbHasAllowedVersion(path))
            {
                return path;
            }
            if (System.IO.File.Exists(path2) && checker.DbHasAllowedVersion(path2))
            {
                return path2;
            }
            if (System.IO.File.Exists(path2))
            {
                // RS_DatenbankKorrupt must contain "{0}", or the split yields one element and
                // strArray[1] throws. The text before and after the first "{0}" is kept, and the
                // path is placed on its own line.
                var strArray = Resources.RS_DatenbankKorrupt.Split(new[]
                {
                    "{0}"
                }, StringSplitOptions.None);
                // For example, "Database {0} damaged, saved as {1}" becomes "Database \n{0}\n
                // damaged, saved as {1}". Format then fills {0} with the database path and {1}
                // with the backup name.
                var message = strArray[0] + "\n{0}\n" + strArray[1];
                MessageBox.Show(string.Format(message, path2, path2 + "." + Resources.RS_Datenbankcorrupt), Resources.RS_Fehler);
                // The failing file is kept as <db>.<suffix> before the restore overwrites it, and
                // an earlier backup with the same name is replaced.
                File.Copy(path2, path2 + "." + Resources.RS_Datenbankcorrupt, true);
            }
            // This is reached both when no database exists and when it has the wrong version, so
            // the user database is always restored from the shipped copy under config\DB, into a
            // folder made on the first start.
            Directory.CreateDirectory(aAllUsersDbDir);
            File.Copy(ConfigInfo.DbConfigPath, path2, true);
            return path2;
        }

        /// <summary>
        /// Expects "R,G,B" in decimal, for example "0, 73, 171", and returns an opaque colour.
        /// Parts after the third are ignored. Fewer than three parts, non-numbers or values above
        /// 255 throw, and the colour readers catch that and report failure.
        /// </summary>
        private Color ParseColor(string b)
        {
            var strArray = b.Trim().Split(new[]
            {
                ','
            });
            var color = Color.FromArgb(byte.Parse(strArray[0]), byte.Parse(strArray[1]), byte.Parse(strArray[2]));
            return color;
        }

        /// <summary>
        /// A user defaults file that exists and loads is kept. A missing or unloadable one is
        /// replaced by the regional template chosen in ProjectDefaultValuesPath.
        /// </summary>
        private void CopyDefaultFileIfNeeded()
        {
            if (System.IO.File.Exists(ConfigInfo.DefaultValuesUserPath) && Load.CheckProjectFileLoadable(ConfigInfo.DefaultValuesUserPath))
            {
                return;
            }
            File.Copy(ConfigInfo.ProjectDefaultValuesPath, ConfigInfo.DefaultValuesUserPath, true);
        }

        /// <summary>
        /// Copies the shipped ini only when the user has none. The language in memory is saved
        /// before the reload and put back afterwards, so the user's current choice survives the
        /// default file's value.
        /// </summary>
        private void CopyIniIfMissing()
        {
            if (System.IO.File.Exists(ConfigInfo.IniPath))
            {
                return;
            }
            var sprache = IniObj.Instance.Sprache;
            // The user folder may not exist on a first start, and File.Copy would fail without it.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ConfigInfo.IniPath));
            File.Copy(ConfigInfo.IniDefaultPath, ConfigInfo.IniPath);
            IniObj.Instance.Load();
            IniObj.Instance.Sprache = sprache;
        }

        /// <summary>
        /// Copied without overwrite, and only when missing. A video the user already has is left
        /// alone, and a missing source throws to the caller.
        /// </summary>
        private void CopyPhotoplanHelpVideo()
        {
            if (!System.IO.File.Exists(ConfigInfo.PhotoplanHelpVideoPath))
            {
                File.Copy(ConfigInfo.PhotoPlanVideoPath, ConfigInfo.PhotoplanHelpVideoPath);
            }
        }

        private void CreateDirectoryIfMissing(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Returns dir only if it names an existing directory. An empty or missing dir gives the
        /// fallback, which is not checked.
        /// </summary>
        private string DirOrDefault(string dir, string dirOrDefault)
        {
            var text = !Directory.Exists(dir) ? dirOrDefault : dir;
            return text;
        }

        /// <summary>
        /// Returns fileName if it exists at call time, otherwise defaultName unchecked. Null or
        /// empty names make File.Exists false, so they also yield the default.
        /// </summary>
        private string FileOrDefault(string fileName, string defaultName)
        {
            var text = !System.IO.File.Exists(fileName) ? defaultName : fileName;
            return text;
        }

        /// <summary>
        /// Returns the inner text of the setting's value XML. Settings.Get gives null for an
        /// unknown key, so a missing key throws here; optional keys are tested first with
        /// HasSetting or Settings.Get.
        /// </summary>
        private string GetSettingValue(string name)
        {
            return section.Settings.Get(name).Value.ValueXml.InnerText;
        }

        private string ImageOrDefault(string b)
        {
            var text = FileOrDefault(System.IO.Path.Combine(this.ApplicationImagesDir, b), System.IO.Path.Combine(this.ImagesDir, b));
            return text;
        }

        /// <summary>
        /// Sets the device prototypes to the database defaults.
        /// LoadProgramInfoFromApplicationConfig calls it before applying any overrides from the
        /// config file.
        /// </summary>
        private void SetDefaultPrototypes()
        {
            ProgramInfo.PrototypeInv = DBQuareTixDefaults.InvGridCon;
            ProgramInfo.PrototypePvModule = DBQuareTixDefaults.PvModule;
            ProgramInfo.PrototypeBatInv = DBQuareTixDefaults.BatInv;
            ProgramInfo.PrototypeBat = DBQuareTixDefaults.Bat;
            ProgramInfo.PrototypeGenerator = DBQuareTixDefaults.Generator;
        }

        /// <summary>
        /// Returns "path; " for a missing file and an empty string for an existing one, so
        /// appending the results builds a semicolon list of missing files.
        /// </summary>
        private string SayIfFileNotExists(string s)
        {
            return !File.Exists(s) ? s + "; " : string.Empty;
        }

        /// <summary>
        /// Colours are layered: built-in values first, then colors.WBPro from config, then the
        /// application subfolder's copy. The &amp;&amp; means the subfolder file is only read when
        /// the base file was read without error. Either failure shows one message, and the values
        /// read before the failure stay in place.
        /// </summary>
        private void InitializeColors()
        {
            InitializeDefaultColors();
            var baseColorsRead = TryReadColors();
            var allColorsRead = baseColorsRead && TryReadColorsFsw();
            if (!allColorsRead) MessageBox.Show(Resources.RS_FehlerBeimLadenDerFarben);
            // Runs even after a read failure, so paint colours are always derived from whatever
            // values are current.
            ColorsPV.InitializePaintColors();
        }

        /// <summary>
        /// Four properties get the same light blue. Color is a value type, so a later change to
        /// BordersMainMenuFonts does not carry over to the other three.
        /// </summary>
        private void InitializeDefaultColors()
        {
            ColorsPV.BordersMainMenuFonts = System.Drawing.Color.FromArgb(138, 177, 229);
            ColorsPV.SeperatorInMainform = ColorsPV.BordersMainMenuFonts;
            ColorsPV.BorderColor = ColorsPV.BordersMainMenuFonts;
            ColorsPV.MenuBar = ColorsPV.BordersMainMenuFonts;
            ColorsPV.HeadersAndDiagram = System.Drawing.Color.FromArgb(0, 73, 171);
            ColorsPV.StripedTableAndBackgroundStatusPanel = System.Drawing.Color.FromArgb(238, 244, 248);
            ColorsPV.BorderAndHeaderWiring = System.Drawing.Color.FromArgb(191, 211, 234);
            ColorsPV.BackGround = System.Drawing.Color.White;
            ColorsPV.Selection = System.Drawing.Color.FromArgb(202, 213, 226);
            ColorsPV.RedFillColor = System.Drawing.Color.FromArgb(255, 166, 117);
            ColorsPV.RedFont = System.Drawing.Color.FromArgb(219, 75, 0);
            ColorsPV.GreenFont = System.Drawing.Color.FromArgb(68, 120, 64);
            ColorsPV.GreenFillColor = System.Drawing.Color.FromArgb(189, 219, 187);
            ColorsPV.YellowFont = System.Drawing.Color.FromArgb(237, 194, 9);
            ColorsPV.YellowFillColor = System.Drawing.Color.FromArgb(252, 236, 171);
            ColorsPV.Hints = System.Drawing.Color.FromArgb(151, 151, 151);
            ColorsPV.BottomPanelsBordersToolBars = System.Drawing.Color.FromArgb(231, 231, 231);
            ColorsPV.SplashFontColor = System.Drawing.Color.Black;
            ColorsPV.MainMenuForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// The subfolder colour file is optional, so a missing file counts as success. A load or
        /// parse error returns false, but colours assigned before the error are kept.
        /// </summary>
        private bool TryReadColorsFsw()
        {
            if (!File.Exists(ConfigInfo.ColorsFswPath)) return true;
            
            try
            {
                var xDocument = XDocument.Load(ConfigInfo.ColorsFswPath);
                // Wrapping the document's Root element inside a new Root lets
                // Elements().Elements() walk the original root's direct children. A document whose
                // top element is not named Root yields nothing and still returns true.
                var args = new XElement("Root", xDocument.Elements("Root"));
                foreach (var xElement in args.Elements().Elements())
                {
                    if (xElement.Name == "Fenster-und-Dialogueinfarbe")
                    {
                        ColorsPV.BordersMainMenuFonts = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Schatten-des-Gridheaders-und-im-Diagramm")
                    {
                        ColorsPV.MenuBar = ParseColor(xElement.Value);
                    }
                    // Here Feldhintergrund sets BorderColor, whereas the base reader maps the same
                    // tag to BackGround.
                    if (xElement.Name == "Feldhintergrund")
                    {
                        ColorsPV.BorderColor = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Seperator-im-Hauptfenster")
                    {
                        ColorsPV.SeperatorInMainform = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Schrifftfarbe-der-gridheader-und-im-Diagramm")
                    {
                        ColorsPV.HeadersAndDiagram = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Mauszeigerauswahl")
                    {
                        ColorsPV.Selection = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Tabellenstreifen-und-Hintergrundfarbe-der-Statusleiste")
                    {
                        ColorsPV.StripedTableAndBackgroundStatusPanel = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Rand-und-Schrifftfarbe-der-Grafiken")
                    {
                        ColorsPV.BorderAndHeaderWiring = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Schriftfarbe-im-Splash-Screen")
                    {
                        ColorsPV.SplashFontColor = ParseColor(xElement.Value);
                    }
                    if (xElement.Name == "Menueleiste-Schriftfarbe")
                    {
                        ColorsPV.MainMenuForeColor = ParseColor(xElement.Value);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the base colour file with the same Root wrapping as TryReadColorsFsw. A missing
        /// file or a bad value returns false, and only direct children of the root element with a
        /// known name are applied.
        /// </summary>
        private bool TryReadColors()
        {
            try
            {
                var x = XDocument.Load(ConfigInfo.ColorsPath);
                var x2 = new XElement("Root", x.Elements("Root"));
                foreach (var xelement2 in x2.Elements().Elements())
                {
                    if (xelement2.Name == "Fenster-und-Dialogueinfarbe")
                    {
                        ColorsPV.BordersMainMenuFonts = ParseColor(xelement2.Value);
                        // The base file keeps the main-form separator in step with the dialog
                        // colour, while the subfolder file can set the separator on its own.
                        ColorsPV.SeperatorInMainform = ColorsPV.BordersMainMenuFonts;
                    }
                    if (xelement2.Name == "Schrifftfarbe-der-gridheader-und-im-Diagramm")
                    {
                        ColorsPV.HeadersAndDiagram = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Tabellenstreifen-und-Hintergrundfarbe-der-Statusleiste")
                    {
                        ColorsPV.StripedTableAndBackgroundStatusPanel = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Rand-und-Schrifftfarbe-der-Grafiken")
                    {
                        ColorsPV.BorderAndHeaderWiring = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Feldhintergrund")
                    {
                        ColorsPV.BackGround = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Mauszeigerauswahl")
                    {
                        ColorsPV.Selection = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Schrifftfarbe-Messages-und-Fehler")
                    {
                        ColorsPV.RedFont = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Farbe-fuer-Message-und-Fehler-Wahrnung")
                    {
                        ColorsPV.RedFillColor = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Schrifftfarbe-bei-Erfolg")
                    {
                        ColorsPV.GreenFont = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Hintergrundfarbe-bei-Erfolg")
                    {
                        ColorsPV.GreenFillColor = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Schrifftfarbe-bei-Warnung")
                    {
                        ColorsPV.YellowFont = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Hintergrundfarbe-bei-Warnung")
                    {
                        ColorsPV.YellowFillColor = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Schrifftfarbe-Hinweis")
                    {
                        ColorsPV.Hints = ParseColor(xelement2.Value);
                    }
                    if (xelement2.Name == "Rand-Bottom-und-Toolbars")
                    {
                        ColorsPV.BottomPanelsBordersToolBars = ParseColor(xelement2.Value);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the paths of the application subfolder's config file and of the two colour files.
        /// All three are derived from the assembly folder, so this can run before SetConfigValues.
        /// </summary>
        private void InitializeApplicationAndFirm()
        {
            var startupPath = new System.IO.FileInfo(ConfigController.AssemblyLocation).DirectoryName;
            ConfigInfo.AppConfigPath = System.IO.Path.Combine(startupPath, Settings.Default.Application.Trim(), "PVSOL.exe.config");
            ConfigInfo.ColorsPath = System.IO.Path.Combine(this.ConfigDir, "colors.WBPro");
            ConfigInfo.ColorsFswPath = System.IO.Path.Combine(this.ApplicationConfigDir, "colors.WBPro");
        }

        /// <summary>
        /// Used when no application subfolder is set. Everything comes from the compiled Settings,
        /// CompanyName is the fixed company folder name, and no extension files are loaded.
        /// </summary>
        private void LoadProgramInfoFromSettings()
        {
            ProgramInfo.DocumentsRootDir = Settings.Default.DocumentsRootDir;
            ProgramInfo.Minor = Settings.Default.Minor;
            ProgramInfo.Major = Settings.Default.Major;
            ProgramInfo.CompanyName = this.CompanyFolderName;
            ProgramInfo.ReleaseName = Settings.Default.ReleaseName;
            ProgramInfo.ProductName = Settings.Default.ProductName;
            ProgramInfo.MeteoData = Settings.Default.MeteoData;
            ProgramInfo.CompanyInfo1 = new ProgramInfo.CompanyInfo
            {
                Address1 = Settings.Default.Address1,
                Address2 = Settings.Default.Address2,
                Address3 = Settings.Default.Address3,
                Internet = Settings.Default.Internet,
                Email = Settings.Default.Email,
                Company = Settings.Default.Company,
                Fax = Settings.Default.Fax,
                Phone = Settings.Default.Phone
            };
            ProgramInfo.CompanyInfo2 = new ProgramInfo.CompanyInfo
            {
                Address1 = Settings.Default.secondAddress1,
                Address2 = Settings.Default.secondAddress2,
                Address3 = Settings.Default.secondAddress3,
                Internet = Settings.Default.secondInternet,
                Email = Settings.Default.secondEmail,
                Company = Settings.Default.secondCompany,
                Fax = Settings.Default.secondFax,
                Phone = Settings.Default.secondPhone
            };
            ProgramInfo.CopyRightInSplashVisible = Settings.Default.CopyRightInSplashVisible;
            ProgramInfo.BuyNowButtonVisible = Settings.Default.BuyNowButtonVisible;
            ProgramInfo.CompanyLogoVisible = Settings.Default.CompanyLogoVisible;
            ProgramInfo.SplashStartY = Settings.Default.SplashStartY;
            ProgramInfo.ProgrammId = Settings.Default.ProgrammID;
            ProgramInfo.ProgrammServerUpdateName = Settings.Default.ProgrammServerUpdateName;
            ProgramInfo.ExtensionPaths = new string[0];
            SetDefaultPrototypes();
        }

        /// <summary>
        /// Opens &lt;startup&gt;\&lt;Application&gt;\PVSOL.exe.config as a mapped exe configuration
        /// and reads the application's settings section. The result is kept in section for the
        /// later lookups. A missing file or section makes the first GetSettingValue throw.
        /// </summary>
        private void LoadProgramInfoFromApplicationConfig()
        {
            var fileName = ConfigInfo.AppConfigPath;
            var configFile = new ExeConfigurationFileMap
            {
                ExeConfigFilename = fileName
            };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            section = (System.Configuration.ClientSettingsSection)config.GetSection("QuareTix.Properties.Settings");
            ProgramInfo.DocumentsRootDir = GetSettingValue("DocumentsRootDir");
            ProgramInfo.Minor = GetSettingValue("Minor");
            ProgramInfo.Major = GetSettingValue("Major");
            ProgramInfo.ReleaseName = GetSettingValue("ReleaseName");
            // CompanyName becomes the application name, so the user folder built in
            // SetConfigValues is My Documents\<Application>\<major.minor>.
            ProgramInfo.CompanyName = Settings.Default.Application.Trim();
            ProgramInfo.ProductName = GetSettingValue("ProductName");
            ProgramInfo.MeteoData = GetSettingValue("MeteoData");
            ProgramInfo.CompanyInfo1 = new ProgramInfo.CompanyInfo
            {
                Company = GetSettingValue("Company"),
                Address1 = GetSettingValue("Address1"),
                Address2 = GetSettingValue("Address2"),
                Address3 = GetSettingValue("Address3"),
                Internet = GetSettingValue("Internet"),
                Email = GetSettingValue("Email"),
                Fax = GetSettingValue("Fax"),
                Phone = GetSettingValue("Phone")
            };
            // The second company block is optional. When secondCompany is absent, CompanyInfo2 is
            // not assigned here and keeps its previous value.
            if (HasSetting("secondCompany"))
            {
                ProgramInfo.CompanyInfo2 = new ProgramInfo.CompanyInfo
                {
                    Company = GetSettingValue("secondCompany"),
                    Address1 = GetSettingValue("secondAddress1"),
                    Address2 = GetSettingValue("secondAddress2"),
                    Address3 = GetSettingValue("secondAddress3"),
                    Internet = GetSettingValue("secondInternet"),
                    Email = GetSettingValue("secondEmail"),
                    Fax = GetSettingValue("secondFax"),
                    Phone = GetSettingValue("secondPhone")
                };
            }
            ProgramInfo.CopyRightInSplashVisible = GetSettingValue("CopyRightInSplashVisible").ToBool();
            ProgramInfo.BuyNowButtonVisible = GetSettingValue("BuyNowButtonVisible").ToBool();
            ProgramInfo.CompanyLogoVisible = GetSettingValue("CompanyLogoVisible").ToBool();
            ProgramInfo.SplashStartY = GetSettingValue("SplashStartY").ToInt();
            ProgramInfo.ProgrammId = GetSettingValue("ProgrammID");
            ProgramInfo.ProgrammServerUpdateName = GetSettingValue("ProgrammServerUpdateName");
            // Defaults are set first so that each prototype missing from the file keeps its
            // default, while a present key must hold a valid GUID or the constructor throws
            // FormatException.
            SetDefaultPrototypes();
            if (section.Settings.Get("Prototype_Inv") != null)
            {
                ProgramInfo.PrototypeInv = new Guid(GetSettingValue("Prototype_Inv"));
            }
            if (section.Settings.Get("Prototype_PvModule") != null)
            {
                ProgramInfo.PrototypePvModule = new Guid(GetSettingValue("Prototype_PvModule"));
            }
            if (section.Settings.Get("Prototype_BatInv") != null)
            {
                ProgramInfo.PrototypeBatInv = new Guid(GetSettingValue("Prototype_BatInv"));
            }
            if (section.Settings.Get("Prototype_Bat") != null)
            {
                ProgramInfo.PrototypeBat = new Guid(GetSettingValue("Prototype_Bat"));
            }
            if (section.Settings.Get("Prototype_Generator") != null)
            {
                ProgramInfo.PrototypeGenerator = new Guid(GetSettingValue("Prototype_Generator"));
            }
            LoadExtensionPaths();
        }

        /// <summary>
        /// Collects the full paths of *.WBPext files directly in the application setup folder,
        /// without subfolders. DirectoryInfo.EnumerateFiles throws if that folder does not exist.
        /// </summary>
        private void LoadExtensionPaths()
        {
            var directoryInfo = new DirectoryInfo(this.ApplicationConfigDir);
            var enumerateFiles = directoryInfo.EnumerateFiles("*.WBPext");
            ProgramInfo.ExtensionPaths = enumerateFiles.Select(s => s.FullName).ToArray();
        }

        /// <summary>
        /// True when the key exists in the loaded section, whatever its value, including an empty
        /// one.
        /// </summary>
        private bool HasSetting(string name)
        {
            return section.Settings.Get(name) != null;
        }

        /// <summary>
        /// Location of the assembly that holds this class. Its folder serves as the startup folder
        /// for every path built here.
        /// </summary>
        private static string AssemblyLocation
        {
            get
            {
                var text = Assembly.GetAssembly(typeof(ConfigController)).Location;
                return text;
            }
        }

        /// <summary>
        /// The shared config folder, &lt;startup&gt;\config. It is recomputed on each access from
        /// the assembly location.
        /// </summary>
        private string ConfigDir
        {
            get
            {
                var text = System.IO.Path.Combine(new System.IO.FileInfo(ConfigController.AssemblyLocation).DirectoryName, "config");
                return text;
            }
        }

        /// <summary>
        /// The application's setup folder, &lt;startup&gt;\&lt;Application&gt;\&lt;TagSetup&gt;.
        /// With a blank application name it becomes &lt;startup&gt;\&lt;TagSetup&gt;.
        /// </summary>
        private string ApplicationConfigDir
        {
            get
            {
                var text = System.IO.Path.Combine(new System.IO.FileInfo(ConfigController.AssemblyLocation).DirectoryName, Settings.Default.Application.Trim(), DataTypeTag.TagSetup);
                return text;
            }
        }

        /// <summary>
        /// File name of the project defaults, searched per regional template and copied into the
        /// user folder.
        /// </summary>
        private string DefaultValuesFileName
        {
            get { return "DefaultValues.WBPro"; }
        }
    }
}
