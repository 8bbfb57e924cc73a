using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The electrical and mechanical data of one PV module as its edit page shows them. The fields
    /// named like Products_PVModule's map to and from it by name; the calculator and the checks
    /// read it through the two interfaces. Values the calculations write while the page is bound
    /// raise their …Changed event, the change notice a Windows Forms binding listens to (on Mono
    /// the only one), so their editors follow.
    /// </summary>
    public class DbPvModuleViewModel : IPvModuleCalculationModel, IPvModuleVerificationModel
    {
        private int activePage;
        private double? moduleEfficiency, voltageCoefficient, currentCoefficient;
        private double? uoc2, isc2, umpp2, impp2, g2;
        private double uocdT, iscdT;

        public event EventHandler ActivePageChanged;
        public event EventHandler ModuleEfficiencyChanged;
        public event EventHandler VoltageCoefficientChanged;
        public event EventHandler UocdTChanged;
        public event EventHandler CurrentCoefficientChanged;
        public event EventHandler IscdTChanged;
        public event EventHandler G2Changed;
        public event EventHandler Uoc2Changed;
        public event EventHandler Isc2Changed;
        public event EventHandler Umpp2Changed;
        public event EventHandler Impp2Changed;

        public DbPvModuleViewModel()
        {
            AvailableCellTypes = new ObservableCollection<KeyValuePair<Guid, string>>();
            EtaPointsSpline = new List<TupelViewModel<double, double>>();
            NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();
        }

        public Guid ID { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// The page shown (0 basic data … 5 further data); the view binds its own ActivePage to it.
        /// </summary>
        public int ActivePage
        {
            get { return activePage; }
            set { activePage = value; ActivePageChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Dictionary<string, NumericEditViewModel> NumericEditViewModels { get; set; }

        public ObservableCollection<KeyValuePair<Guid, string>> AvailableCellTypes { get; set; }

        public Guid PV_CellTypeID { get; set; }

        public int? CellCount { get; set; }

        public int? DiodeCount { get; set; }

        public bool StandardCellConnection { get; set; }

        public bool OnlyTransformerInverter { get; set; }

        public bool Framed { get; set; }

        public bool StandardPartLoadOperation { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public double? DepthOfPanel { get; set; }

        public double? WidthOfFrame { get; set; }

        public double? Weight { get; set; }

        public double? SpecifiedOutputPower { get; set; }

        public double? MPP_Voltage { get; set; }

        public double? MPP_Current { get; set; }

        public double? OpenCircuitVoltage { get; set; }

        public double? ShortCircuitCurrent { get; set; }

        public double? IncreaseU0 { get; set; }

        public double? OutputpowerCoefficient { get; set; }

        public double? IAM { get; set; }

        public double? MaxSysVoltage { get; set; }

        public double? ModCap { get; set; }

        public double? AlphaAbsorption { get; set; }

        public double? EpsilonEmisson { get; set; }

        public double? ModuleEfficiency
        {
            get { return moduleEfficiency; }
            set { moduleEfficiency = value; ModuleEfficiencyChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Temperature coefficient of Uoc in mV/K; UocdT holds the same in %/K. IsUocdTProz says
        /// the percent value is the one entered.
        /// </summary>
        public double? VoltageCoefficient
        {
            get { return voltageCoefficient; }
            set { voltageCoefficient = value; VoltageCoefficientChanged?.Invoke(this, EventArgs.Empty); }
        }

        public double UocdT
        {
            get { return uocdT; }
            set { uocdT = value; UocdTChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool IsUocdTProz { get; set; }

        /// <summary>
        /// Temperature coefficient of Isc in mA/K; IscdT holds the same in %/K.
        /// </summary>
        public double? CurrentCoefficient
        {
            get { return currentCoefficient; }
            set { currentCoefficient = value; CurrentCoefficientChanged?.Invoke(this, EventArgs.Empty); }
        }

        public double IscdT
        {
            get { return iscdT; }
            set { iscdT = value; IscdTChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool IsIscdTProz { get; set; }

        /// <summary>
        /// Part-load point: irradiance G2 with its Uoc, Isc, Umpp and Impp.
        /// </summary>
        public double? G2
        {
            get { return g2; }
            set { g2 = value; G2Changed?.Invoke(this, EventArgs.Empty); }
        }

        public double? Uoc2
        {
            get { return uoc2; }
            set { uoc2 = value; Uoc2Changed?.Invoke(this, EventArgs.Empty); }
        }

        public double? Isc2
        {
            get { return isc2; }
            set { isc2 = value; Isc2Changed?.Invoke(this, EventArgs.Empty); }
        }

        public double? Umpp2
        {
            get { return umpp2; }
            set { umpp2 = value; Umpp2Changed?.Invoke(this, EventArgs.Empty); }
        }

        public double? Impp2
        {
            get { return impp2; }
            set { impp2 = value; Impp2Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Gross module area in m².
        /// </summary>
        public double BruttoFlaeche { get; set; }

        /// <summary>
        /// Fill factors in percent.
        /// </summary>
        public double FillFactorStc { get; set; }

        public double FillFactorPartLoad { get; set; }

        public double Eta1000Stc { get; set; }

        public double Eta_PartLoad { get; set; }

        /// <summary>
        /// Relative efficiency over irradiance, for the chart.
        /// </summary>
        public List<TupelViewModel<double, double>> EtaPointsSpline { get; set; }

        public ICommand CalculateBruttoAreaCommand { get; set; }

        public ICommand CalculateEfficiencyCommand { get; set; }

        public ICommand CalculatePartLoadValues { get; set; }

        public ICommand CalculateStandardPartLoadOperationCommand { get; set; }

        public ICommand CalculateUodTCommand { get; set; }

        public ICommand CalculatedIscdTCommand { get; set; }

        public string BruttoAreaAsString()
        {
            return BruttoFlaeche.ToString("0.00", CultureInfo.CurrentCulture) + " m²";
        }

        public string FillFactorStcAsString()
        {
            return FillFactorStc.ToString("0.00", CultureInfo.CurrentCulture) + " %";
        }

        public string FillFactorPartLoadAsString()
        {
            return FillFactorPartLoad.ToString("0.00", CultureInfo.CurrentCulture) + " %";
        }
    }
}
