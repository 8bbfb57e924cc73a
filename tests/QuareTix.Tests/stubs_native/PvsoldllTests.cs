using System;
using System.IO;
using System.Linq;
using System.Text;
using QuareTix.Common;
using QuareTix.PVSOL;
using Xunit;

namespace QuareTix.Tests.StubsNative
{
    /// <summary>
    /// The native core DLL's stand-in (stubs/Pvsoldll), reached through 003's PVSOL_DllWrapper
    /// declarations: the feed-in economy between EconomyPersistierung.Save and Load, and a weather
    /// file written by QuareTix.Common's WBVFileWriter.
    /// </summary>
    public class PvsoldllTests
    {
        [Fact]
        public void EconomyResultsMatchTheHandComputation()
        {
            string file = Path.GetTempFileName();
            try
            {
                var persistierung = new EconomyPersistierung
                {
                    PVLeistung = 5,
                    StromEinspeisungHT = 4000,
                    StrombezugskosteneinsparungkWh = 1000,
                    EconomyModel = new EconomyModel()
                };
                EconomyModel model = persistierung.EconomyModel;
                model.Investitionskosten = 10000;
                model.InvestitionskostenSpezifisch = (int)EnumSpezifisch.EUro;
                model.Foerderungen = 10;
                model.FoerderungenSpezifisch = (int)EnumSpezifisch.Prozent;
                model.Betriebskosten = 1;
                model.BetriebskostenSpezifisch = (int)EnumSpezifisch.Prozent;
                model.Fremdkapital = 5000;
                model.Kreditzins = 0.1f;
                model.KreditLaufzeit = 2;
                model.AnnuitaetenKredit = true;
                model.Kapitalzins = 0.05f;
                model.Betrachtungszeitraum = 2;
                model.MonatlicheVerguetung.Clear();
                model.MonatlicheEinsparungen.Clear();
                for (int month = 0; month < 24; month++)
                {
                    model.MonatlicheVerguetung.Add(300);
                    model.MonatlicheEinsparungen.Add(50);
                }
                persistierung.Save(file);

                Assert.Equal(0, PVSOL_DllWrapper.StartEconomyCalculation_NET_OhneGui(new StringBuilder(file, 1000)));
                persistierung.Load(file);

                // Investment 10000, subsidy 10 % = 1000, loan 5000: own capital 4000.
                // Annuity 5000 * 0.1 / (1 - 1.1^-2) = 2880.952; operating costs 1 % = 100 a year.
                // Cash flow of each year: 12 * 300 + 12 * 50 - 100 - 2880.952 = 1219.048.
                // Discounted at 5 %: -4000 + 1219.048 / 1.05 = -2839.002, then + 1219.048 / 1.05² = -1733.290.
                EconomyResult result = model.EconomyResult;
                Assert.Equal(new[] { -2839.00, -1733.29 }, result.Zahlungsfolgen.Select(v => Math.Round(v, 2)).ToArray());
                Assert.Equal(-1733.29, result.Kapitalwert, 2);
                // Not paid back within the 2 years: period + 1.
                Assert.Equal(3, result.Amortisationszeit, 3);
                // 1219.048 x² + 1219.048 x - 4000 = 0 with x = 1/(1+r): x = 1.379162, r = -0.274922.
                Assert.Equal(-0.274922, result.Rendite, 5);
                // (9000 + 100/1.05 + 100/1.05²) / ((4000 + 1000) / 1.05 + 5000 / 1.05²) = 0.988049 per kWh.
                Assert.Equal(0.988049, result.Stromgestehungskosten, 5);
                Assert.Equal(2, result.Mindestlaufzeit, 3);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EconomyWithoutAPeriodIsRefusedAndLeavesTheResults()
        {
            string file = Path.GetTempFileName();
            try
            {
                var persistierung = new EconomyPersistierung { PVLeistung = 5, EconomyModel = new EconomyModel() };
                persistierung.EconomyModel.Betrachtungszeitraum = 0;
                persistierung.EconomyModel.EconomyResult.Kapitalwert = 42;
                persistierung.Save(file);

                Assert.NotEqual(0, PVSOL_DllWrapper.StartEconomyCalculation_NET_OhneGui(new StringBuilder(file, 1000)));
                persistierung.Load(file);

                Assert.Equal(42, persistierung.EconomyModel.EconomyResult.Kapitalwert);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void WeatherFileGivesItsLocationAndAYearOfHours()
        {
            string file = Path.GetTempFileName();
            try
            {
                var header = new WbvHeader
                {
                    Version = 3, Name = "Berlin", Country = "DE", Lat = 52.5, Lon = -13.4, TZone = -1, Ztznint = -1,
                    NMin = 1, NMax = 8760, ZeitraumVon = new DateTime(2001, 1, 1), ZeitraumBis = new DateTime(2001, 12, 31)
                };
                var content = new WbvContent();
                for (int hour = 0; hour < content.TimeSteps.Length; hour++)
                {
                    content.TimeSteps[hour].G = hour % 24 == 12 ? 400 : 0;
                    content.TimeSteps[hour].T = 10;
                    content.TimeSteps[hour].F = 2.5;
                }
                new WBVFileWriter().Write(file, header, content);

                double laengengrad = 0, breitengrad = 0;
                PVSOL_DllWrapper.GetOrtsKoordinaten(new StringBuilder(file, 1000), ref laengengrad, ref breitengrad);
                Assert.Equal(-13.4, laengengrad, 6);
                Assert.Equal(52.5, breitengrad, 6);

                var standort = new StringBuilder(258);
                PVSOL_DllWrapper.GetMeteoLocation(new StringBuilder(file, 258), standort);
                Assert.Equal("Berlin", standort.ToString());

                StringBuilder latitude = new StringBuilder(258), longitude = new StringBuilder(258), timeZone = new StringBuilder(258), hours = new StringBuilder(258);
                StringBuilder temperature = new StringBuilder(1000000), radiation = new StringBuilder(1000000), wind = new StringBuilder(1000000);
                Assert.True(PVSOL_DllWrapper.GetMeteoData(new StringBuilder(file), latitude, longitude, timeZone, hours, temperature, radiation, wind));
                Assert.Equal("8760", hours.ToString());
                string[] g = radiation.ToString().Split(';');
                Assert.Equal(8760, g.Length);
                Assert.Equal("400", g[8748]);
                Assert.Equal(Enumerable.Repeat("283.15", 8760), temperature.ToString().Split(';'));
                Assert.Equal(8760, wind.ToString().Split(';').Length);
                // The engine's SI units: radians, hours with the file's signs.
                Assert.Equal(52.5 * Math.PI / 180, double.Parse(latitude.ToString(), System.Globalization.CultureInfo.InvariantCulture), 6);
                Assert.Equal("-1", timeZone.ToString());

                // At noon on 21 December the sun stands about 90° - 52.5° - 23.44° = 14.06° high.
                double elevation = PVSOL_DllWrapper.GetHoehenWinkel(new StringBuilder(file, 1000), new DateTime(2001, 12, 21, 12, 0, 0).ToOADate());
                Assert.InRange(elevation, 13.96, 14.16);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
