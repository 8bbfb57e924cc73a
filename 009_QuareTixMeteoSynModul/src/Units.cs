namespace QuareTix.MeteoSynModul
{
    /// <summary>Units of irradiation values (IrradiationConverter); Wh_m2 is the base.</summary>
    public enum IrradiationUnit
    {
        Wh_m2,
        W_m2,
        Whd_m2,
        kWhd_m2,
        kJd_m2,
        MJ_m2
    }

    /// <summary>Temperature units (TemperatureConverter); Celsius is the base.</summary>
    public enum Temperature
    {
        Celsius,
        Fahrenheit
    }

    /// <summary>Kind of a marker on the map page.</summary>
    public enum MarkerType
    {
        High
    }
}
