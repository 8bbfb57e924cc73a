namespace QuareTix.Common
{
    /// <summary>One hour of a weather file.</summary>
    public class TimeStep
    {
        /// <summary>Global irradiation on the horizontal (W/m²).</summary>
        public double G { get; set; }
        /// <summary>Air temperature (°C).</summary>
        public double T { get; set; }
        /// <summary>Wind speed (m/s).</summary>
        public double F { get; set; }
        /// <summary>Relative humidity (%).</summary>
        public double H { get; set; }
    }
}
