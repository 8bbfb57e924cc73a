/*
 * Reply carrying the rounded annual yield and CO2 savings.
 */
namespace QuareTix.PV.Web
{
    public class PvsolWsOutput
    {
        public double Co2Savings { get; set; }

        public double AnualYield { get; set; }
    }
}
