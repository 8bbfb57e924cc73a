using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The data of one battery as its edit page shows them; the values are named like
    /// Products_PVBattery's and map by name. The lookup lists map an ID to its caption, and the
    /// Sel…ID properties hold the chosen ones.
    /// </summary>
    public class DBBatterieViewModel
    {
        private int activePage;

        public event EventHandler ActivePageChanged;

        public Guid ID { get; set; }

        public bool ReadOnly { get; set; }

        public int ActivePage
        {
            get { return activePage; }
            set { activePage = value; ActivePageChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Dictionary<string, NumericEditViewModel> NumericEditViewModels { get; set; }

        public double ChargeEfficiency { get; set; }

        public double DischargeEfficiency { get; set; }

        public double Selfdischarge { get; set; }

        public double RatedVoltage { get; set; }

        public double NumberOfCellsSerie { get; set; }

        /// <summary>
        /// RatedVoltage times NumberOfCellsSerie, set when ReCalculateRatedVoltage runs.
        /// </summary>
        public double RatedVoltageCalculated { get; set; }

        public double InternalResistance { get; set; }

        public double LifeCycles { get; set; }

        public double Length { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double Weight { get; set; }

        public Dictionary<Guid, string> AvailableApplications { get; set; }

        public Dictionary<Guid, string> AvailableConstructions { get; set; }

        public Dictionary<Guid, string> AvailableFenceConstruction { get; set; }

        public Dictionary<Guid, string> AvailableNorms { get; set; }

        public Dictionary<Guid, string> AvailableTypes { get; set; }

        public Guid SelApplicationID { get; set; }

        public Guid SelBatterieTypeID { get; set; }

        public Guid SelConstructionID { get; set; }

        public Guid SelFenceConstructionID { get; set; }

        public Guid SelNormID { get; set; }

        /// <summary>
        /// Capacity per discharge time (e.g. "20 h"), and the spline over the discharge time.
        /// </summary>
        public ObservableCollection<TupelViewModel<string, double>> CapactiyCurrent { get; set; }

        public ObservableCollection<TupelViewModel<double, double>> CapactiyCurrentSpline { get; set; }

        public ICommand ReCalculateCapactiyCurrentSpline { get; set; }

        public ICommand ReCalculateRatedVoltage { get; set; }
    }
}
