/*
 * Fixed strings for the exchange with PhotoPlan: a registry subkey and value name, the argument
 * format it is started with, the file names and ini keys it is given, the formats of module
 * values, the XML element names, and frame colour and module type codes. Members containing
 * {0}-style placeholders are composite format strings; the rest are used literally.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// File names, ini keys and formats of the exchange with the outside roof-photo program
    /// (PhotoPlan): the ini file it is started with, the files it writes back and its registry entry.
    /// </summary>
    public static class SR
    {
        /// <summary>
        /// Verbatim string, so the backslash stays a single literal character of the registry path.
        /// </summary>
        public const string PhotoPlanCmdPath = @"SOFTWARE\PhotoPlan";
        public const string PhotoPlanCmdExeName = "ExeName";
        /// <summary>
        /// Only the first of the three arguments is wrapped in quotes, so only it may contain
        /// spaces and still stay one argument.
        /// </summary>
        public const string PhotoPlanParameter = "\"{0}\" {1} {2}";
        public const string PhotoPlanENCODING = "utf-8";
        public const string PhotoPlanWildcardFile = "*";
        public const string PhotoPlanComma = ",";
        public const string PhotoPlanDot = ".";
        public const string PhotoPlanMetric = "metric";
        public const string PhotoPlanImperial = "imperial";
        public const string PhotoPlanYes = "yes";
        public const string PhotoPlanNo = "no";

        /// <summary>
        /// The four names beginning with '_' carry an extension but no base part; the ini name is
        /// complete.
        /// </summary>
        public const string PhotoPlanIniName = "PhotoPlan.ini";
        public const string PhotoPlanImgName = "_Image.bmp";
        public const string PhotoPlanResultName = "_Result.xml";
        public const string PhotoPlanInputName = "_Input.xml";
        public const string PhotoPlanTempInputName = "_TempInput.xml";

        /// <summary>
        /// Section headers include their brackets and keys end in '=', so a value is appended
        /// directly with no separator.
        /// </summary>
        public const string PhotoPlanIniSectionGSP = "[GSP]";
        public const string PhotoPLanIniEinfarbig = "Einfarbig=";
        public const string PhotoPlanIniDach = "Dach=";
        public const string PhotoPlanIniModulDatei = "ModulDatei=";
        public const string PhotoPlanIniExportDatei = "ExportDatei=";
        public const string PhotoPlanIniBildDatei = "BildDatei=";
        public const string PhotoPlanIniResultDatei = "ResultDatei=";
        public const string PhotoPlanIniVideoDatei = "VideoDatei=";
        /// <summary>
        /// {0} goes into the section name, giving one [FarbeN] section per number; Name takes three
        /// space-separated values.
        /// </summary>
        public const string PhotoPlanIniColorSection = "[Farbe{0}]";
        public const string PhotoPlanIniColorValue = "Name={0} {1} {2}";
        public const string PhotoPlanIniModulTyp = "ModulTyp=";
        public const string PhotoPlanIniModulValue = "{0};{1}";
        public const string PhotoPlanIniModulDaten = "ModulDaten=";

        public const string PhotoPlanGridWidth = "{0}";
        /// <summary>
        /// Two values joined by ';' without a space, unlike Resource.UnitSeperator; the grid width
        /// carries one value only.
        /// </summary>
        public const string PhotoPlanGridHeight = "{0};{1}";
        public const string PhotoPlanDepthAffectivePanel = "{0};{1}";
        public const string PhotoPlanWidthPanel = "{0};{1}";
        public const string PhotoPlanHeightPanel = "{0};{1}";
        public const string PhotoPlanFrameWidth = "{0};{1}";
        /// <summary>
        /// Either flag appended to such a list adds one more ';'-separated field, 1 or 0.
        /// </summary>
        public const string PhotoPlanSkipModInBetween = ";1";
        public const string PhotoPlanSkipModBetween = ";0";

        public const string PhotoPlanXPath0 = "Dach0";
        public const string PhotoPlanXPath1 = "Dach1";
        public const string PhotoPlanXPath11 = "Modulfeld1";

        public const string PhotoPlanFrameColorWhiteShinny = "WS";
        public const string PhotoPlanFrameColorWhiteMatt = "WM";
        public const string PhotoPlanFrameColorGreyShinny = "GS";
        public const string PhotoPlanFrameColorGreyMatt = "GM";
        public const string PhotoPlanFrameColorDarkGreyShinny = "DS";
        public const string PhotoPlanFrameColorDarkGreyMatt = "DM";
        public const string PhotoPlanFrameColorBlackShinny = "BS";
        public const string PhotoPlanFrameColorBlackMatt = "BM";

        public const string PhotoPlanModuleTypIPAW = "IPAW";
        public const string PhotoPlanModuleTypIAPW = "IAPW";
        public const string PhotoPlanModuleTypIOBW = "IOBW";
        public const string PhotoPlanModuleTypIOBF = "IOBF";
        public const string PhotoPlanModuleTypIQBD = "IQBD";
        public const string PhotoPlanModuleTypIQBF = "IQBF";
        public const string PhotoPlanModuleTypIQBW = "IQBW";
        public const string PhotoPlanModuleTypIQBD30 = "IQBD30";
        public const string PhotoPlanModuleTypIQBF60 = "IQBF60";
        public const string PhotoPlanModuleTypIQBW36 = "IQBW36";
        public const string PhotoPlanModuleTypIQBD60 = "IQBD60";
    }
}
