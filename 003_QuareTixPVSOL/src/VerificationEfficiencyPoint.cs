/*
 * Holds one efficiency point as an X and Y pair of doubles.
 */
namespace QuareTix.PVSOL
{
    public class VerificationEfficiencyPoint
    {
        public double EtaX { get; set; }

        public double EtaY { get; set; }
    }
}
