/*
 * Holds a location with four arrays of twelve monthly values, index 0 being January; -999 marks a
 * month without a value, and the irradiation unit defaults to Whd_m2.
 */
namespace QuareTix.MeteoSynModul
{
    public class LocationWithMonthlyValues
    {
        /// <summary>
        /// Set to a new Location in the constructor, so it is not null right after construction.
        /// </summary>
        public Location location;
        public double[] G { get; set; }
        public double[] T { get; set; }
        public double[] F { get; set; }
        public double[] H { get; set; }
        public IrradiationUnit IrradiationUnit;
        public LocationWithMonthlyValues()
        {
            location = new Location();
            G = new[] { -999.0, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999 };
            T = new[] { -999.0, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999 };
            F = new[] { -999.0, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999 };
            H = new[] { -999.0, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999, -999 };
            IrradiationUnit = IrradiationUnit.Whd_m2;
        }
    }
}
