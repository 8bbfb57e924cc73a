// Names and ids that the program's own files use as constants (column names, file tags, tree and
// constraint ids, label formats); each value is the constant's own word.
namespace QuareTix.DB.PV3
{
    public static class VariableNames
    {
        public const string ID = "ID";
        public const string NAME = "Name";
        public const string PROTECTED = "Protected";
        public const string TREENODEADAPTER = "TreeNodeAdapter";
    }
}

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Label formats of the PV module editor; {0} is the value.
    /// </summary>
    public static class GeneralText
    {
        public const string Eta1000STC = "Eta at 1000 W/m² (STC): {0}";
        public const string MPP15C = "MPP at 15 °C: {0}";
        public const string OcVoltage15C = "Open-circuit voltage at 15 °C: {0}";
        public const string ScCurrent15C = "Short-circuit current at 15 °C: {0}";
    }

    public static class Loc
    {
        public static class Language
        {
            public const string lblIrradiationLevel = "Irradiation level";
            public const string lblRelativeEfficiency = "Relative efficiency";
        }
    }
}

namespace QuareTix.ViewModels
{
    /// <summary>
    /// Ids of the fixed nodes of the listable-item tree (TreeViewConst).
    /// </summary>
    public static class RS
    {
        public const string CP_AllItems = "6f0e0a51-7f1d-4d0e-9f57-3e0c7c0d0001";
        public const string CP_AllItemsInFavorites = "6f0e0a51-7f1d-4d0e-9f57-3e0c7c0d0002";
        public const string CP_Favorites = "6f0e0a51-7f1d-4d0e-9f57-3e0c7c0d0003";
    }
}

namespace ProductSelection
{
    /// <summary>
    /// Ids of the fixed categories of the product browser.
    /// </summary>
    public static class GuidIDs
    {
        public const string SelectionCategoryGuid = "6f0e0a51-7f1d-4d0e-9f57-3e0c7c0d0011";
        public const string CrcCategoryGuid = "6f0e0a51-7f1d-4d0e-9f57-3e0c7c0d0012";
    }

    /// <summary>
    /// Ids of GUI elements the constraints file (constraints.xml) can disable.
    /// </summary>
    public static class GuiIDStrings
    {
        public const string CVNewProductGuiID = "CVNewProductGuiID";
    }
}

namespace QuareTix.PVSOL.Configuration
{
    /// <summary>
    /// Names of the configuration files and folders next to the program.
    /// </summary>
    public static class DataTypeTag
    {
        public const string TagAdressFormate = "AdressFormate";
        public const string TagSetup = "Setup";
        public const string TagVerbraucherDefinition = "VerbraucherDefinition";
    }
}

namespace QuareTix.PVexpress.Forms
{
    public static class StaticStrings
    {
        /// <summary>
        /// {0}: the word for error, {1}: the exception's text.
        /// </summary>
        public const string ExceptionFormat = "{0}: {1}";
    }
}

namespace PvExpressCatalog
{
    public static class StaticDeclarations
    {
        /// <summary>
        /// Countries by their numeric ISO 3166 code.
        /// </summary>
        public enum Countries
        {
            Deutschland = 276
        }
    }
}

namespace QuareTix.Dic
{
    /// <summary>
    /// Ids of GUI items the feature file can make visible.
    /// </summary>
    public static class Bauelementeverwaltung
    {
        public const string PVSOLbasic = "PVSOLbasic";
    }
}

namespace QuareTix
{
    /// <summary>
    /// Text pieces and folder names shared by several classes.
    /// </summary>
    public static class Constants
    {
        /// <summary>Space between a copied item's name and the word for copy.</summary>
        public const string CST_STR_Blank = " ";

        /// <summary>Text after the word for copy in a copied item's name.</summary>
        public const string CST_STR_Appendix = "";

        /// <summary>Folder of the pictures the roof-photo program writes for a module area.</summary>
        public const string GRAPHIC_DIR = "Graphic";
    }
}
