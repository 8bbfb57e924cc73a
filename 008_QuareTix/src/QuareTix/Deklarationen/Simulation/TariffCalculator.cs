/*
 * Computes the monthly income from a PV system's production tariff and the monthly savings from
 * self-consumed electricity over a calculation horizon, then writes both into the shared economy
 * model. The constructor copies simulation results, tariff models and project data, converts
 * yearly energies from joules to kWh and fixes the horizon in months. Only then does it create the
 * Incentives, Savings and Degradation helpers, which receive this instance. Calling Calculate
 * fills the incentive components month by month, appends the savings and publishes the lists and
 * first-year values to ModelClass.Instance.
 */
using QuareTix.Deklarationen.Entities;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress;
using System;

namespace QuareTix.Deklarationen.Simulation
{
    public class TariffCalculator
    {
        #region Constructor

        public TariffCalculator(ModelClass data)
        {
            isDebugging = false;

            ProductionTariff = data.ProductionTariffModel;
            DemandTariff = data.DemandTariffModel;

            PowerFeedInMonthly = data.Result.SimulationResults.Netzeinspeisung.MonthlyValuesSI;
            PowerFeedInMonthlyRatio = 0.0;
            // SI energies are in joules, so dividing by 3,600,000 gives kWh (1 kWh = 3.6 MJ); the
            // monthly arrays are kept in joules and converted where they are used.
            PowerFeedInYearly = data.Result.SimulationResults.Netzeinspeisung.YearlyValueSI / 3600000.0;

            PowerGeneratedYearly = data.Result.SimulationResults.PVGeneratorenergieAC.YearlyValueSI / 3600000.0;
            PowerGeneratedMonthly = data.Result.SimulationResults.PVGeneratorenergieAC.MonthlyValuesSI;
            // These two values come from the shared ModelClass.Instance rather than from the data
            // argument.
            EnergyYieldYearlyInKWhproKWp = ModelClass.Instance.Result.SimulationResults.SpezJahresErtrag.YearlyValueSI / 3600000;
            EnergyYieldMonthlyInKWhproKWp = ModelClass.Instance.Result.SimulationResults.SpezJahresErtrag.MonthlyValuesSI;
            InstalledCapacity = data.PVModule.GesamtGeneratorleistung;
            ModuleField = data.PVModule.ModulfeldSelected;

            HasConsumption = data.SystemData.HasConsumption;
            PowerConsumptionMonthly = data.Result.SimulationResults.Eigenverbrauchsanteil.MonthlyValuesSI;
            OwnConsumptionRatio = data.Result.SimulationResults.Eigenverbrauchsanteil.YearlyValueSI;            
            // Self-consumed energy is generation minus feed-in; for example, 5000 kWh generated
            // and 3000 kWh fed in give 2000 kWh.
            PowerConsumptionYearly = PowerGeneratedYearly - PowerFeedInYearly;
            // Percentage of generation that is self-consumed, clamped at zero; for 2000 of 5000
            // kWh it is 40.
            ConsumptionToProductionRatio = PowerConsumptionYearly / PowerGeneratedYearly * 100 < 0 ? 0 : PowerConsumptionYearly / PowerGeneratedYearly * 100;

            // The cast throws if the commissioning date is null, so a project must have one before
            // tariffs are calculated.
            DateTime projectDate = (DateTime)data.ProjectData.InbetriebnahmeDatum;
            // Month is 1 to 12 and is used as the offset that maps horizon month k to array index
            // (StartMonth + k) % 12, so k = 0 with StartMonth 3 reads index 3.
            StartMonth = projectDate.Month;
            SolarElectricityMarketPrice = data.EconomyModel.SolarElectricityMarketPrice;
            // Converts the horizon from years to months, for example 20 to 240.
            Betrachtungszeitraum = data.EconomyModel.Betrachtungszeitraum * 12f;
            // The timeline is computed before the helpers are built, so the month counts are
            // already set when they receive this instance.
            CalculateTariffTimeline();
            Incentives = new Incentives(this);
            Savings = new Savings(this);
            Degradation = new Degradation(this);
        }



        #endregion

        #region Fields


        public bool isNetMetering;
        /// <summary>
        /// Enables the console trace in CalculateComponents; the constructor always sets it to
        /// false.
        /// </summary>
        public bool isDebugging;
        #endregion

        #region Properties

        private Incentives Incentives { get; set; }
        private Savings Savings { get; set; }
        public Degradation Degradation { get; set; }
        private int StartMonth { get; set; }

        public ProductionTariffModel ProductionTariff { get; set; }
        public DemandTariffModel DemandTariff { get; set; }

        public ModuleArea ModuleField { get; set; }

        public double PowerFeedInYearly { get; set; }
        public double[] PowerFeedInMonthly { get; set; }
        /// <summary>
        /// Running share of yearly generation fed in so far, reset each time the month index wraps
        /// to 0.
        /// </summary>
        public double PowerFeedInMonthlyRatio { get; set; }

        public double PowerGeneratedYearly { get; set; }
        public double[] PowerGeneratedMonthly { get; set; }

        public double PowerConsumptionYearly { get; set; }
        public double[] PowerConsumptionMonthly { get; set; }
        
        public double EnergyYieldYearlyInKWhproKWp { get; set; }
        public double[] EnergyYieldMonthlyInKWhproKWp { get; set; }

        public bool HasConsumption { get; set; }
        public double OwnConsumptionRatio { get; set; }

        public double InstalledCapacity { get; set; }

        public double ConsumptionToProductionRatio { get; set; }

        /// <summary>
        /// Whole months divided by 12 plus one, so 240 months give 21.
        /// </summary>
        public int CalculationTimeFrameFullInYears { get; set; }
        public int CalculationTimeFrameInMonths { get; set; }
        public int IncentivesPayoutInMonths { get; set; }

        #endregion

        #region Methods
        public double Betrachtungszeitraum { get; set; }
        public double SolarElectricityMarketPrice { get; set; }

        /// <summary>
        /// Results are appended to the helpers' lists, so each call adds another set of monthly
        /// entries before publishing.
        /// </summary>
        public void Calculate()
        {
            CalculateComponents();

            CalculateSavingsFromOwnConsumptionOfElectricity();
            PublishResults();
        }

        private void CalculateComponents()
        {
            for (int k = 0; k < CalculationTimeFrameInMonths; ++k)
            {
                double feedInEnergySum = 0.0;
                // k counts months across the whole horizon, while m cycles 0 to 11 and selects the
                // seasonal value from the 12-entry monthly arrays.
                var m = (StartMonth + k) % 12;
                // Months past the payout period are paid at the market price instead of the
                // tariff.
                if (k > IncentivesPayoutInMonths) 
                {
                    CalculateMonthlyComponentsForDirectSale(k, m);
                }
                else
                 {
                    // Restarting the sum at index 0 makes the payout cap apply per 12-index cycle,
                    // not over the whole horizon.
                    if (m == 0)
                    {
                        PowerFeedInMonthlyRatio = 0;
                        feedInEnergySum = 0.0;
                    }
                    // Monthly feed-in in joules divided by yearly generation converted back to
                    // joules gives a fraction; 400 kWh fed in against 5000 kWh generated adds
                    // 0.08.
                    PowerFeedInMonthlyRatio += PowerFeedInMonthly[m] / (3600000.0 * PowerGeneratedYearly);
                    feedInEnergySum += PowerFeedInMonthly[m];

                    // The ratio is rounded to four decimals before comparison; once it exceeds the
                    // cap, this and the following months of the cycle are sold directly until the
                    // reset.
                    if (Math.Round(PowerFeedInMonthlyRatio,4) > Incentives.FeedInMaximalPayoutRatio)
                    {
                        CalculateMonthlyComponentsForDirectSale(k, m);
                        if (isDebugging == true) { 
                            Console.WriteLine("Vergütung weggefallen: " + m + " Einspeiseratio:" + Math.Round(PowerFeedInMonthlyRatio, 4) + " Einspeisung [kWh]:" + feedInEnergySum / 3600000 + " E-Gen[kWh]:" + PowerGeneratedYearly);
                            Console.WriteLine("Marktpr: " + SolarElectricityMarketPrice);
                        }
                    }
                    else 
                    {
                        // Berechnung nach EEG
                        CalculateMonthlyComponentsAccordingToEEG(k, m);
                        if (isDebugging == true)
                        {
                            Console.WriteLine("reguliere Einspeisung: " + m + " Einspeiseratio:" + Math.Round(PowerFeedInMonthlyRatio, 4) + " Einspeisung [kWh]:" + feedInEnergySum / 3600000 + " E-Gen[kWh]:" + PowerGeneratedYearly);
                        }
                    }
                }
                // Each branch sets all four components for month k, zeroing the ones it does not
                // use, so the sum is that month's total income.
                Incentives.MonthlyResults.Add(Incentives.Components.FeedIn.Monthly[k] + Incentives.Components.Consumption.Monthly[k] + Incentives.Components.Generation.Monthly[k]+ Incentives.Components.DirectSaleOfPower.Monthly[k]);
            }
        }

        private void CalculateMonthlyComponentsAccordingToEEG(int k, int m)
        {
            // Degradation is indexed by horizon month k so output declines over the years, while
            // the energy profile is indexed by calendar index m.
            Incentives.Components.FeedIn.Monthly[k] = Incentives.FeedInCalculationRate * (Degradation.Monthly[k] * PowerFeedInMonthly[m] / 3600000);
            // The monthly self-consumption share times monthly generation gives the self-consumed
            // energy that the consumption rate applies to.
            Incentives.Components.Consumption.Monthly[k] = Incentives.ConsumptionCalculationRate * (Degradation.Monthly[k] * PowerConsumptionMonthly[m] * PowerGeneratedMonthly[m] / 3600000);
            Incentives.Components.Generation.Monthly[k] = Incentives.GenerationCalculationRate * (Degradation.Monthly[k] * PowerGeneratedMonthly[m] / 3600000);
            Incentives.Components.DirectSaleOfPower.Monthly[k] = 0;
        }

        private void CalculateMonthlyComponentsForDirectSale(int k, int m)
        {
            // Vergütung wurde wegfallen
                Incentives.Components.FeedIn.Monthly[k] = 0;
                Incentives.Components.Consumption.Monthly[k] = 0;
                Incentives.Components.Generation.Monthly[k] = 0;
                // Only fed-in energy is sold; the same degraded kWh are priced at the market price
                // instead of the tariff rate.
                Incentives.Components.DirectSaleOfPower.Monthly[k] = SolarElectricityMarketPrice * (Degradation.Monthly[k] * PowerFeedInMonthly[m] / 3600000.0);
        }
        private void CalculateSavingsFromOwnConsumptionOfElectricity()
        {
            for (int k = 0; k < CalculationTimeFrameInMonths; ++k)
            {
                // Savings use the same k/m mapping as incentives: energy rate times degradation
                // times self-consumed kWh of that calendar month.
                Savings.MonthlyResults.Add(
                 Savings.EnergyRate * Degradation.Monthly[k] * (PowerConsumptionMonthly[(StartMonth + k) % 12] * (PowerGeneratedMonthly[(StartMonth + k) % 12] / 3600000.0)));
            }
        }

        /// <summary>
        /// The old lists are emptied before being replaced, so any other holder of those list
        /// objects also sees them cleared.
        /// </summary>
        public void PublishResults()
        {
            ModelClass.Instance.EconomyModel.MonatlicheVerguetung.Clear();
            ModelClass.Instance.EconomyModel.MonatlicheEinsparungen.Clear();


            ModelClass.Instance.EconomyModel.MonatlicheVerguetung = Incentives.MonthlyResults;            
            ModelClass.Instance.EconomyModel.MonatlicheEinsparungen = Savings.MonthlyResults;

            // Only index 0 of the yearly arrays is written here, from the helpers' first-year
            // totals.
            ModelClass.Instance.EconomyModel.JaehrlicheEinsparungen[0] = Savings.FirstYear;
            ModelClass.Instance.EconomyModel.JaehrlicheVerguetung[0] = Incentives.FirstYear;

        }
        private void CalculateTariffTimeline()
        {
            // For the listed countries payout runs to the end of the commissioning year in
            // addition to the full duration.
            bool isPVVAT = CountryHasTwoYearPVVatBonus();
            if (!isPVVAT)
            {
                IncentivesPayoutInMonths = ProductionTariff.PayoutDuration * 12;
            }
            else
            {
                // For example, a 20-year duration with StartMonth 3 gives 240 + 9 = 249 months;
                // other countries get 240.
                IncentivesPayoutInMonths = (ProductionTariff.PayoutDuration * 12) + (12 - StartMonth);
            }
            // The horizon is the shorter of the requested period and the payout period, truncated
            // to whole months.
            CalculationTimeFrameInMonths = Betrachtungszeitraum < IncentivesPayoutInMonths ? (int)Betrachtungszeitraum : IncentivesPayoutInMonths;
            CalculationTimeFrameFullInYears = (CalculationTimeFrameInMonths / 12) + 1;
        }

        private bool CountryHasTwoYearPVVatBonus()
        {
            bool rValue;
            // Returns true only for the codes "IT" and "LT"; every other code, including null,
            // falls to the default.
            switch (ProductionTariff.CountryIso)
            {
                case "IT":
                case "LT":
                    rValue = true;
                    break;
                default:
                    rValue = false;
                    break;
            }
            return rValue;
        }

        /// <summary>
        /// Prints the derived totals and the monthly self-consumption figures read from the shared
        /// model for tracing.
        /// </summary>
        private void PrintResultsToConsole()
        {
            Console.WriteLine("Tariff Calculations -------------------------------------------------");
            Console.WriteLine("Incentives Payout Months: " + IncentivesPayoutInMonths);
            Console.WriteLine("Calculation Timeframe Months: " + CalculationTimeFrameInMonths);
            Console.WriteLine("Calculation Timeframe Years: " + CalculationTimeFrameFullInYears);

            Console.WriteLine("Consumption Ratio: " + OwnConsumptionRatio);
            Console.WriteLine("Total power generated [kWh]: " + PowerGeneratedYearly);
            Console.WriteLine("Total Fed in power [kWh]: " + PowerFeedInYearly);
            Console.WriteLine("Power Consumption [kWh]: " + PowerConsumptionYearly);
            Console.WriteLine("Ratio Consumption to Production [%] : " + ConsumptionToProductionRatio);
            for (int i = 0; i < ModelClass.Instance.Result.SimulationResults.Eigenverbrauchsanteil.MonthlyValuesSI.Length; i++)
            {
                Console.WriteLine("Monthly Consumption Ratio [%]: " + i + ": " + ModelClass.Instance.Result.SimulationResults.Eigenverbrauchsanteil.MonthlyValuesSI[i]);
            }
            for (int i = 0; i < ModelClass.Instance.Result.SimulationResults.Eigenverbrauchsanteil.MonthlyValuesSI.Length; i++)
            {
                // Self-consumed kWh per month, computed the same way as the consumption component
                // but without degradation.
                Console.WriteLine("Monthly consumption energy [kWh]: " + i + ": " + ModelClass.Instance.Result.SimulationResults.Eigenverbrauchsanteil.MonthlyValuesSI[i] * (ModelClass.Instance.Result.SimulationResults.PVGeneratorenergieAC.MonthlyValuesSI[i] / 3600000));
            }           
            Console.WriteLine("Total power generated yearly [kWh]: " + ModelClass.Instance.Result.SimulationResults.PVGeneratorenergieAC.YearlyValueSI / 3600000);
            Console.WriteLine("Total fed in power yearly [kWh]: " + ModelClass.Instance.Result.SimulationResults.Netzeinspeisung.YearlyValueSI / 3600000);
            Console.WriteLine("Total own consumption yearly [kWh]: " + (ModelClass.Instance.Result.SimulationResults.PVGeneratorenergieAC.YearlyValueSI - ModelClass.Instance.Result.SimulationResults.Netzeinspeisung.YearlyValueSI) / 3600000);
            Console.WriteLine("");
        }

        #endregion
    }
}
