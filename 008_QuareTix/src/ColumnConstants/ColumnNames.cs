/*
 * Holds table column header texts as compile-time constants, so code that builds or reads these
 * tables shares one spelling per column.
 */
namespace ColumnConstants
{
    internal static class ColumnNames
    {
        public const string NameColumn = "Name";

        public const string ConsumptionColumn = "Verbrauch";

        public const string ConsumerColumn = "Verbraucher";

        public const string TotalConsumptionColumn = "Gesamtverbrauch";

        public const string DelphiStringColumn = "DelphiString";

        public const string PowerColumn = "Leistung";
    }
}
