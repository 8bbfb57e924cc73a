/*
 * Holds MPP tracker limits: minimum and maximum MPP voltage, and maximum current and power per
 * tracker. Two instances count as equal when all four values agree to two decimal places.
 */
namespace QuareTix.PVSOL
{
    using System;

    public class VerificationMPP
    {
        public double MaxCurrentPerMPP_Tracker { get; set; }

        public double MaxPowerPerMPP_Tracker { get; set; }

        public double U_MPP_Max { get; set; }

        public double U_MPP_Min { get; set; }

        /// <summary>
        /// Null or an object that is not a VerificationMPP gives false. Values are compared after
        /// Math.Round to two places, so 230.004 and 229.996 match while 0.004 and 0.006 do not.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj != null)
            {
                VerificationMPP tempMPP = obj as VerificationMPP;
                result = tempMPP != null && (Math.Round(this.U_MPP_Min, 2).Equals(Math.Round(tempMPP.U_MPP_Min, 2)));
                result = result && Math.Round(this.U_MPP_Max, 2).Equals(Math.Round(tempMPP.U_MPP_Max, 2));
                result = result && Math.Round(this.MaxCurrentPerMPP_Tracker, 2).Equals(Math.Round(tempMPP.MaxCurrentPerMPP_Tracker, 2));
                result = result && Math.Round(this.MaxPowerPerMPP_Tracker, 2).Equals(Math.Round(tempMPP.MaxPowerPerMPP_Tracker, 2));
            }

            return result;
        }
    }
}
