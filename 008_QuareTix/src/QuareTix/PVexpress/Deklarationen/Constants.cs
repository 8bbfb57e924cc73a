namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Validator ids of the off-grid battery and cluster values (ValueClass ids); ids the
    /// validator list does not know give empty captions.
    /// </summary>
    public static class Langs
    {
        public const string LNG0562 = "LNG0562";
        public const string LNG0563 = "LNG0563";
        public const string LNG0616 = "LNG0616";
        public const string LNG0617 = "LNG0617";
        public const string LNG0619 = "LNG0619";
        public const string LNG0620 = "LNG0620";
        public const string LNG0622 = "LNG0622";
        public const string LNG0623 = "LNG0623";
        public const string LNG0625 = "LNG0625";
        public const string LNG0626 = "LNG0626";
        public const string LNG0628 = "LNG0628";
        public const string LNG0630 = "LNG0630";
        public const string LNG0657 = "LNG0657";
        public const string LNG0852 = "LNG0852";
    }

    /// <summary>
    /// Separators of the value lists written into the plant description of the simulation (its
    /// ParameterArray splits at ';'); a list built with UnitSeperator has its last two characters
    /// trimmed.
    /// </summary>
    public static class Resource
    {
        public const string UnitSeperator = "; ";
        public const string ValueSeperator = ";";
    }

    /// <summary>
    /// The free tracker entry of an inverter's tracker list (the reference text of an unused MPP input).
    /// </summary>
    public static class VerschBase
    {
        public const string EmptyMpExtra = "";
    }

    /// <summary>
    /// Name of the page with the power overview.
    /// </summary>
    public static class Leistungsuebersicht
    {
        public const string LEISTUNGSUEBERSICHT = "Leistungsuebersicht";
    }
}
