using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The data of one generator as its edit page shows them; the ratings are named like
    /// Products_Generator's and map by name. The fuel curve holds (load in %, fuel in l/h).
    /// </summary>
    public class DBGeneratorViewModel
    {
        private int activePage;

        public event EventHandler ActivePageChanged;

        public DBGeneratorViewModel()
        {
            AvailableFuels = new Dictionary<Guid, string>();
            AvailablePhases = new Dictionary<int, string>();
            GeneratorFuelConsumptionValues = new List<TupelViewModel<double, double>>();
            GeneratorFuelConsumptionsSpline = new List<TupelViewModel<double, double>>();
            NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();
        }

        public Guid ID { get; set; }

        public bool ReadOnly { get; set; }

        public int ActivePage
        {
            get { return activePage; }
            set { activePage = value; ActivePageChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Dictionary<string, NumericEditViewModel> NumericEditViewModels { get; set; }

        public double AC_RatedVoltage { get; set; }

        public double AC_RatedPower { get; set; }

        public int NumberOfPhases { get; set; }

        /// <summary>
        /// Phase count to its caption.
        /// </summary>
        public Dictionary<int, string> AvailablePhases { get; set; }

        public Dictionary<Guid, string> AvailableFuels { get; set; }

        public Guid SelectedFuelID { get; set; }

        public List<TupelViewModel<double, double>> GeneratorFuelConsumptionValues { get; set; }

        public List<TupelViewModel<double, double>> GeneratorFuelConsumptionsSpline { get; set; }

        public ICommand RecalculateGeneratorFuelConsumptionsSpline { get; set; }
    }
}
