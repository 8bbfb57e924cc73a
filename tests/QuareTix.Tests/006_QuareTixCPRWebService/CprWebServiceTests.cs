/*
 * DoCallBack runs a parameterless static method inside the configured domain. Results cross the
 * boundary only as strings, string arrays or ints: the analysis XML travels as its text and is
 * parsed here, and an exception travels as its type name. The domain is shared by all tests of the
 * collection, so static state set in a callback, such as CPR_Calls.SNR, is reset before the
 * callback ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using QuareTix.CPR_WebService;
using Xunit;

namespace QuareTix.Tests.CPR_WebService
{
    /// <summary>
    /// The jobs of 006 behind its registration check: CPR_Calls is called directly, inside the
    /// application domain configured like the program (static callbacks; values pass through the
    /// domain's data slots).
    /// </summary>
    [Collection("006 rate service stand-in")]
    public class CprWebServiceTests
    {
        private readonly AppDomain _program;

        public CprWebServiceTests(CprServer server)
        {
            _program = server.Program;
        }

        [Fact]
        public void RatesOfAKnownZipCodeComeBackGroupedByUtility()
        {
            _program.DoCallBack(GetRatesOfSacramento);

            // One entry per utility in the order the service returns them, with its short rate
            // names joined by spaces.
            Assert.Equal(new[] { "Sacramento Municipal Utility District: RSC", "Pacific Gas & Electric Co: E1 E6" },
                (string[])_program.GetData("rates"));
        }

        private static void GetRatesOfSacramento()
        {
            var rates = CPR_Calls.GetElectricRateList("95814", true);
            AppDomain.CurrentDomain.SetData("rates",
                rates.Select(u => u.Key + ": " + string.Join(" ", u.Value.Select(r => r.RateShort))).ToArray());
        }

        [Fact]
        public void AnUnknownZipCodeGivesTheServiceError()
        {
            _program.DoCallBack(GetRatesOfUnknownZip);

            // Only the prefix is fixed; the rest of the service's message is not compared.
            Assert.StartsWith("NLP Request Processing: ZIP_Unknown: ", (string)_program.GetData("error"));
        }

        private static void GetRatesOfUnknownZip()
        {
            try
            {
                CPR_Calls.GetElectricRateList("99999", true);
            }
            catch (Exception e)
            {
                AppDomain.CurrentDomain.SetData("error", e.Message);
            }
        }

        [Fact]
        public void FinancialAnalysisOfASmallSystemGivesCashFlowAndPayback()
        {
            _program.DoCallBack(AnalyseSmallSystemInBoston);
            var result = XElement.Parse((string)_program.GetData("analysis"));

            // Own computation from cpr_server.py's formulas and cpr_data.json: ZIP 02108 (MA) is served by
            // NSTAR with rate R1 at 0.19 $/kWh, output degrades by 0.5 % a year, the federal tax credit
            // is 30 % of the cost in year 1 (no rebate in MA). The model's defaults: 10000 $ cash,
            // 20 years, bill 1000 $ a year, prices rising 4 % a year. The second request carries the
            // program's own yield (3600 kWh) as the deviation from the service's PV output.
            double price = 0.19, cost = 10000, consumption = 1000 / price, energy = 3600;
            // Year 0 is the cost paid out. Year n saves the bill before minus the bill after, plus
            // the tax credit in year 1. Year 1: 1000 / 0.19 ≈ 5263.16 kWh used, 1663.16 kWh still
            // bought at 0.19 ≈ 316.0 $, saving 684.0 $, plus 3000 $ gives 3684.0 $.
            var expected = new List<double> { -cost };
            for (int year = 1; year <= 20; year++)
            {
                double p = price * Math.Pow(1.04, year - 1), e = energy * Math.Pow(1 - 0.005, year - 1);
                expected.Add(consumption * p - Math.Max(consumption - e, 0) * p + (year == 1 ? 0.3 * cost : 0));
            }
            double cumulative = 0, payback = -1;
            var expectedCumulative = new List<double>();
            for (int year = 0; year < expected.Count; year++)
            {
                // Payback falls in the first year whose cash turns a negative total non-negative,
                // interpolated within it. A total of −300 before year 9 that gains 900 gives 8 +
                // 300 / 900 ≈ 8.33.
                if (payback < 0 && cumulative < 0 && cumulative + expected[year] >= 0)
                    payback = year - 1 + -cumulative / expected[year];
                cumulative += expected[year];
                expectedCumulative.Add(cumulative);
            }

            var rows = result.Descendants("DiscCashFlowsSummary").ToList();
            // 21 rows: year 0 plus the 20 years of the model.
            Assert.Equal(Enumerable.Range(0, 21), rows.Select(r => (int)r.Element("Year")));
            for (int year = 0; year < rows.Count; year++)
                Assert.Equal(expectedCumulative[year], Parse(rows[year].Element("CumulativeCash")), 0.1);
            Assert.Equal(payback, Parse(result.Descendants("YearlyEconomy").First().Element("Payback")), 0.01);
        }

        private static void AnalyseSmallSystemInBoston()
        {
            var model = new EconomyNAModel();
            var modelXml = ConvertionsEconomyModelXML.MakeModelXML(model, "02108");
            // The yield of 3600 kWh is passed in joules: 3600 × 3 600 000.
            var result = CPR_Calls.GetFinancialAnalysis(modelXml, "02108", "3", "30", "0", 3600 * 3600000.0);
            AppDomain.CurrentDomain.SetData("analysis", result.ToString());
        }

        [Fact]
        public void ABlockedSerialNumberIsTurnedAwayWithTheSnrBlockedMessage()
        {
            _program.DoCallBack(GetRatesWithBlockedSerial);

            // Exactly one form was closed; a second dialog, or a tick catching the same one twice,
            // would change the count.
            Assert.Equal(1, (int)_program.GetData("dialogs"));
            Assert.Equal(typeof(WebServiceException).FullName, (string)_program.GetData("exception"));
        }

        private static void GetRatesWithBlockedSerial()
        {
            int dialogs = 0;
            // Closes the message box that CPR_Calls shows (RS_SnrBlocked) from inside its loop.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    dialogs++;
                    form.Close();
                }
            };
            timer.Start();
            CPR_Calls.SNR = "SN-0000-BLOCKED";
            try
            {
                CPR_Calls.GetElectricRateList("94103", true);
            }
            catch (Exception e)
            {
                AppDomain.CurrentDomain.SetData("exception", e.GetType().FullName);
            }
            finally
            {
                // Reset in finally because the domain and its static CPR_Calls outlive this test.
                CPR_Calls.SNR = "";
                timer.Dispose();
            }
            AppDomain.CurrentDomain.SetData("dialogs", dialogs);
        }

        [Fact]
        public void SavedRatesAndChoicesLoadWithoutAskingTheService()
        {
            var file = Path.GetTempFileName();
            try
            {
                // The temp path reaches the callback through the domain's data, since DoCallBack
                // passes no arguments.
                _program.SetData("file", file);
                _program.DoCallBack(SaveModelWithRatesOfSacramento);

                // This domain has no CprServiceUrl: a service call would fail.
                var model = new EconomyNAModel();
                // Loaded in the test's own domain, which has no service URL, so the utilities must
                // come from the file.
                new EconomyNAPersistierung { economyNAModel = model }.Load(file);

                Assert.Equal(new[] { "Sacramento Municipal Utility District", "Pacific Gas & Electric Co" },
                    model.ResidentialUtilitiesNames("95814").Keys);
                Assert.Equal(12500f, model.SystemCosts);
                var request = ConvertionsEconomyModelXML.MakeModelXML(model, "95814");
                // Utility 1 picks the second utility, whose rates are "E1 E6", and Rate 1 picks
                // E6.
                Assert.Equal("E6", request.SelectSingleNode("//Electric_rate").InnerText);
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static void SaveModelWithRatesOfSacramento()
        {
            var model = new EconomyNAModel { SystemCosts = 12500 };
            model.GetResidentialUtilities("95814");
            model.Utility = 1;
            model.Rate = 1;
            new EconomyNAPersistierung { economyNAModel = model }.Save((string)AppDomain.CurrentDomain.GetData("file"));
        }

        /// <summary>
        /// The service's XML writes numbers with a decimal point whatever the thread's culture is.
        /// </summary>
        private static double Parse(XElement value) => double.Parse(value.Value, CultureInfo.InvariantCulture);
    }
}
