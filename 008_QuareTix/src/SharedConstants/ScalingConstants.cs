/*
 * Holds one writable static scale factor, which stays 0.2 until reassigned.
 */
namespace SharedConstants
{
    internal class ScalingConstants
    {
        public static double ScaleFactor = 0.2;
    }
}
