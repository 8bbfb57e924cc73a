using System;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The limits of one MPP tracker of a grid-connected inverter, as edited; mapped to and from
    /// the InvMPP rows by name.
    /// </summary>
    public class DBMppTracker : IMppTrackerVerificationModel
    {
        public Guid ID { get; set; }

        public double MaxCurrentPerMPP_Tracker { get; set; }

        public double MaxPowerPerMPP_Tracker { get; set; }

        public double U_MPP_Max { get; set; }

        public double U_MPP_Min { get; set; }

        public int Postion { get; set; }
    }
}
