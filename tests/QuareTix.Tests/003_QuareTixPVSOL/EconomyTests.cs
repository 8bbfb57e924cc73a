using System;
using System.IO;
using System.Linq;
using System.Text;
using QuareTix.PVSOL;
using Xunit;

namespace QuareTix.Tests.BL
{
    /// <summary>
    /// The feed-in economy as EconomyController runs it: EconomyPersistierung.Save writes the
    /// inputs, the core DLL (its stand-in) computes, Load reads the results back into the model.
    /// </summary>
    public class EconomyTests
    {
        /// <summary>
        /// 4 kWp at 1500 per kWp, operating costs 50 a year, no loan, 5 years at 4 %; feed-in
        /// payments 100 and savings 25 a month. 3600 kWh fed in and 1000 kWh used on site.
        /// </summary>
        private static EconomyPersistierung SmallPlant()
        {
            var persistierung = new EconomyPersistierung
            {
                PVLeistung = 4,
                StromEinspeisungHT = 3600,
                StrombezugskosteneinsparungkWh = 1000,
                EconomyModel = new EconomyModel()
            };
            EconomyModel model = persistierung.EconomyModel;
            model.Investitionskosten = 1500;
            model.InvestitionskostenSpezifisch = (int)EnumSpezifisch.EuroWp;
            model.Betriebskosten = 50;
            model.BetriebskostenSpezifisch = (int)EnumSpezifisch.EUro;
            model.Kapitalzins = 0.04f;
            model.Betrachtungszeitraum = 5;
            model.MonatlicheVerguetung.Clear();
            model.MonatlicheEinsparungen.Clear();
            for (int month = 0; month < 60; month++)
            {
                model.MonatlicheVerguetung.Add(100);
                model.MonatlicheEinsparungen.Add(25);
            }

            return persistierung;
        }

        private static void Calculate(EconomyPersistierung persistierung, string file)
        {
            persistierung.Save(file);
            Assert.Equal(0, PVSOL_DllWrapper.StartEconomyCalculation_NET_OhneGui(new StringBuilder(file, 1000)));
            persistierung.Load(file);
        }

        [Fact]
        public void Economy_of_a_small_plant_matches_the_hand_computation()
        {
            string file = Path.GetTempFileName();
            try
            {
                EconomyPersistierung persistierung = SmallPlant();

                Calculate(persistierung, file);

                // Investment 4 × 1500 = 6000; each year 12 × 100 + 12 × 25 - 50 = 1450.
                // Discounted at 4 %: -6000 + 1450/1.04 = -4605.77, -3265.16, -1976.12, -736.65, +455.14.
                EconomyResult result = persistierung.EconomyModel.EconomyResult;
                Assert.Equal(new[] { -4605.77, -3265.16, -1976.12, -736.65, 455.14 }, result.Zahlungsfolgen.Select(v => Math.Round(v, 2)));
                Assert.Equal(455.14, result.Kapitalwert, 2);
                // Paid back in year 5: 4 + 736.652 / (736.652 + 455.142) = 4.6181.
                Assert.Equal(4.6181, result.Amortisationszeit, 4);
                // 1450 × annuity factor(r, 5) = 6000 for r = 6.6588 %.
                Assert.Equal(0.066588, result.Rendite, 5);
                // (6000 + 50 × 4.451822) / ((3600 + 1000) kWh × 4.451822) = 0.303861 per kWh: the
                // 3600 kWh come back from the 900 per kWp that Save stores.
                Assert.Equal(0.303861, result.Stromgestehungskosten, 5);
                Assert.Equal(0, result.Mindestlaufzeit);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Loading_the_results_keeps_the_monthly_payments_for_the_next_calculation()
        {
            string file = Path.GetTempFileName();
            try
            {
                EconomyPersistierung persistierung = SmallPlant();
                Calculate(persistierung, file);
                float kapitalwert = persistierung.EconomyModel.EconomyResult.Kapitalwert;

                Calculate(persistierung, file);

                Assert.Equal(60, persistierung.EconomyModel.MonatlicheVerguetung.Count);
                Assert.Equal(60, persistierung.EconomyModel.MonatlicheEinsparungen.Count);
                Assert.Equal(kapitalwert, persistierung.EconomyModel.EconomyResult.Kapitalwert);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
