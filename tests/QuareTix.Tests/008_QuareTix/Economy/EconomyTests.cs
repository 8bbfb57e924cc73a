using System;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PV.Economy;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.MainPages;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// The feed-in economy of a planned project: the economy page shows the tariffs the project
    /// took from the product database; after the simulation (whose yearly results the test gives
    /// the model, as SimulationFrameworkController leaves them) SimulationController computes the
    /// tariff payments and EconomyController runs the core DLL's economy (its stand-in,
    /// stubs/Pvsoldll) and reads the results back; EconomyMapping shows them.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class EconomyTests
    {
        private readonly ProgramSession _session;

        public EconomyTests(ProgramSession session)
        {
            _session = session;
        }

        [Fact]
        public void FeedInEconomyOfAPlannedProjectIsComputedAndShown()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            // The project type "full feed-in" (as the system page sets it).
            model.SystemData.EcononmyID = "8";
            Assert.True(model.SystemData.WithPVSOLEconomy);

            var page = new ucEconomy("ucEconomy", new StatusCounter(), _session.Features);
            page.LoadPage(model);
            Assert.Contains(model.ProductionTariffModel.FullName, DialogAnswerer.Find<Label>(page, "lblProductionTariff").Text);

            // The simulation's results: 300 kWh fed in each month, 900 kWh per kWp in the year.
            var results = model.Result.SimulationResults;
            for (int month = 0; month < 12; month++)
            {
                results.Netzeinspeisung.MonthlyValuesSI[month] = 300 * 3.6e6;
                results.PVGeneratorenergieAC.MonthlyValuesSI[month] = 300 * 3.6e6;
                results.SpezJahresErtrag.MonthlyValuesSI[month] = 75 * 3.6e6;
            }
            results.Netzeinspeisung.YearlyValueSI = results.PVGeneratorenergieAC.YearlyValueSI = 3600 * 3.6e6;
            results.SpezJahresErtrag.YearlyValueSI = 900 * 3.6e6;

            new SimulationController().CalculateTariffs();
            var payments = model.EconomyModel.MonatlicheVerguetung;
            Assert.Equal(model.EconomyModel.Betrachtungszeitraum * 12, payments.Count);
            Assert.True(payments[0] > 0);
            // The modules degrade: every month pays a little less than the one before.
            Assert.True(payments.Zip(payments.Skip(1), (a, b) => b < a).All(x => x));

            new EconomyController().CalculateResults();
            var economy = model.EconomyModel.EconomyResult;
            Assert.Equal(model.EconomyModel.Betrachtungszeitraum, economy.Zahlungsfolgen.Count);
            Assert.Equal(economy.Zahlungsfolgen.Last(), economy.Kapitalwert, 2);
            Assert.True(economy.Stromgestehungskosten > 0);

            var shown = new EconomyMapping(new EconomyWrapper(), economy).MapData();
            Assert.Equal(AlsavexExtensionMethods.ToCurrencyString(economy.Kapitalwert), shown.KumulierterCashFlow.Wert);
            // Not paid back within the period: the page says "more than 20 years".
            Assert.True(economy.Amortisationszeit > model.EconomyModel.Betrachtungszeitraum);
            Assert.Equal(string.Format(QuareTix.Properties.Resources.RS_MehrAlsXJahre, model.EconomyModel.Betrachtungszeitraum), shown.Amortisationsdauer.Wert);
        }

        /// <summary>
        /// A self-consumption tariff (the production tariff's consumption concept) pays its rate on
        /// the energy used on site: the month's self-consumption share times the generated energy.
        /// Rate 0.1533 per kWh, share 0.3, no degradation (100 % after 20 years), commissioned in
        /// April, so the first month paid is May (600 kWh): 0.1533 · 0.3 · 600 = 27.594, and the
        /// twelfth April (550 kWh): 25.2945. The savings (0.2 per kWh of the demand tariff on the same
        /// energy) take the same months.
        /// </summary>
        [Fact]
        public void SelfConsumptionTariffPaysOnTheEnergyUsedOnSite()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            // The template keeps the tariff and the results of the project before: both are put back.
            var tariff = model.ProductionTariffModel;
            var demand = model.DemandTariffModel;
            var results = model.Result.SimulationResults;
            var commissioning = model.ProjectData.InbetriebnahmeDatum.Value;
            model.ProductionTariffModel = new QuareTix.Deklarationen.Entities.ProductionTariffModel
            {
                Zoning = false,
                FeedInTariff = new QuareTix.ViewModels.TariffVm(),
                GenerationTariff = new QuareTix.ViewModels.TariffVm(),
                ConsumptionTariff = new QuareTix.ViewModels.TariffVm(),
            };
            model.ProductionTariffModel.ConsumptionTariff.RangeValues.Add(new QuareTix.ViewModels.ProductionTariffRangeValues { Key = 0, Value = 0.1533 });
            model.DemandTariffModel = new QuareTix.Deklarationen.Entities.DemandTariffModel { EnergyTariff = 0.2 };
            model.Result.SimulationResults = new SimulationResults(1);
            model.ProjectData.InbetriebnahmeDatum.Value = new DateTime(2024, 4, 1);
            try
            {
                foreach (var area in model.PVModule.Modulfelder)
                {
                    area.IdxModuldegradation = ModuleArea.Moduldegradation.Linear;
                    area.Verlust1.Value = 100;
                }
                var simulated = model.Result.SimulationResults;
                for (int month = 0; month < 12; month++)
                {
                    simulated.Netzeinspeisung.MonthlyValuesSI[month] = 350 * 3.6e6;
                    simulated.PVGeneratorenergieAC.MonthlyValuesSI[month] = (400 + 50 * month) * 3.6e6;
                    simulated.Eigenverbrauchsanteil.MonthlyValuesSI[month] = 0.3;
                }
                simulated.Netzeinspeisung.YearlyValueSI = 4200 * 3.6e6;
                simulated.PVGeneratorenergieAC.YearlyValueSI = 8100 * 3.6e6;
                simulated.Eigenverbrauchsanteil.YearlyValueSI = 0.3;

                new SimulationController().CalculateTariffs();
                var payments = model.EconomyModel.MonatlicheVerguetung;
                Assert.Equal(27.594, payments[0], 6);
                Assert.Equal(25.2945, payments[11], 6);
                var savings = model.EconomyModel.MonatlicheEinsparungen;
                for (int k = 0; k < 12; k++)
                {
                    Assert.Equal(payments[k] * 0.2 / 0.1533, savings[k], 6);
                }
            }
            finally
            {
                model.ProductionTariffModel = tariff;
                model.DemandTariffModel = demand;
                model.Result.SimulationResults = results;
                model.ProjectData.InbetriebnahmeDatum.Value = commissioning;
            }
        }

        /// <summary>
        /// The economy gets the whole plant's power with the whole plant's feed-in: the core DLL's
        /// input holds the feed-in per kWp. Two module areas of 20 modules at 0.25 kW = 5 kWp each,
        /// 9000 kWh fed in a year: 9000 / (5 + 5) = 900 kWh/kWp.
        /// </summary>
        [Fact]
        public void EconomyGetsTheFeedInPerKWpOfTheWholePlant()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            var pv = model.PVModule;
            pv.ModulfeldSelected.Modulanzahl.Value = 20;
            pv.CopyFlaeche(pv.ModulfeldSelected);
            Assert.All(pv.Modulfelder, area => Assert.Equal(5.0, area.Generatorleistung, 6));
            model.Result.SimulationResults.Netzeinspeisung.YearlyValueSI = 9000 * 3.6e6;

            new EconomyController().CalculateResults();

            var saved = new QuareTix.PVSOL.EconomyPersistierung { EconomyModel = new QuareTix.PVSOL.EconomyModel() }
                .Load(QuareTix.PVSOL.Configuration.ConfigInfo.EconomyZipPath);
            Assert.Equal(900.0, double.Parse(saved.Input.StromEinspeisungHT, System.Globalization.CultureInfo.InvariantCulture), 3);
        }

        /// <summary>
        /// Two module areas of equal power, one keeping 100 % and one falling linearly to 80 % in
        /// 20 years: the plant degrades by their mean, one value a month. After ten years:
        /// (100 % + 90 %) / 2 = 95 %.
        /// </summary>
        [Fact]
        public void ThePlantDegradesByThePowerWeightedMeanOfItsAreas()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var pv = ModelClass.Instance.PVModule;
            pv.CopyFlaeche(pv.ModulfeldSelected);
            foreach (var area in pv.Modulfelder)
            {
                area.IdxModuldegradation = ModuleArea.Moduldegradation.Linear;
                area.Jahr1.Value = 20;
            }
            pv.Modulfelder[0].Verlust1.Value = 100;
            pv.Modulfelder[1].Verlust1.Value = 80;

            var calculator = new QuareTix.Deklarationen.Simulation.TariffCalculator(ModelClass.Instance);
            var monthly = calculator.Degradation.Monthly;
            Assert.Equal(calculator.CalculationTimeFrameInMonths, monthly.Count);
            Assert.Equal(0.95, monthly[119], 6);
        }

        /// <summary>
        /// The off-grid economy: ProductCostBuilder lists the plant's products (merging equal ones)
        /// after the simulation, and the page (ucEconomyOffGrid through EconomyOffGridPresenter)
        /// shows each with its cost over the period; a price typed into the grid goes back to the
        /// model and the row's period cost follows.
        /// </summary>
        [Fact]
        public void OffGridEconomyListsThePlantsProductsWithTheirCostsOverThePeriod()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            var offGrid = model.EconomyOffGridModel;
            // The page exists from the program's start on (the workflow makes it).
            var page = new ucEconomyOffGrid("ucEconomyOffGrid", new StatusCounter(), _session.Features);
            // What SimulationController does after an off-grid simulation (the builder is internal).
            var builderType = typeof(ucEconomyOffGrid).Assembly.GetType("OffGridProductCosts.ProductCostBuilder");
            builderType.GetMethod("BuildProductPrices").Invoke(Activator.CreateInstance(builderType, true), new object[] { offGrid });
            var modules = offGrid.ProdukteMitPreis.Single(p => p.TypeOfProduct == TypeOfProduct.PVModule);
            Assert.Equal(model.PVModule.ModulfeldSelected.Modul.Name, modules.ProductName);
            Assert.Equal(model.PVModule.Modulfelder.Sum(f => f.UsedModulAnzahl), modules.InstalledElements);

            page.LoadPage(model);
            var grid = DialogAnswerer.Find<Infragistics.Win.UltraWinGrid.UltraGrid>(page, "ultraGrid1");
            var table = (System.Data.DataTable)grid.DataSource;
            Assert.Equal(offGrid.ProdukteMitPreis.Count, table.Rows.Count);
            int row = offGrid.ProdukteMitPreis.IndexOf(modules);
            Assert.Equal(modules.ProductName, table.Rows[row][1]);

            // A module price of 250 with a 25-year life over the period.
            modules.Lebensdauer = 25;
            grid.Rows[row].Cells[3].Value = 250.0;
            page.ultraGrid1_Cellchanged(grid, new Infragistics.Win.UltraWinGrid.CellEventArgs(grid.Rows[row].Cells[3]));
            Assert.Equal(250.0, modules.Kosten);
            int years = offGrid.Betrachtungszeitraum.Value;
            Assert.Equal(modules.InstalledElements * Math.Ceiling(years / 25.0) * 250.0, (double)table.Rows[row][7]);
        }
    }
}
