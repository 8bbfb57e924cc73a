/*
 * Contract for grid-connected verification data: rated and maximum DC and AC power, standby and
 * night consumption, efficiency figures, DC voltage and current limits, wire cross-section ranges
 * and identity fields. Limits for each tracker are held in a list of IMppTrackerVerificationModel
 * entries rather than in scalar properties.
 */
using System.Collections.Generic;
using System;

namespace QuareTix.ViewModels
{
    public interface IPvInvGridConnVerificationModel
    {
        double DC_PowerRating { get; set; }

        double MaxDC_Power { get; set; }
        
        double AC_PowerRating { get; set; }

        double MaxAC_Power { get; set; }
        
        double FeedInFrom { get; set; }
        
        double StandbyConsumption { get; set; }

        double NightConsumption { get; set; }

        double MatchingEtaMPP20 { get; set; }
        
        double MatchingEtaMPP100 { get; set; }
        
        double MaxInputVoltageDC { get; set; }
        
        double MaxCurrentDC { get; set; }
        
        double NominalVoltageDC { get; set; }
        
        double EtaEU { get; set; }
        
        double EtaCEC { get; set; }
        
        int NumberOfPhases { get; set; }
        
        bool WithTransformer { get; set; }
        
        double ChangeOfEtaDependentOnVoltage { get; set; }
        
        /// <summary>
        /// DC_InputCount is typed as a double, whereas NumberOfPhases and ParalellOperating are
        /// integers.
        /// </summary>
        double DC_InputCount { get; set; }
        
        /// <summary>
        /// The minimum and maximum DC cross-sections form a range, and the AC pair below follows
        /// the same pattern.
        /// </summary>
        double MinWireCrossSectionDC { get; set; }
        
        double MaxWireCrossSectionDC { get; set; }
        
        bool DC_IsolationSwitch { get; set; }
        
        string IP_ProtectionClass { get; set; }
        
        double MinWireCrossSectionAC { get; set; }
        
        double MaxWireCrossSectionAC { get; set; }
        
        int ParalellOperating { get; set; }
        
        Guid ID { get; set; }
        
        string Name { get; set; }
        
        string CompanyName { get; set; }

        /// <summary>
        /// Each entry holds one tracker's current, power and voltage limits together with its
        /// Postion value.
        /// </summary>
        List<IMppTrackerVerificationModel> MppTrackerVerificationModels { get; set; }
    }
}
