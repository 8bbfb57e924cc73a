using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The data of one grid-connected inverter as its edit page shows them: the ratings (named
    /// like Products_PVInvGridConn's, so they map by name), its MPP trackers and its efficiency
    /// curve. Name and company belong to the basic-data page; they are kept out of the public
    /// members so saving this page cannot write them back over that page's values.
    /// </summary>
    public class DbInverterGridConViewModel : IPvInvGridConnVerificationModel
    {
        private int activePage;

        public event EventHandler ActivePageChanged;
        private string name, companyName;

        public DbInverterGridConViewModel()
        {
            MppTracker = new List<DBMppTracker>();
            MppGridCaptions = new List<string>();
            GridConnectionCpations = new List<string>();
            ParallelModeCaptions = new List<string>();
            EfficiencyPoints = new List<TupelViewModel<double, double>>();
            EfficiencyPointsSpline = new List<TupelViewModel<double, double>>();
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

        public double DC_PowerRating { get; set; }

        public double MaxDC_Power { get; set; }

        public double AC_PowerRating { get; set; }

        public double MaxAC_Power { get; set; }

        public double FeedInFrom { get; set; }

        public double StandbyConsumption { get; set; }

        public double NightConsumption { get; set; }

        public double MatchingEtaMPP20 { get; set; }

        public double MatchingEtaMPP100 { get; set; }

        public double MaxInputVoltageDC { get; set; }

        public double MaxCurrentDC { get; set; }

        public double NominalVoltageDC { get; set; }

        public double EtaEU { get; set; }

        public double EtaCEC { get; set; }

        public int NumberOfPhases { get; set; }

        public bool WithTransformer { get; set; }

        public double ChangeOfEtaDependentOnVoltage { get; set; }

        public double DC_InputCount { get; set; }

        public double MinWireCrossSectionDC { get; set; }

        public double MaxWireCrossSectionDC { get; set; }

        public bool DC_IsolationSwitch { get; set; }

        public string IP_ProtectionClass { get; set; }

        public double MinWireCrossSectionAC { get; set; }

        public double MaxWireCrossSectionAC { get; set; }

        public int ParalellOperating { get; set; }

        /// <summary>
        /// The trackers in position order; NumberOfMppTracker is the count the user asks for, and
        /// ChangeNumberOfMppTracker makes the list match it.
        /// </summary>
        public List<DBMppTracker> MppTracker { get; set; }

        public int NumberOfMppTracker { get; set; }

        /// <summary>
        /// Column captions of the tracker grid, and the choices for NumberOfPhases and
        /// ParalellOperating.
        /// </summary>
        public List<string> MppGridCaptions { get; set; }

        public List<string> GridConnectionCpations { get; set; }

        public List<string> ParallelModeCaptions { get; set; }

        /// <summary>
        /// Efficiency over load, efficiency in percent; the spline is sampled from these points.
        /// </summary>
        public List<TupelViewModel<double, double>> EfficiencyPoints { get; set; }

        public List<TupelViewModel<double, double>> EfficiencyPointsSpline { get; set; }

        public ICommand ChangeNumberOfMppTracker { get; set; }

        public ICommand EqualizeAllMppTrackerValues { get; set; }

        public ICommand ReCalculateEfficiencyPointsSpline { get; set; }

        string IPvInvGridConnVerificationModel.Name
        {
            get { return name; }
            set { name = value; }
        }

        string IPvInvGridConnVerificationModel.CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        List<IMppTrackerVerificationModel> IPvInvGridConnVerificationModel.MppTrackerVerificationModels
        {
            get { return MppTracker.Cast<IMppTrackerVerificationModel>().ToList(); }
            set { MppTracker = value.Cast<DBMppTracker>().ToList(); }
        }
    }
}
