/*
 * Keeps the program's file and directory locations as process-wide static strings that callers
 * assign and read through plain get/set properties. A few read-only properties build a path on
 * each read from those settings and from resource names. GetConfigXml unpacks the
 * password-protected archive at ConfigZip into TempDir and returns where the requested file should
 * now be. RoofFileNames and RoofGraficFileName also work inside TempDir. Nothing here fills the
 * fields, so each setting a derived path or helper uses must be assigned first. Until then the
 * getters return null, and Path.Combine throws ArgumentNullException on that null.
 */
namespace QuareTix.PVSOL.Configuration
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using QuareTix.DB;
    using QuareTix.Properties;
    using Ionic.Zip;
    using StringTable;

    /// <summary>
    /// Static class: it cannot be instantiated and all of its state lives in static fields, so a
    /// path set from one place is the value that every other reader in the process sees.
    /// </summary>
    public static class ConfigInfo
    {
        /// <summary>Separator between a value and its unit.</summary>
        public const string Blank = " ";

        /// <summary>File-name suffixes of a button picture's hovered and pressed variants.</summary>
        public const string SUFFIX_HOVERED_IMAGE = "_hover";
        /// <summary>
        /// These are const values, which C# copies into any calling assembly at compile time, so
        /// changing the text of Blank or either suffix takes effect there only after those
        /// assemblies are rebuilt.
        /// </summary>
        public const string SUFFIX_PRESSED_IMAGE = "_pressed";

        /// <summary>
        /// Backing fields for the settable properties below. None has an initializer, so each stays
        /// null until its property is assigned, and its getter returns null before that.
        /// </summary>
        private static string _adressFormatePath;
        private static string _appConfigPath;
        private static string _colorsFswPath;
        private static string _colorsPath;
        private static string _configDir;
        private static string _configFswDir;
        private static string _configZip;
        private static string _constraintsPath;
        private static string _consumptionUserDir;
        private static string _dbConfigPath;
        private static string _dbConsumptionDir;
        private static string _dbDefaultsPath;
        private static string _dbFile;
        private static string _dbUserDir;
        private static string _dbUserPath;
        private static string _dbUserPath31;
        private static string _dbZipPath;
        private static string _defaultValuesUserPath;
        private static string _meteoDir;
        private static string _demoMeteoDir;
        private static string _documentsDir;
        private static string _documentsFswDir;
        private static string _economyNaResultsPath;
        private static string _economyNaZipPath;
        private static string _economyZipPath;
        private static string _featuresXml;
        private static string _guiDataPath;
        private static string _hostPath;
        private static string _imageAnlagenBildPath;
        private static string _imageAufgestaendertPath;
        private static string _imageBackPath;
        private static string _imageBatterieConfigPath;
        private static string _imageBatterieInvConfigPath;
        private static string _imageBatterieWrPath;
        private static string _imageCablePath;
        private static string _imageCompanyPath;
        private static string _imageCompanyTopPath;
        private static string _imageEconomyPath;
        private static string _imageFehlerPath;
        private static string _imageHeaderPath;
        private static string _imageInfoPath;
        private static string _imageKeineSimulationPath;
        private static string _imageModulPath;
        private static string _imageModulVerschaltungPath;
        private static string _imageNextPath;
        private static string _imagePfeilAufPath;
        private static string _imagePfeilZuPath;
        private static string _imageProjectSelection;
        private static string _imageProjectdataPath;
        private static string _imageResultsPath;
        private static string _imageSimulationPath;
        private static string _imageSplashPath;
        private static string _imageStatusBackgroundPath;
        private static string _imageTitelbildPath;
        private static string _imageVerbrauchPath;
        private static string _imageWarnungPath;
        private static string _imageWelcomeHausPath;
        private static string _imageACNetzPath;
        private static string _imageWelcomePath;
        private static string _imageWinSituationPath;
        private static string _imageZusatzgeneratorPath;
        private static string _imagesDir;
        private static string _imagesDirPvsol;
        private static string _importExpressEconomyPath;
        private static string _importExpressPath;
        private static string _importExpressRoofPath;
        private static string _iniDefaultPath;
        private static string _iniPath;
        private static string _meteoDefaultPath;
        private static string _myDocumentsDir;
        private static string _necTable;
        private static string _offGridResultsXmlPath;
        private static string _offGridXmlPath;
        private static string _photoplanDir;
        private static string _photoplanHelpDir;
        private static string _projectDefaultValuesPath;
        private static string _projectPath;
        private static string _reportPath;
        private static string _roofPath;
        private static string _roofTempPath;
        private static string _simResultsXmlPath;
        private static string _simulationOldInputPath;
        private static string _simulationOldOutputPath;
        private static string _startUpDir;
        private static string _tariffPath;
        private static string _tempDir;
        /// <summary>
        /// TempDir and DefaultTempDir are stored in separate fields, as are ProjectPath and
        /// DefaultProjectPath; assigning one never changes its partner. Only TempDir is used by the
        /// methods at the end of the class.
        /// </summary>
        private static string _defaultTempDir;
        private static string _defaultProjectPath;
        private static string _tempImagePath;
        private static string _userDir;
        private static string _userProjectsDir;
        private static string _verbrauchEinzelKeinLastabwurfPath;
        private static string _verbrauchEinzelPrio1Path;
        private static string _verbrauchEinzelPrio2Path;
        private static string _verbrauchLastKeinLastabwurfPath;
        private static string _verbrauchLastPrio1Path;
        private static string _verbrauchLastPrio2Path;
        private static string _verbraucherDefinitionXsdPath;

        /// <summary>
        /// Each settable property is a direct pass-through to its backing field, with no check,
        /// trim or normalisation, so null, empty or relative strings are stored and returned
        /// exactly as given.
        /// </summary>
        public static string AdressFormatePath
        {
            // NoInlining, which sits on every accessor and method in this class, keeps each one a
            // real call that the JIT will not inline; the result is still just the field's current
            // value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string adressFormatePath = _adressFormatePath;
                return adressFormatePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning replaces the value for the whole process at once; readers that copied
                // the old string keep their copy and are not told about the change.
                _adressFormatePath = value;
            }
        }

        public static string AppConfigPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string appConfigPath = _appConfigPath;
                return appConfigPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _appConfigPath = value;
            }
        }

        public static string ColorsFswPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string colorsFswPath = _colorsFswPath;
                return colorsFswPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _colorsFswPath = value;
            }
        }

        public static string ColorsPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string colorsPath = _colorsPath;
                return colorsPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _colorsPath = value;
            }
        }

        /// <summary>
        /// CountryCodePath reads this on every access instead of caching, so a new ConfigDir moves
        /// that derived path at once.
        /// </summary>
        public static string ConfigDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string configDir = _configDir;
                return configDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _configDir = value;
            }
        }

        public static string ConfigFswDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string configFswDir = _configFswDir;
                return configFswDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _configFswDir = value;
            }
        }

        /// <summary>
        /// GetConfigXml reads this at call time and opens the archive it names on each call, so
        /// pointing it elsewhere changes the source of the next extraction.
        /// </summary>
        public static string ConfigZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string configZip = _configZip;
                return configZip;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _configZip = value;
            }
        }

        public static string ConstraintsPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string constraintsPath = _constraintsPath;
                return constraintsPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _constraintsPath = value;
            }
        }

        public static string ConsumptionUserDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string consumptionUserDir = _consumptionUserDir;
                return consumptionUserDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _consumptionUserDir = value;
            }
        }

        /// <summary>
        /// The path is recomputed on each read by joining ConfigDir with the file name held in
        /// Resources.RS_CountrycodesDeu. For example, ConfigDir "C:\cfg" and a resource value such
        /// as "codes.xml" give "C:\cfg\codes.xml". If the resource value were a rooted path,
        /// Path.Combine would return it alone and ignore ConfigDir.
        /// </summary>
        public static string CountryCodePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null ConfigDir makes Path.Combine throw ArgumentNullException here rather than
                // return a partial path.
                string countryCodePath = Path.Combine(ConfigDir, Resources.RS_CountrycodesDeu);
                return countryCodePath;
            }
        }

        public static string DbConfigPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbConfigPath = _dbConfigPath;
                return dbConfigPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbConfigPath = value;
            }
        }

        public static string DbConsumptionDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbConsumptionDir = _dbConsumptionDir;
                return dbConsumptionDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbConsumptionDir = value;
            }
        }

        public static string DbDefaultsPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbDefaultsPath = _dbDefaultsPath;
                return dbDefaultsPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbDefaultsPath = value;
            }
        }

        public static string DbFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbFile = _dbFile;
                return dbFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbFile = value;
            }
        }

        public static string DbUserDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbUserDir = _dbUserDir;
                return dbUserDir;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbUserDir = value;
            }
        }

        public static string DbUserPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbUserPath = _dbUserPath;
                return dbUserPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbUserPath = value;
            }
        }

        public static string DbUserPath31
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbUserPath31 = _dbUserPath31;
                return dbUserPath31;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbUserPath31 = value;
            }
        }

        public static string DbZipPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string dbZipPath = _dbZipPath;
                return dbZipPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbZipPath = value;
            }
        }

        public static string DefaultValuesUserPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string defaultValuesUserPath = _defaultValuesUserPath;
                return defaultValuesUserPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _defaultValuesUserPath = value;
            }
        }

        public static string MeteoDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string meteoDir = _meteoDir;
                return meteoDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _meteoDir = value;
            }
        }

        public static string DemoMeteoDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string demoMeteoDir = _demoMeteoDir;
                return demoMeteoDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _demoMeteoDir = value;
            }
        }

        /// <summary>
        /// DocumentsDir is the second choice for HandbuchPath and LizenzPath and the only base of
        /// PhotoPlanVideoPath. Those getters read it each time, so a change applies on their next
        /// read.
        /// </summary>
        public static string DocumentsDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string documentsDir = _documentsDir;
                return documentsDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _documentsDir = value;
            }
        }

        /// <summary>
        /// DocumentsFswDir is the first choice for HandbuchPath and LizenzPath: a file under it
        /// wins whenever File.Exists finds one there, even if the same name also exists under
        /// DocumentsDir.
        /// </summary>
        public static string DocumentsFswDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string documentsFswDir = _documentsFswDir;
                return documentsFswDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _documentsFswDir = value;
            }
        }

        public static string EconomyNaResultsPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string economyNaResultsPath = _economyNaResultsPath;
                return economyNaResultsPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _economyNaResultsPath = value;
            }
        }

        public static string EconomyNaZipPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string economyNaZipPath = _economyNaZipPath;
                return economyNaZipPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _economyNaZipPath = value;
            }
        }

        public static string EconomyZipPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string economyZipPath = _economyZipPath;
                return economyZipPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _economyZipPath = value;
            }
        }

        public static string FeaturesXml
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string featuresXml = _featuresXml;
                return featuresXml;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _featuresXml = value;
            }
        }

        public static string GuiDataPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string guiDataPath = _guiDataPath;
                return guiDataPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _guiDataPath = value;
            }
        }

        /// <summary>
        /// HandbuchPath is recomputed on every read. It looks for the resource-named manual under
        /// DocumentsFswDir and, if none is found, returns the same name under DocumentsDir without
        /// checking that candidate. For example, with no file in the Fsw folder, the result is the
        /// DocumentsDir path even if that file is also absent.
        /// </summary>
        public static string HandbuchPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both candidates are built before FileOrFallback runs, so a null DocumentsFswDir
                // or DocumentsDir throws even when the other directory would have been chosen.
                string handbuchPath = FileOrFallback(Path.Combine(DocumentsFswDir, Resources.RS_HandbuchPVexpressPdf), Path.Combine(DocumentsDir, Resources.RS_HandbuchPVexpressPdf));
                return handbuchPath;
            }
        }

        /// <summary>
        /// HelpPath is recomputed on every read. The first candidate joins four parts: StartUpDir,
        /// the Application setting with surrounding white space trimmed, the text
        /// StringTable.GetString2(6166) returns, and the help file name from resources. If no file
        /// exists there, the result is StartUpDir, then a "PVexpress" folder, then the same file
        /// name, returned without checking.
        /// </summary>
        public static string HelpPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both candidates are evaluated first. A null StartUpDir makes Path.Combine throw,
                // and a null Application setting throws NullReferenceException at Trim(),
                // whichever candidate would win. If any later segment is rooted, Path.Combine
                // drops the segments before it.
                string helpPath = FileOrFallback(Path.Combine(StartUpDir, Settings.Default.Application.Trim(), StringTable.GetString2(6166), Resources.RS_PVexpressChm), Path.Combine(StartUpDir, "PVexpress", Resources.RS_PVexpressChm));
                return helpPath;
            }
        }

        public static string HostPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string hostPath = _hostPath;
                return hostPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hostPath = value;
            }
        }

        public static string ImageAnlagenBildPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageAnlagenBildPath = _imageAnlagenBildPath;
                return imageAnlagenBildPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageAnlagenBildPath = value;
            }
        }

        public static string ImageAufgestaendertPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageAufgestaendertPath = _imageAufgestaendertPath;
                return imageAufgestaendertPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageAufgestaendertPath = value;
            }
        }

        public static string ImageBackPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageBackPath = _imageBackPath;
                return imageBackPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageBackPath = value;
            }
        }

        public static string ImageBatterieConfigPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageBatterieConfigPath = _imageBatterieConfigPath;
                return imageBatterieConfigPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageBatterieConfigPath = value;
            }
        }

        public static string ImageBatterieInvConfigPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageBatterieInvConfigPath = _imageBatterieInvConfigPath;
                return imageBatterieInvConfigPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageBatterieInvConfigPath = value;
            }
        }

        public static string ImageBatterieWrPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageBatterieWrPath = _imageBatterieWrPath;
                return imageBatterieWrPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageBatterieWrPath = value;
            }
        }

        public static string ImageCablePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageCablePath = _imageCablePath;
                return imageCablePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageCablePath = value;
            }
        }

        public static string ImageCompanyPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageCompanyPath = _imageCompanyPath;
                return imageCompanyPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageCompanyPath = value;
            }
        }

        public static string ImageCompanyTopPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageCompanyTopPath = _imageCompanyTopPath;
                return imageCompanyTopPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageCompanyTopPath = value;
            }
        }

        public static string ImageEconomyPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageEconomyPath = _imageEconomyPath;
                return imageEconomyPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageEconomyPath = value;
            }
        }

        public static string ImageFehlerPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageFehlerPath = _imageFehlerPath;
                return imageFehlerPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageFehlerPath = value;
            }
        }

        public static string ImageHeaderPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageHeaderPath = _imageHeaderPath;
                return imageHeaderPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageHeaderPath = value;
            }
        }

        public static string ImageInfoPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageInfoPath = _imageInfoPath;
                return imageInfoPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageInfoPath = value;
            }
        }

        public static string ImageKeineSimulationPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageKeineSimulationPath = _imageKeineSimulationPath;
                return imageKeineSimulationPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageKeineSimulationPath = value;
            }
        }

        public static string ImageModulPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageModulPath = _imageModulPath;
                return imageModulPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageModulPath = value;
            }
        }

        public static string ImageModulVerschaltungPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageModulVerschaltungPath = _imageModulVerschaltungPath;
                return imageModulVerschaltungPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageModulVerschaltungPath = value;
            }
        }

        public static string ImageNextPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageNextPath = _imageNextPath;
                return imageNextPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageNextPath = value;
            }
        }

        public static string ImagePfeilAufPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imagePfeilAufPath = _imagePfeilAufPath;
                return imagePfeilAufPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imagePfeilAufPath = value;
            }
        }

        public static string ImagePfeilZuPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imagePfeilZuPath = _imagePfeilZuPath;
                return imagePfeilZuPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imagePfeilZuPath = value;
            }
        }

        public static string ImageProjectSelection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageProjectSelection = _imageProjectSelection;
                return imageProjectSelection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageProjectSelection = value;
            }
        }

        public static string ImageProjectdataPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageProjectdataPath = _imageProjectdataPath;
                return imageProjectdataPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageProjectdataPath = value;
            }
        }

        public static string ImageResultsPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageResultsPath = _imageResultsPath;
                return imageResultsPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageResultsPath = value;
            }
        }

        public static string ImageSimulationPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageSimulationPath = _imageSimulationPath;
                return imageSimulationPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageSimulationPath = value;
            }
        }

        public static string ImageSplashPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageSplashPath = _imageSplashPath;
                return imageSplashPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageSplashPath = value;
            }
        }

        public static string ImageStatusBackgroundPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageStatusBackgroundPath = _imageStatusBackgroundPath;
                return imageStatusBackgroundPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageStatusBackgroundPath = value;
            }
        }

        public static string ImageTitelbildPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageTitelbildPath = _imageTitelbildPath;
                return imageTitelbildPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageTitelbildPath = value;
            }
        }

        public static string ImageVerbrauchPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageVerbrauchPath = _imageVerbrauchPath;
                return imageVerbrauchPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageVerbrauchPath = value;
            }
        }

        public static string ImageWarnungPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageWarnungPath = _imageWarnungPath;
                return imageWarnungPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageWarnungPath = value;
            }
        }

        public static string ImageWelcomeHausPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageWelcomeHausPath = _imageWelcomeHausPath;
                return imageWelcomeHausPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageWelcomeHausPath = value;
            }
        }

        public static string ImageACNetzPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageACNetzPath = _imageACNetzPath;
                return imageACNetzPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageACNetzPath = value;
            }

        }
        public static string ImageWelcomePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageWelcomePath = _imageWelcomePath;
                return imageWelcomePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageWelcomePath = value;
            }
        }

        public static string ImageWinSituationPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageWinSituationPath = _imageWinSituationPath;
                return imageWinSituationPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageWinSituationPath = value;
            }
        }

        public static string ImageZusatzgeneratorPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imageZusatzgeneratorPath = _imageZusatzgeneratorPath;
                return imageZusatzgeneratorPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imageZusatzgeneratorPath = value;
            }
        }

        public static string ImagesDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imagesDir = _imagesDir;
                return imagesDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imagesDir = value;
            }
        }

        public static string ImagesDirPvsol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string imagesDirPvsol = _imagesDirPvsol;
                return imagesDirPvsol;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imagesDirPvsol = value;
            }
        }

        public static string ImportExpressEconomyPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string importExpressEconomyPath = _importExpressEconomyPath;
                return importExpressEconomyPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _importExpressEconomyPath = value;
            }
        }

        public static string ImportExpressPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string importExpressPath = _importExpressPath;
                return importExpressPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _importExpressPath = value;
            }
        }

        public static string ImportExpressRoofPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string importExpressRoofPath = _importExpressRoofPath;
                return importExpressRoofPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _importExpressRoofPath = value;
            }
        }

        public static string IniDefaultPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string iniDefaultPath = _iniDefaultPath;
                return iniDefaultPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _iniDefaultPath = value;
            }
        }

        public static string IniPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string iniPath = _iniPath;
                return iniPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _iniPath = value;
            }
        }

        /// <summary>
        /// LizenzPath follows the same first-choice and fallback rule as HandbuchPath, using the
        /// licence file name from resources. Both candidates are built eagerly, so a null directory
        /// in either throws.
        /// </summary>
        public static string LizenzPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string lizenzPath = FileOrFallback(Path.Combine(DocumentsFswDir, Resources.RS_LizenzvertragPdf), Path.Combine(DocumentsDir, Resources.RS_LizenzvertragPdf));
                return lizenzPath;
            }
        }

        public static string MeteoDefaultPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string meteoDefaultPath = _meteoDefaultPath;
                return meteoDefaultPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _meteoDefaultPath = value;
            }
        }

        public static string MyDocumentsDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string myDocumentsDir = _myDocumentsDir;
                return myDocumentsDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _myDocumentsDir = value;
            }
        }

        public static string NecTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string necTable = _necTable;
                return necTable;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _necTable = value;
            }
        }

        public static string OffGridResultsXmlPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string offGridResultsXmlPath = _offGridResultsXmlPath;
                return offGridResultsXmlPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _offGridResultsXmlPath = value;
            }
        }

        public static string OffGridXmlPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string offGridXmlPath = _offGridXmlPath;
                return offGridXmlPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _offGridXmlPath = value;
            }
        }
        /// <summary>
        /// PhotoPlanVideoPath is built from DocumentsDir on each read, with no existence check. It
        /// uses the same resource file name as PhotoplanHelpVideoPath, so the two results differ
        /// only in their directory.
        /// </summary>
        public static string PhotoPlanVideoPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string photoPlanVideoPath = Path.Combine(DocumentsDir, Resources.RS_VideoAuswahl);
                return photoPlanVideoPath;
            }
        }

        public static string PhotoplanDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string photoplanDir = _photoplanDir;
                return photoplanDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _photoplanDir = value;
            }
        }

        /// <summary>
        /// PhotoplanHelpVideoPath reads this on each access; leaving it null makes that getter
        /// throw in Path.Combine.
        /// </summary>
        public static string PhotoplanHelpDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string photoplanHelpDir = _photoplanHelpDir;
                return photoplanHelpDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _photoplanHelpDir = value;
            }
        }

        /// <summary>
        /// PhotoplanHelpVideoPath places the same video file name under PhotoplanHelpDir and
        /// recomputes it on each read; no file is checked and no fallback is tried.
        /// </summary>
        public static string PhotoplanHelpVideoPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string photoplanHelpVideoPath = Path.Combine(PhotoplanHelpDir, Resources.RS_VideoAuswahl);
                return photoplanHelpVideoPath;
            }
        }

        public static string ProjectDefaultValuesPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string projectDefaultValuesPath = _projectDefaultValuesPath;
                return projectDefaultValuesPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _projectDefaultValuesPath = value;
            }
        }

        public static string ProjectPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string projectPath = _projectPath;
                return projectPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _projectPath = value;
            }
        }

        public static string ReportPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string reportPath = _reportPath;
                return reportPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _reportPath = value;
            }
        }

        public static string RoofPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string roofPath = _roofPath;
                return roofPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _roofPath = value;
            }
        }

        /// <summary>
        /// RoofTempPath is kept apart from RoofFileNames, which always scans TempDir rather than
        /// this path.
        /// </summary>
        public static string RoofTempPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string roofTempPath = _roofTempPath;
                return roofTempPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _roofTempPath = value;
            }
        }

        public static string SimResultsXmlPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string simResultsXmlPath = _simResultsXmlPath;
                return simResultsXmlPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _simResultsXmlPath = value;
            }
        }

        public static string SimulationOldInputPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string simulationOldInputPath = _simulationOldInputPath;
                return simulationOldInputPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _simulationOldInputPath = value;
            }
        }

        public static string SimulationOldOutputPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string simulationOldOutputPath = _simulationOldOutputPath;
                return simulationOldOutputPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _simulationOldOutputPath = value;
            }
        }

        /// <summary>
        /// StartUpDir is the root of both HelpPath candidates, so changing it moves the primary
        /// location and the fallback location together.
        /// </summary>
        public static string StartUpDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string startUpDir = _startUpDir;
                return startUpDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _startUpDir = value;
            }
        }

        public static string TariffPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string tariffPath = _tariffPath;
                return tariffPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tariffPath = value;
            }
        }
        /// <summary>
        /// TempDir is the extraction target of GetConfigXml and the folder that RoofFileNames lists
        /// and RoofGraficFileName builds names in. Files that GetConfigXml unpacks here overwrite
        /// any existing files with the same names.
        /// </summary>
        public static string TempDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string tempDir = _tempDir;
                return tempDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tempDir = value;
            }
        }

        public static string DefaultTempDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string defaultTempDir = _defaultTempDir;
                return defaultTempDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _defaultTempDir = value;
            }
        }

        /// <summary>
        /// DefaultProjectPath is stored separately from ProjectPath; nothing in this class copies
        /// one into the other.
        /// </summary>
        public static string DefaultProjectPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string defaultProjectPath = _defaultProjectPath;
                return defaultProjectPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _defaultProjectPath = value;
            }
        }

        /// <summary>
        /// TempImagePath is a separate setting; RoofGraficFileName builds its names from TempDir,
        /// not from this value.
        /// </summary>
        public static string TempImagePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string tempImagePath = _tempImagePath;
                return tempImagePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tempImagePath = value;
            }
        }

        public static string UserDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string userDir = _userDir;
                return userDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _userDir = value;
            }
        }

        public static string UserProjectsDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string userProjectsDir = _userProjectsDir;
                return userProjectsDir;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _userProjectsDir = value;
            }
        }

        public static string VerbrauchEinzelKeinLastabwurfPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbrauchEinzelKeinLastabwurfPath = _verbrauchEinzelKeinLastabwurfPath;
                return verbrauchEinzelKeinLastabwurfPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbrauchEinzelKeinLastabwurfPath = value;
            }
        }

        public static string VerbrauchEinzelPrio1Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbrauchEinzelPrio1Path = _verbrauchEinzelPrio1Path;
                return verbrauchEinzelPrio1Path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbrauchEinzelPrio1Path = value;
            }
        }

        public static string VerbrauchEinzelPrio2Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbrauchEinzelPrio2Path = _verbrauchEinzelPrio2Path;
                return verbrauchEinzelPrio2Path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbrauchEinzelPrio2Path = value;
            }
        }

        public static string VerbrauchLastKeinLastabwurfPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbrauchLastKeinLastabwurfPath = _verbrauchLastKeinLastabwurfPath;
                return verbrauchLastKeinLastabwurfPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbrauchLastKeinLastabwurfPath = value;
            }
        }

        public static string VerbrauchLastPrio1Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbrauchLastPrio1Path = _verbrauchLastPrio1Path;
                return verbrauchLastPrio1Path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbrauchLastPrio1Path = value;
            }
        }

        public static string VerbrauchLastPrio2Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbrauchLastPrio2Path = _verbrauchLastPrio2Path;
                return verbrauchLastPrio2Path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbrauchLastPrio2Path = value;
            }
        }

        public static string VerbraucherDefinitionXsdPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string verbraucherDefinitionXsdPath = _verbraucherDefinitionXsdPath;
                return verbraucherDefinitionXsdPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verbraucherDefinitionXsdPath = value;
            }
        }

        /// <summary>
        /// GetConfigXml passes fileName through with the current ConfigZip as the source and
        /// TempDir as the target. Both are read at call time, so changing either one affects the
        /// next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetConfigXml(string fileName)
        {
            string str = GetConfigXmlFromTo(fileName, ConfigZip, TempDir);
            return str;
        }

        /// <summary>
        /// The result path is built first; then the archive at from is opened, the password
        /// applied, and every entry extracted into to, silently replacing files of the same name.
        /// The returned path is just to joined with fileName and is never checked against the
        /// archive's contents, and the whole archive is unpacked even when one file is wanted. For
        /// example, fileName "a.xml" and to "C:\tmp" return "C:\tmp\a.xml" after all entries land
        /// under C:\tmp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetConfigXmlFromTo(string fileName, string from, string to)
        {
            // Because this is computed before the archive is opened, a null to or fileName fails
            // in Path.Combine without touching the zip.
            string str = Path.Combine(to, fileName);

            // The using block disposes the ZipFile after extraction, including when ExtractAll
            // throws, so the archive file is released either way.
            using (ZipFile file = new ZipFile(from))
            {
                // The password is set on the ZipFile before ExtractAll, so it is in place when
                // encrypted entries are read during extraction. Its value comes from
                // MibeRen.ZipPW().
                file.Password = MibeRen.ZipPW();
                // ExtractAll keeps the folder structure inside the archive, so an entry stored in
                // a subfolder ends up in the matching subfolder of to rather than directly at the
                // returned path.
                file.ExtractAll(to, ExtractExistingFileAction.OverwriteSilently);
            }
            return str;
        }

        /// <summary>
        /// RoofFileNames returns full paths of the files directly in TempDir, without subfolders,
        /// whose names match the pattern. The order is whatever Directory.GetFiles yields, because
        /// this code does not sort. An empty array comes back when nothing matches, and a missing
        /// TempDir makes GetFiles throw DirectoryNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] RoofFileNames()
        {
            // With a three-letter extension in the pattern, Windows also matches longer extensions
            // that begin with those letters, so a name like "roof.aurx" would be listed too.
            string[] fileNames = Directory.GetFiles(TempDir, "*.aur");
            return fileNames;
        }

        /// <summary>
        /// RoofGraficFileName only builds a name and neither creates nor checks the file. For
        /// example, i = 2 with TempDir "C:\tmp" gives "C:\tmp\RoofTemp2.bmp", and i = -1 gives
        /// "RoofTemp-1.bmp". The same index always yields the same path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RoofGraficFileName(int i)
        {
            string str = Path.Combine(TempDir, String.Format("RoofTemp{0}.bmp", i));
            return str;
        }

        /// <summary>
        /// FileOrFallback returns filePath when File.Exists sees a file there, otherwise
        /// fallbackPath unchanged. File.Exists returns false rather than throwing for null, empty,
        /// malformed or inaccessible paths and for a path that names a directory, so each of those
        /// also selects the fallback. The fallback itself is never checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FileOrFallback(string filePath, string fallbackPath)
        {
            string str;

            if (File.Exists(filePath))
            {
                str = filePath;
            }
            else
            {
                str = fallbackPath;
            }
            return str;
        }
    }

}
