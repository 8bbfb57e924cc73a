using System.Collections.Generic;

namespace QuareTix.PVSOL
{
   /// <summary>
   /// Rated values of one inverter and the lists used to check a grid-connected design against
   /// them.
   /// </summary>
   public class PVInvGridConnVerficationModel
    {
        /// <summary>
        /// Lists are created here so callers can add entries without null checks; a setter can
        /// still replace them with null.
        /// </summary>
        public PVInvGridConnVerficationModel()
        {
            MppList = new List<VerificationMPP>();
            EfficiencyPointsVerification = new List<VerificationEfficiencyPoint>();
            FieldDescriptions = new List<FieldDescription>();
        }

         /// <summary>
        /// AC Nennleistung
        /// </summary>
        public double AC_PowerRating { get; set; }

        /// <summary>
        /// DC Nennleistung
        /// </summary>
        public double DC_PowerRating { get; set; }

        /// <summary>
        /// Starts empty; an empty list means no efficiency points to check.
        /// </summary>
        public List<VerificationEfficiencyPoint> EfficiencyPointsVerification { get; set; }

        public List<FieldDescription> FieldDescriptions { get; set; }

        /// <summary>
        /// Max. AC Leistung in kW
        /// </summary>
        public double MaxAC_Power { get; set; }

        /// <summary>
        /// maximaler Strom im DC-Eingang des Wechselrichters
        /// </summary>
        public double MaxCurrentDC { get; set; }

        /// <summary>
        /// Max. DC Leistung in kW
        /// </summary>
        public double MaxDC_Power { get; set; }

        /// <summary>
        /// Max. Eingangsspannung des Inverters in V
        /// </summary>
        public double MaxInputVoltageDC { get; set; }

        /// <summary>
        /// Max. Spannung im DC-Eingang des Wechselrichters [V]
        /// </summary>
        public double MaxSpannung_DC { get; set; }

        /// <summary>
        /// Starts empty; MPP entries are added by the caller.
        /// </summary>
        public List<VerificationMPP> MppList { get; set; }

        /// <summary>
        /// Nennspannung im DC-Eingang des Wechselrichters ; [V]
        /// </summary>
        public double NominalVoltageDC { get; set; }
    
}
}
