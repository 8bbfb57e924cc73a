/*
 * Request data: meteo site name, module count, area output, and module inclination and azimuth in
 * degrees.
 */
namespace QuareTix.PV.Web
{
    public class PvsolWsInput
    {
        public string Meteo { get; set; }
        public int NumberOfPvModules { get; set; }
        public double PvAreaOutput { get; set; }
        public double PvModulesAzimut { get; set; }
        public double PvModulesInclination { get; set; }
    }
}
