/*
 * Covers ProgressPresenter, which runs BackgroundProcess on Input while its view is shown, and the
 * saving of analysis results to a file. Activate returns only after the work has ended, with the
 * result in Output and the view hidden. A failure of the work is thrown from Activate itself with
 * its own type. The result file is written under the current culture and read under German
 * settings, and every number must come back unchanged.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using QuareTix.CPR_WebService;
using Xunit;

namespace QuareTix.Tests.CPR_WebService
{
    public class ProgressAndPersistenceTests
    {
        [Fact]
        public void TheProgressViewShowsUntilTheBackgroundWorkIsDone()
        {
            var view = new ProgressView("Wirtschaftlichkeit wird abgefragt");
            var presenter = new ProgressPresenter(view)
            {
                BackgroundProcess = input => { Thread.Sleep(300); return (int)input * 2; },
                Input = 21,
            };

            presenter.Activate();

            // 21 × 2 = 42 shows Output is set once the work is done.
            Assert.Equal(42, presenter.Output);
            Assert.False(view.Visible);
        }

        [Fact]
        public void AFailureOfTheBackgroundWorkReachesTheCaller()
        {
            var presenter = new ProgressPresenter(new ProgressView("Wirtschaftlichkeit wird abgefragt"))
            {
                BackgroundProcess = input => throw new WebServiceException("no reply", null),
                Input = 21,
            };

            // The exception keeps its type and is not wrapped in another one.
            Assert.Throws<WebServiceException>(() => presenter.Activate());
        }

        [Fact]
        public void SavedResultsLoadBackUnderAnotherCulture()
        {
            var result = new EconomyNAResultModel { PayBackPeriod = 8.4f, InternalRateOfReturn = 0.091f, ProposedElectricRate = "0.2263", SolarErtrag = 3600 * 3600000.0 };
            var year = new CashFlowYear { SystemCosts = -10000, UtilitySavings = 684.5f, TotalCashFlow = 3684.5f, CumulativeCashFlow = -6315.5f };
            year.OtherValuesNames.Add("Federal Tax Credit");
            year.OtherValues.Add(3000);
            result.CashFlowTable.Add(year);
            result.CostBreakDownTable.GrossSystemCosts = 10000;
            result.CostBreakDownTable.NetCosts = 7000;
            result.CostBreakDownTable.PaymentToOrByCustomer.Add(new Payment { Name = "Federal Investment Tax Credit", Sum = 3000 });
            result.ElectricityCostsBefore.Add(1000);
            result.ElectricityCostsAfter.Add(315.5f);
            var file = Path.GetTempFileName();
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                new EconomyNAResultPersistierung { economyNAResultModel = result }.Save(file);
                // Under de-DE the dot is a group separator, so a culture-dependent read would turn
                // "8.4" into 84.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var loaded = new EconomyNAResultModel();
                new EconomyNAResultPersistierung { economyNAResultModel = loaded }.Load(file);

                Assert.Equal(8.4f, loaded.PayBackPeriod);
                Assert.Equal(0.091f, loaded.InternalRateOfReturn);
                Assert.Equal(3600 * 3600000.0, loaded.SolarErtrag);
                var loadedYear = Assert.Single(loaded.CashFlowTable);
                Assert.Equal(new[] { -10000f, 684.5f, 3684.5f, -6315.5f }, new[] { loadedYear.SystemCosts, loadedYear.UtilitySavings, loadedYear.TotalCashFlow, loadedYear.CumulativeCashFlow });
                Assert.Equal("Federal Tax Credit", Assert.Single(loadedYear.OtherValuesNames));
                Assert.Equal(3000f, Assert.Single(loadedYear.OtherValues));
                Assert.Equal(7000f, loaded.CostBreakDownTable.NetCosts);
                Assert.Equal(3000f, Assert.Single(loaded.CostBreakDownTable.PaymentToOrByCustomer).Sum);
                Assert.Equal(315.5f, loaded.AnnualElectricityCostsAfter);
                // The saving is derived on load: 1000 before − 315.5 after = 684.5.
                Assert.Equal(684.5f, loaded.AnnualElectricBillSavingsAfter);
            }
            finally
            {
                // The culture is restored in finally so later tests on this thread keep their
                // original culture.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }
    }
}
