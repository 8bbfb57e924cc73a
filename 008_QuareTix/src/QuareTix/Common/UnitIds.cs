using System;

namespace QuareTix.Common
{
    /// <summary>
    /// Ids of the quantities in the unit database (Unit-Conversion-DB.dat of QuareTix.Common.UnitConversion).
    /// </summary>
    public static class ALSAVEX_UnitGroups
    {
        public static readonly Guid Laenge = new Guid("27962527-d514-49ef-a4ff-a711609c7f70");
        public static readonly Guid Flaeche = new Guid("49d3c626-99fc-45c3-a408-bb2217c5235e");
        public static readonly Guid Volumen = new Guid("0a74f509-6d94-4ddc-86c9-3db59d1ed0db");
        public static readonly Guid Temperatur = new Guid("852cc208-e64a-4b0a-9320-7713aca868ac");
        public static readonly Guid Leistung = new Guid("8be140f4-b166-49af-9ff6-bfa2798a3c48");
        public static readonly Guid Energie = new Guid("9bbd14b0-944c-4839-8247-7a3bdb4c82c9");
        public static readonly Guid EnergieProFläche = new Guid("ef42deb3-d620-4174-91f3-db7719aba427");
        public static readonly Guid Spannung = new Guid("7ec18961-d90d-49d5-aeb5-4ff4c902c0b2");
        public static readonly Guid Prozent = new Guid("15476b64-15ef-4aa5-b9d0-1f00c4d64974");
    }

    /// <summary>
    /// Ids of single units in the unit database; InitialisierungsWert is the number of decimals a
    /// converted value keeps when the caller gives none.
    /// </summary>
    public static class ALSAVEX_Units
    {
        public const int InitialisierungsWert = 2;
        public static readonly Guid gradC = new Guid("30a5f64c-d9d7-44d4-b79e-6ea79b14a1c4");
        public static readonly Guid feet = new Guid("f715945c-35c9-4b53-a732-f295110d20d5");
    }

    /// <summary>
    /// String helpers the program's own code calls as extension methods.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// True for null and for the empty string.
        /// </summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// A flag in the invariant text form ("True"/"False"), as written for numbers.
        /// </summary>
        public static string ToInvString(this bool value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public static class StringHelper
    {
        public const string Space = " ";
    }

    /// <summary>
    /// Texts of the program's own dialogs that are looked up by number; the table is missing, so
    /// each number gives the same token the hidden-string stand-in gives ("S" + number).
    /// </summary>
    public class LanguageManager
    {
        private static readonly LanguageManager instance = new LanguageManager();

        public static LanguageManager GetInstance()
        {
            return instance;
        }

        public string GetString(int id)
        {
            return StringTable.StringTable.GetString2(id);
        }
    }
}

namespace QuareTix.Common.ValueClasses
{
    /// <summary>
    /// Decimals of an energy per area shown in Wh/m².
    /// </summary>
    public static class EnergyPerAreaPropertyUnits
    {
        public const int WattHourPerSquareMeter = 0;
    }
}
