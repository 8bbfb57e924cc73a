/*
 * Holds the editable values of one battery inverter for its edit page as plain properties. Only
 * ActivePage does any work: it raises ActivePageChanged on every set, so listeners can follow page
 * switches. The rating and consumption values are floats here, while BatterieInvDb2Calc carries
 * the same names as doubles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The data of one battery inverter as its edit page shows them; the values are named like
    /// Products_PVInvBidirectional's and map by name. Efficiency points are (load %, efficiency %).
    /// </summary>
    public class DBBatterieInvViewModel
    {
        /// <summary>
        /// Backing field, so the setter can raise the event after storing the value.
        /// </summary>
        private int activePage;

        public event EventHandler ActivePageChanged;

        public Guid ID { get; set; }

        public bool ReadOnly { get; set; }

        public int ActivePage
        {
            get { return activePage; }
            // Fires on every assignment, even when the value is unchanged; the ?. skips the call
            // when nothing is subscribed.
            set { activePage = value; ActivePageChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Dictionary<string, NumericEditViewModel> NumericEditViewModels { get; set; }

        public float AC_RatedVoltage { get; set; }

        public float AC_RatedPower_25C { get; set; }

        public float AC_30MinPower { get; set; }

        public float AC_60MinPower { get; set; }

        public float AC_MaxGenCurrent { get; set; }

        public float Batt_MaxInputVoltage { get; set; }

        public float Batt_MinInputVoltage { get; set; }

        public float Batt_RatedInputVoltage { get; set; }

        public float Batt_MaxCurrent { get; set; }

        public float Consumption_WithoutLast { get; set; }

        public float Consumption_Standby { get; set; }

        public bool Can1PhaseSystems { get; set; }

        public bool Can2PhaseSystems { get; set; }

        public bool Can3PhaseSystems { get; set; }

        public int MaxNumberParallel1Phase { get; set; }

        public int MaxNumberParallel2Phase { get; set; }

        public int MaxNumberParallel3Phase { get; set; }

        /// <summary>
        /// Both collections start null here and are set by whoever builds the view model.
        /// </summary>
        public ObservableCollection<TupelViewModel<double, double>> EfficiencyPoints { get; set; }

        public ObservableCollection<TupelViewModel<double, double>> EfficiencyPointsSpline { get; set; }
    }
}
