using QuareTix.Common;
using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// A battery inverter as the calculation, the cluster wiring and the report use it; the values
    /// are named like Products_PVInvBidirectional's and map by name. A new instance stands for
    /// the prototype battery inverter until one is chosen, and both lists start empty.
    /// </summary>
    public class BatterieInvDb2Calc
    {
        public BatterieInvDb2Calc()
        {
            ID = DBQuareTixDefaults.BatInv;
            EfficiencyCalc1 = new List<TupelViewModel<double, double>>();
            Units = new List<TupelViewModel<string, string>>();
        }

        public Guid ID { get; set; }

        public string Name { get; set; }

        public string CompanyName { get; set; }

        public bool Available { get; set; }

        public double AC_RatedVoltage { get; set; }

        public double AC_RatedPower_25C { get; set; }

        public double AC_30MinPower { get; set; }

        public double AC_60MinPower { get; set; }

        public double AC_MaxGenCurrent { get; set; }

        public double Batt_MaxInputVoltage { get; set; }

        public double Batt_MinInputVoltage { get; set; }

        public double Batt_RatedInputVoltage { get; set; }

        public double Batt_MaxCurrent { get; set; }

        public double Consumption_WithoutLast { get; set; }

        public double Consumption_Standby { get; set; }

        public bool Can1PhaseSystems { get; set; }

        public bool Can2PhaseSystems { get; set; }

        public bool Can3PhaseSystems { get; set; }

        public int MaxNumberParallel1Phase { get; set; }

        public int MaxNumberParallel2Phase { get; set; }

        public int MaxNumberParallel3Phase { get; set; }

        /// <summary>
        /// Efficiency over load (EtaX, EtaY), in rising load.
        /// </summary>
        public List<TupelViewModel<double, double>> EfficiencyCalc1 { get; set; }

        /// <summary>
        /// (field name, unit) of each value.
        /// </summary>
        public List<TupelViewModel<string, string>> Units { get; set; }
    }
}
