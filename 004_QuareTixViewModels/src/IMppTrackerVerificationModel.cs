/*
 * Limits for one tracker: current, power, and a voltage range from U_MPP_Min to U_MPP_Max, plus a
 * Postion index.
 */
using System;

namespace QuareTix.ViewModels
{
    public interface IMppTrackerVerificationModel
    {
        Guid ID { get; set; }

        double MaxCurrentPerMPP_Tracker { get; set; }

        double MaxPowerPerMPP_Tracker { get; set; }

        double U_MPP_Max { get; set; }

        double U_MPP_Min { get; set; }

        int Postion { get; set; }

    }
}
