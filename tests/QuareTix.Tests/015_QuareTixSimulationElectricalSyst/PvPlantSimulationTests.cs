using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareTix.PVSOL;
using QuareTix.Simulation;
using QuareTix.Simulation.ObjectInterface;
using Xunit;

// ComponentFactory (012) registers an assembly's component types on first use without a lock;
// test classes that load plants at the same time would register them twice. Drop this once the
// factory locks.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuareTix.Tests.SimulationElectricalSystems
{
    /// <summary>
    /// Whole PV plants of 015's and 016's components, built with SimDict's names the way 008's
    /// PVOnGridPlantBuilder and PVOffGridPlantBuilder build them (TestPlantBuilder below follows
    /// SimulationFrameworkPlantBuilder call by call), loaded through SimulationFrameworkManager and
    /// run over a year of hourly weather made here. Where the builder joins names with hidden
    /// strings (field, module and switching-series separators, the first inverter curve value), "_",
    /// ";" and a number stand in.
    /// </summary>
    public class PvPlantSimulationTests
    {
        const int Hours = 8760;
        const double Year = Hours * 3600.0;

        // Module data (a 250 Wp module): STC and part load at 200 W/m².
        const double Uoc = 37.5, Isc = 8.7, Umpp = 30.5, Impp = 8.2;
        const double UocTL = 35.6, IscTL = 1.74, UmppTL = 29.5, ImppTL = 1.63;
        const double DEtaDT = -0.0045;
        const int Strings = 2, InSeries = 10;

        static string Inv(double v) => v.ToString("R", CultureInfo.InvariantCulture);

        static string Series(IEnumerable<double> values) => string.Join(";", values.Select(Inv));

        /// <summary>
        /// Hourly horizontal irradiance: a half sine from 6:00 to 18:00, 300 W/m² at noon in
        /// winter up to 600 W/m² in summer.
        /// </summary>
        static double Irradiance(int hour)
        {
            int day = hour / 24;
            double h = hour % 24 + 0.5;
            double peak = 450 - 150 * Math.Cos(2 * Math.PI * (day + 10) / 365.0);
            return h > 6 && h < 18 ? peak * Math.Sin(Math.PI * (h - 6) / 12) : 0;
        }

        const double AmbientK = 283.15;

        static TestPlantBuilder NewBuilder()
        {
            var b = new TestPlantBuilder();
            b.Meteo(Series(Enumerable.Range(0, Hours).Select(i => i * 3600.0)),
                    Series(Enumerable.Range(0, Hours).Select(Irradiance)),
                    Series(Enumerable.Repeat(AmbientK, Hours)),
                    Inv(50 * Math.PI / 180), Inv(15 * Math.PI / 180), "1");
            return b;
        }

        static double[] Result(SimulationFrameworkManager manager, string component, string name)
        {
            double[] values = null;
            string unit = null;
            manager.ReturnResult(component, name, ref values, ref unit);
            return values;
        }

        static SimulationFrameworkManager Run(TestPlant plant, double minimalTimeStep, params string[][] loggings)
        {
            var manager = new SimulationFrameworkManager();
            manager.LoadSystem(plant, new TestSimulationInfos { logInterval = 3600, minimalTimeStep = minimalTimeStep, startTime = 0, stopTime = Year });
            foreach (string[] log in loggings)
            {
                manager.SetLogging(log[0], log[1]);
            }
            manager.StartSimulation();
            return manager;
        }

        /// <summary>
        /// Grid-connected plant: 2 strings of 10 modules (5002 Wp), 30° south, one inverter with a
        /// flat efficiency of 0.95, ideal MPP tracking, no cables. Per hour the grid gets
        /// (1 - 0.047 grid loss) · 0.95 · 0.9923 (diodes) · 0.98 (soiling) · Pmpp, and by the module
        /// data Pmpp at the module's irradiance G (after reflection) is
        /// 5002 W · G/1000 · ηrel · (1 + dη/dT (Tmod - 25 °C)) with Tmod = 10 °C + 0.03 K·m²/W · G:
        /// ηrel is 1 at 1000 W/m² and UmppTL·ImppTL / (0.2·Umpp·Impp) = 0.961 at 200 W/m², in
        /// between and up to 1000 W/m² it stays within [0.961, 1]. So the year's grid energy lies
        /// between the hours with G ≥ 200 W/m² at 0.961 (and a little more for the voltage's
        /// temperature change at part load) and all hours at 1.
        /// </summary>
        [Fact]
        public void GridPlantGivesTheYieldOfItsModules()
        {
            TestPlantBuilder b = NewBuilder();
            b.BuildGridPlant();
            SimulationFrameworkManager manager = Run(b.Plant, 900,
                new[] { SimDict.Netz[0], SimDict.port_E }, new[] { SimDict.Reflektion[0] + "0", SimDict.port_einstrahlungNettoOut });

            double[] grid = Result(manager, SimDict.Netz[0], SimDict.port_E);
            double[] g = Result(manager, SimDict.Reflektion[0] + "0", SimDict.port_einstrahlungNettoOut);
            Assert.Equal(Hours, grid.Length);

            double factors = (1 - 0.047) * 0.95 * 0.9923 * 0.98 * Strings * InSeries * Umpp * Impp / 1000 * 3600;
            double relTL = UmppTL * ImppTL / (0.2 * Umpp * Impp);
            double upper = 0, lower = 0;
            for (int t = 0; t < Hours; t++)
            {
                Assert.True(g[t] < 1000);
                double tModul = 10 + 0.03 * g[t];
                upper += factors * g[t] * (1 + DEtaDT * (tModul - 25)) * 1.003;
                if (g[t] >= 200)
                {
                    lower += factors * g[t] * relTL * (1 + DEtaDT * (tModul - 25)) * 0.997;
                }
            }
            // Horizontal: H = 365 · 450 W/m² · Σ sin((k + ½)π/12) · 1 h = 365 · 450 · 7.661 Wh/m²
            // = 1258 kWh/m².
            // The plane (30° south, 50° N) gets the beam times Liu-Jordan's daily ratio (0.95 in
            // June, 1.46 at the equinoxes, 3.1 in December: about 1.5 weighted by the days' energy),
            // the sky light times (1 + cos 30°)/2 = 0.93, the ground 0.2 · 0.067 = 0.013 of H: with
            // half to two thirds of H as beam 1.23 to 1.33 × H; less a few per cent reflection
            // and, in winter, the weather's hours before sunrise: 1.1 to 1.35 × H.
            Assert.InRange(g.Sum() / 1000, 1.1 * 1258, 1.35 * 1258);
            Assert.InRange(grid.Sum(), lower, upper);
        }

        /// <summary>
        /// Off-grid plant with a 48 V / 200 Ah lead battery, a backup generator and three
        /// consumers (1 kW at night, 500 W by day without priority, plus two load-shedding
        /// priorities): the battery's state of charge stays within 0..1 every hour, and it is both
        /// charged and discharged over the year.
        /// </summary>
        [Fact]
        public void OffGridBatteryStateOfChargeStaysWithinItsBounds()
        {
            TestPlantBuilder b = NewBuilder();
            b.BuildOffGridPlant();
            string batterie = SimDict.Batterie[0] + "0";
            SimulationFrameworkManager manager = Run(b.Plant, 900,
                new[] { batterie, SimDict.port_OutSOC }, new[] { SimDict.Inselnetz[0], SimDict.port_Ever_geregelt },
                new[] { SimDict.Inselnetz[0], SimDict.port_Epv_geregelt });

            double[] soc = Result(manager, batterie, SimDict.port_OutSOC);
            Assert.Equal(Hours, soc.Length);
            Assert.All(soc, s => Assert.InRange(s, 0.0, 1.0));
            Assert.True(soc.Max() - soc.Min() > 0.2);
            Assert.True(Result(manager, SimDict.Inselnetz[0], SimDict.port_Ever_geregelt).Sum() > 0);
            Assert.True(Result(manager, SimDict.Inselnetz[0], SimDict.port_Epv_geregelt).Sum() > 0);
        }

        /// <summary>
        /// A battery pack (4 cells in series, 2 strings in parallel) between constant sources of
        /// a cell voltage of 2 V, a current of 10 A and a state of charge of 0.6: it gives 8 V,
        /// 5 A per string and the cells' state of charge 0.6 in every hour.
        /// </summary>
        [Fact]
        public void BatteryPackHandsOnTheStateOfCharge()
        {
            var plant = new TestPlant();
            foreach (string[] source in new[] { new[] { "U", "2", "InUbatt" }, new[] { "I", "10", "InI" }, new[] { "SOC", "0.6", "InSOC" } })
            {
                plant.Add(new[] { source[0], "Konstante", "QuareTix.SimulationGeneral" }, "").P("Wert", source[1]);
                plant.Connect(source[0], "Pack", "WertOut", source[2]);
            }
            plant.Add(new[] { "Pack", "Batterienpack", "QuareTix.SimulationElectricalSystems" }, "").P("BattReihe", "4").P("BattParal", "2");
            SimulationFrameworkManager manager = Run(plant, 3600, new[] { "Pack", "OutU" }, new[] { "Pack", "OutIbatt" }, new[] { "Pack", "OutSOC" });

            Assert.All(Result(manager, "Pack", "OutU"), u => Assert.Equal(8.0, u));
            Assert.All(Result(manager, "Pack", "OutIbatt"), i => Assert.Equal(5.0, i));
            Assert.All(Result(manager, "Pack", "OutSOC"), soc => Assert.Equal(0.6, soc));
        }

        /// <summary>
        /// The off-grid plant with the cluster's battery care stage 1 from 8:00 (28800 s) to 18:00
        /// (64800 s) below a state of charge of 1, that is at any state of charge, and stages 2 and
        /// 3 only at 0: in hourly steps (minimal step 3600 s) the cluster is in stage 1 in the ten
        /// steps of each day that start at 8:00 to 17:00, the window [T1, T2) as 008's builder
        /// writes it, and in no stage in the other fourteen.
        /// </summary>
        [Fact]
        public void BatteryCareStageStartsWithTheFirstStepOfItsWindow()
        {
            TestPlantBuilder b = NewBuilder();
            b.Stufe1 = new[] { "28800", "64800", "1" };
            b.SOCStufe3 = "0";
            b.BuildOffGridPlant();
            SimulationFrameworkManager manager = Run(b.Plant, 3600, new[] { SimDict.Cluster[0] + "0", "Battschonbetrieb" });

            double[] stage = Result(manager, SimDict.Cluster[0] + "0", "Battschonbetrieb");
            Assert.Equal(Hours, stage.Length);
            for (int t = 0; t < Hours; t++)
            {
                Assert.Equal(t % 24 >= 8 && t % 24 < 18 ? 1.0 : 0.0, stage[t]);
            }
        }
    }

    /// <summary>
    /// The plant as SimulationFrameworkPlantBuilder (008) builds it, method by method.
    /// </summary>
    class TestPlantBuilder
    {
        public readonly TestPlant Plant = new TestPlant();
        TestComponent meteo, sun, radiationHorizontal, gesamtverteiler;
        TestConnection cnSunAzimuth, cnMeteoRadiationSun, cnRadiationHor, cnRadiationAng, cnSunExtraterrestrial, cnMeteoTemperature, cnKonstanteT, cnCurrentSocBatt;
        string kabelverluste = "0";
        /// <summary>T1Stufe1, T2Stufe1, SOCStufe1 and SOCStufe3 of the cluster.</summary>
        public string[] Stufe1 = { "0", "0", "0.3" };
        public string SOCStufe3 = "0.2";

        static string Inv(double v) => v.ToString("R", CultureInfo.InvariantCulture);

        /// <summary>AddMeteoComponentsHorizontal.</summary>
        public void Meteo(string times, string radiation, string temperature, string latitude, string longitude, string timeZone)
        {
            meteo = Plant.Add(SimDict.MeteoName, "").P(SimDict.pn_ZeitReihe, times).P(SimDict.pn_Einstrahlung, radiation).P(SimDict.pn_Temperatur, temperature);
            sun = Plant.Add(SimDict.SonnenStand, "").P(SimDict.pn_BreitenGrad, latitude).P(SimDict.pn_LaengenGrad, longitude).P(SimDict.pn_ZeitZone, timeZone);
            radiationHorizontal = Plant.Add(SimDict.EHorizontal, "").P(SimDict.pn_VerlusteSpektrumsAbweichung, "0");
            Plant.Connect(meteo.Name, radiationHorizontal.Name, SimDict.port_EOut, SimDict.port_Ein);
            cnMeteoTemperature = Plant.Connect(meteo.Name, SimDict.port_Tout);
            cnMeteoRadiationSun = Plant.Connect(sun.Name, radiationHorizontal.Name, SimDict.port_hSonneOut, SimDict.port_hSonneIn);
            cnSunAzimuth = Plant.Connect(sun.Name, radiationHorizontal.Name, SimDict.port_azimutSonneOut, SimDict.port_azimutSonneIn);
            cnSunExtraterrestrial = Plant.Connect(sun.Name, radiationHorizontal.Name, SimDict.port_EextratOut, SimDict.port_EextratIn);
            cnRadiationHor = Plant.Connect(radiationHorizontal.Name, SimDict.port_EdiffusOut);
            cnRadiationAng = Plant.Connect(radiationHorizontal.Name, SimDict.port_EdirektOut);
        }

        /// <summary>PVOnGridPlantBuilder without consumption: grid, then the PV system.</summary>
        public void BuildGridPlant()
        {
            TestComponent netz = Plant.Add(SimDict.Netz, "").P(SimDict.pn_NetzSpannung, "230").P(SimDict.pn_NetzGesamtVerluste, "4.7E-2");
            gesamtverteiler = Plant.Add(SimDict.Verteiler, "");
            Plant.Connect(gesamtverteiler.Name, netz.Name, SimDict.port_InU0, SimDict.port_OutUnetz);
            Plant.Connect(gesamtverteiler.Name, netz.Name, SimDict.port_OutI0, SimDict.port_InInetz);
            BuildPvSystem();
        }

        /// <summary>PVOffGridPlantBuilder with a backup generator and one battery cluster.</summary>
        public void BuildOffGridPlant()
        {
            gesamtverteiler = Plant.Add(SimDict.Verteiler, "");
            kabelverluste = "0.02";
            BuildPvSystem();

            // AddInselnetz
            TestComponent inselnetz = Plant.Add(SimDict.Inselnetz, "").P(SimDict.pn_NetzSpannung, "230").P(SimDict.pn_Imax_AC, "20").P(SimDict.pn_Kabelverluste, kabelverluste);
            cnCurrentSocBatt = Plant.Connect(inselnetz.Name, SimDict.port_OldSocOut);
            SocControl(inselnetz, "Prio1", SimDict.port_LastAbwurf1, "0.4", "0.5");
            SocControl(inselnetz, "Prio2", SimDict.port_LastAbwurf2, "0.5", "0.6");
            Plant.Connect(gesamtverteiler.Name, inselnetz.Name, SimDict.port_InU0, SimDict.port_OutUpv);
            Plant.Connect(gesamtverteiler.Name, inselnetz.Name, SimDict.port_OutI0, SimDict.port_InIpv_soll);

            // AddBackUpGeneratorToInselnetz, BuildZusatzgenerator
            inselnetz.P(SimDict.pn_GeneratorVorhanden, "True");
            SocControl(inselnetz, "Generator", SimDict.port_GeneratorAnWegenSOC, "0.3", "0.5");
            inselnetz.P(SimDict.pn_Gen_Last, "False").P(SimDict.pn_Gen_Last_obere, "4000").P(SimDict.pn_Gen_Last_untere, "2000").P(SimDict.pn_Igen, "15");
            TestComponent generator = Plant.Add(SimDict.Zusatzgenerator, "").P(SimDict.pn_Pnenn, "4000")
                .P(SimDict.pn_Verbrauch, "0.4; 0.8; 1.3").P(SimDict.pn_Auslastung, "0; 0.5; 1");
            Plant.Connect(generator.Name, inselnetz.Name, SimDict.port_InI, SimDict.port_OutIgen_ist);
            Plant.Connect(generator.Name, inselnetz.Name, SimDict.port_InU, SimDict.port_OutUgen);

            // Consumers: no priority (1 kW from 18:00 to 6:00, 500 W by day), priorities 1 and 2.
            Verbraucher(inselnetz, 0, "keinPrio", h => h % 24 >= 6 && h % 24 < 18 ? 500 : 1000);
            Verbraucher(inselnetz, 1, "Prio1", h => 200);
            Verbraucher(inselnetz, 2, "Prio2", h => 300);

            // BuildClusterkonfiguration: battery, cluster and its connection to the island grid.
            string averageSoc = "0.55";
            TestComponent batterie = Plant.Add(SimDict.Batterie, "0")
                .P(SimDict.pn_ReihenBatterien, "4").P(SimDict.pn_ParallelBatterien, "1").P(SimDict.pn_Bauart, "C03A64A5-1714-4b3f-98BF-84E5333FDF53")
                .P(SimDict.pn_LadeWK, "0.9").P(SimDict.pn_EntladeWK, "0.95").P(SimDict.pn_Selbstentladung, "0.03")
                .P(SimDict.pn_C_y, "120;170;200;210;230").P(SimDict.pn_I_x, "1;5;10;20;100")
                .P(SimDict.pn_ReihenZellen, "6").P(SimDict.pn_U0_nenn, "2").P(SimDict.pn_Ri_nenn, "0.01").P(SimDict.pn_m, "60")
                .P(SimDict.pn_Hoehe, "0.25").P(SimDict.pn_Laenge, "0.5").P(SimDict.pn_Breite, "0.2").P(SimDict.pn_Zyklen, "1500");
            // The builder writes the temperature as "298,15"; the battery keeps it in °C.
            batterie.V(SimDict.var_SOC, averageSoc).V(SimDict.var_SOH, "1").V(SimDict.var_Zyklenbelastung, "0").V(SimDict.var_T, "25");
            TestComponent cluster = Plant.Add(SimDict.Cluster, "0")
                .P(SimDict.pn_KpBatterie, "200").P(SimDict.pn_WK_y, "0.85;0.93;0.94;0.92").P(SimDict.pn_Auslastung_x, "0.05;0.25;0.5;1")
                .P(SimDict.pn_P_StandBy, "4").P(SimDict.pn_P_OhneLast, "20").P(SimDict.pn_Imax, "20").P(SimDict.pn_Imax30, "25")
                .P(SimDict.pn_Erholungszeit, "0").P(SimDict.pn_AnzahlWR, "1").P(SimDict.pn_ILadeMax, "40")
                .P(SimDict.pn_TLade1, "2").P(SimDict.pn_TLade2, "5").P(SimDict.pn_TLade3, "3")
                .P(SimDict.pn_ULade1, "57.6").P(SimDict.pn_ULade2, "57.6").P(SimDict.pn_ULade3, "60").P(SimDict.pn_ULadeFloat, "54.7")
                .P(SimDict.pn_Zyklus2, "10").P(SimDict.pn_Zyklus3, "30")
                .P(SimDict.pn_T1Stufe1, Stufe1[0]).P(SimDict.pn_T2Stufe1, Stufe1[1]).P(SimDict.pn_SOCStufe1, Stufe1[2])
                .P(SimDict.pn_T1Stufe2, "0").P(SimDict.pn_T2Stufe2, "0").P(SimDict.pn_SOCStufe2, "0.25").P(SimDict.pn_SOCStufe3, SOCStufe3);
            TestPart anschluss = inselnetz.Part(SimDict.AnschlussCluster[0] + "0", SimDict.AnschlussCluster[1]).P(SimDict.pn_Pnenn, "4600");
            Plant.Connect(inselnetz.Name, cluster.Name, anschluss.Name + SimDict.port_part_OutUcluster, SimDict.port_InUcluster);
            Plant.Connect(inselnetz.Name, cluster.Name, anschluss.Name + SimDict.port_part_OutIcluster_soll, SimDict.port_InIcluster_soll);
            Plant.Connect(inselnetz.Name, cluster.Name, anschluss.Name + SimDict.port_part_InIcluster_ist, SimDict.port_OutIcluster_ist);
            Plant.Connect(inselnetz.Name, cluster.Name, anschluss.Name + SimDict.port_part_InSOC, SimDict.port_OutSOC, averageSoc);
            Plant.Connect(inselnetz.Name, cluster.Name, anschluss.Name + SimDict.port_part_InLoadStrategy, SimDict.port_OutLoadStrategy, "0");
            Plant.Connect(batterie.Name, cluster.Name, SimDict.port_InI, SimDict.port_OutIbatt);
            Plant.Connect(batterie.Name, cluster.Name, SimDict.port_OutU, SimDict.port_InUbatt, "48");
            Plant.Connect(batterie.Name, cluster.Name, SimDict.port_OutSOC, SimDict.port_InSOC, averageSoc);
        }

        /// <summary>MakeSocControl and ConnectSocControl (one threshold pair all year).</summary>
        void SocControl(TestComponent target, string suffix, string targetPort, string lower, string upper)
        {
            TestComponent control = Plant.Add(SimDict.SocControler, suffix).P(SimDict.pn_ZeitReihe, "0").P(SimDict.pn_UntereSchwelle, lower).P(SimDict.pn_ObereSchwelle, upper);
            cnCurrentSocBatt.AddPort(control.Name, SimDict.port_Regelgroesse);
            Plant.Connect(control.Name, target.Name, SimDict.port_OnOffOut, targetPort);
        }

        /// <summary>AddVerbraucher and ConnectVerbraucherInselnetz.</summary>
        void Verbraucher(TestComponent inselnetz, int i, string suffix, Func<int, double> watt)
        {
            TestComponent verbraucher = Plant.Add(SimDict.Verbraucher, suffix)
                .P(SimDict.pn_ZeitReihe, string.Join(";", Enumerable.Range(0, 8760).Select(h => Inv(h * 3600.0))))
                .P(SimDict.pn_VerbrauchVerbraucher, string.Join(";", Enumerable.Range(0, 8760).Select(h => Inv(watt(h)))));
            Plant.Connect(verbraucher.Name, inselnetz.Name, SimDict.port_OutI, SimDict.port_InIver + i + SimDict.port_part_2);
            Plant.Connect(verbraucher.Name, inselnetz.Name, SimDict.port_InU, SimDict.port_OutUver + i);
        }

        /// <summary>BuildPVSytem: one module area (30° tilt, south), one inverter with one MPP tracker.</summary>
        void BuildPvSystem()
        {
            // AddPVGenerator(true, kabelverluste)
            TestComponent pvGen = Plant.Add(SimDict.PVGenerator, "").P(SimDict.pn_Ver_Herstellerangaben, "1.0").P(SimDict.pn_Ver_Dioden, "0.9923")
                .P(SimDict.pn_Ver_Verschmutzung, "0.98").P(SimDict.pn_Ver_Kabel_Gesamt, kabelverluste);
            cnMeteoTemperature.AddPort(pvGen.Name, SimDict.port_InTumgebung);

            // AddRefModulWithRadiation(pvGen, 0, area, EnumTempModThermischesModel)
            string feld = "0";
            string modulfeldId = "7b5d0a3e-3d4c-4b5a-9f0e-1c2d3e4f5a6b";
            TestComponent nachfuehrung = Plant.Add(SimDict.Nachfuehrung, feld).P(SimDict.pn_ArtNachfuehrung, SimDict.EnumArtNachfuehrungFestgestellt)
                .P(SimDict.pn_Aufstellwinkel, Inv(30 * Math.PI / 180)).P(SimDict.pn_Azimut, "0");
            TestComponent geneigt = Plant.Add(SimDict.EGeneigt, feld).P(SimDict.pn_Albedo, string.Join(SimDict.MonthSeperator, Enumerable.Repeat("0.2", 12)));
            TestComponent verschattung = Plant.Add(SimDict.Verschattung, feld).P(SimDict.pn_VerschattungProzent, "0");
            TestComponent reflektion = Plant.Add(SimDict.Reflektion, feld).P(SimDict.pn_WinkelK, "0.05");
            Plant.Connect(geneigt.Name, verschattung.Name, SimDict.port_EIsotropOut, SimDict.port_EIsotropIn);
            Plant.Connect(geneigt.Name, verschattung.Name, SimDict.port_EAnIsotropOut, SimDict.port_EAnIsotropIn);
            Plant.Connect(geneigt.Name, reflektion.Name, SimDict.port_cosEinfalsWKollektorOut, SimDict.port_cosEinfalsWKollektorIn);
            Plant.Connect(verschattung.Name, reflektion.Name, SimDict.port_EIsotropOut, SimDict.port_EIsotropIn);
            Plant.Connect(verschattung.Name, reflektion.Name, SimDict.port_EAnIsotropOut, SimDict.port_EAnIsotropIn);
            Plant.Connect(nachfuehrung.Name, geneigt.Name, SimDict.port_aufstellWKollektorOut, SimDict.port_aufstellWKollektorIn);
            Plant.Connect(nachfuehrung.Name, geneigt.Name, SimDict.port_azimutKollektorOut, SimDict.port_azimutKollektorIn);
            cnMeteoRadiationSun.AddPort(nachfuehrung.Name, SimDict.port_hSonneIn);
            cnSunAzimuth.AddPort(nachfuehrung.Name, SimDict.port_azimutSonneIn);
            cnMeteoRadiationSun.AddPort(geneigt.Name, SimDict.port_hSonneIn);
            cnSunAzimuth.AddPort(geneigt.Name, SimDict.port_azimutSonneIn);
            cnSunExtraterrestrial.AddPort(geneigt.Name, SimDict.port_EextratIn);
            cnRadiationHor.AddPort(geneigt.Name, SimDict.port_EdiffusHorizontalIn);
            cnRadiationAng.AddPort(geneigt.Name, SimDict.port_EdirektHorizontalIn);

            // AddPVRefModul: data sheet values, coefficients per K, mounting 1, no deviation.
            TestPart refModul = pvGen.Part(SimDict.RefPVModul[0] + feld, SimDict.RefPVModul[1])
                .P(SimDict.pn_ID, modulfeldId).P(SimDict.pn_I0_STC, "8.7").P(SimDict.pn_U0_STC, "37.5").P(SimDict.pn_Impp_STC, "8.2").P(SimDict.pn_Umpp_STC, "30.5")
                .P(SimDict.pn_G_TL, "200").P(SimDict.pn_I0_TL, "1.74").P(SimDict.pn_U0_TL, "35.6").P(SimDict.pn_Umpp_TL, "29.5").P(SimDict.pn_Impp_TL, "1.63")
                .P(SimDict.pn_dI_dT, "0.004").P(SimDict.pn_dU_dT, "-0.12").P(SimDict.pn_dEta_dT, "-0.0045").P(SimDict.pn_einbau, "1")
                .P(SimDict.pn_Herstellerabweichung, "1").P(SimDict.pn_ThermMod, SimDict.EnumTempModThermischesModel);
            Plant.Connect(reflektion.Name, pvGen.Name, SimDict.port_einstrahlungNettoOut, refModul.Name + SimDict.port_part_G);

            // AddVerschaltungverteiler
            TestComponent verschaltungverteiler = Plant.Add(SimDict.Verschaltungverteiler, "0");
            TestPart linie = gesamtverteiler.Part(SimDict.Leitung[0] + "0", SimDict.Leitung[1]);
            Plant.Connect(gesamtverteiler.Name, verschaltungverteiler.Name, linie.Name + SimDict.port_part_OutU, SimDict.port_InU0);
            Plant.Connect(gesamtverteiler.Name, verschaltungverteiler.Name, linie.Name + SimDict.port_part_InI, SimDict.port_OutI0);

            // AddWechselrichter, ConnectVoltagePort, AddCable, ConnectVerschaltungverteilerWechselrichter
            TestComponent wr = Plant.Add(SimDict.Wechselrichter, "0_0").P(SimDict.pn_AnzahlWR, "1").P(SimDict.pn_P_DC_Nenn, "5").P(SimDict.pn_P_DC_Start, "0")
                .P(SimDict.pn_S_AC_max, "6").P(SimDict.pn_CosPhi, "1").P(SimDict.pn_P_StandBy, "0").P(SimDict.pn_P_Nacht, "0").P(SimDict.pn_AbregelungsFaktor, "1")
                .P(SimDict.pn_WK_Kenn, "0.95;0.95;0.95;0.95;0.95;0.95;0.95").P(SimDict.pn_AnzahlPhasen, "1");
            if (cnKonstanteT == null)
                cnKonstanteT = Plant.Connect(radiationHorizontal.Name, wr.Name, SimDict.port_kt, SimDict.port_kt);
            else
                cnKonstanteT.AddPort(wr.Name, SimDict.port_kt);
            wr.P(SimDict.pn_Rwr, "0");
            TestPart wrLinie = verschaltungverteiler.Part(SimDict.Leitung[0] + wr.Name, SimDict.Leitung[1]);
            Plant.Connect(verschaltungverteiler.Name, wr.Name, wrLinie.Name + SimDict.port_part_OutU, SimDict.port_InUb);
            Plant.Connect(verschaltungverteiler.Name, wr.Name, wrLinie.Name + SimDict.port_part_InI, SimDict.port_OutIb);

            // AddWechselrichterverteilerToPvFields: MPP distributor, tracker, field and modules
            TestComponent mppVerteiler = Plant.Add(SimDict.MPPVerteiler, "0_0");
            TestComponent tracker = Plant.Add(SimDict.MPPTracker, "0_0_0").P(SimDict.pn_WRcheck, "0").P(SimDict.pn_Uwr_min, "150").P(SimDict.pn_Uwr_max, "600")
                .P(SimDict.pn_AbweichungNennwirkungsgrad, "0").P(SimDict.pn_P_DC_Nenn, "5").P(SimDict.pn_P_DC_Max, "5.5").P(SimDict.pn_I_DC_max, "20")
                .P(SimDict.pn_U_DC_Nenn, "300").P(SimDict.pn_ETA_Mpp_20, "1").P(SimDict.pn_ETA_Mpp_100, "1")
                .P(SimDict.pn_WK_Kenn, "1;1;1;1;1;1;1").P(SimDict.pn_Rs, "0");
            string feldName = SimDict.PVFeld[0] + "0_0_0";
            TestPart pvFeld = pvGen.Part(feldName, SimDict.PVFeld[1]).P(SimDict.pn_ID, feldName).P(SimDict.pn_Straenge, "2").P(SimDict.pn_Rstrang, "0");
            for (int s = 1; s <= 2; s++)
                for (int n = 1; n <= 10; n++)
                    pvGen.Part(SimDict.PVModul[0] + feldName + "_" + s + "_" + n + "_" + modulfeldId, SimDict.PVModul[1])
                        .P(SimDict.pn_Ref, modulfeldId).P(SimDict.pn_PVFeld, feldName).P(SimDict.pn_Strang, s.ToString(CultureInfo.InvariantCulture));
            Plant.Connect(tracker.Name, pvGen.Name, SimDict.port_OutUgen, pvFeld.Name + SimDict.port_part_U);
            Plant.Connect(tracker.Name, pvGen.Name, SimDict.port_InUmpp, pvFeld.Name + SimDict.port_part_OutUmpp);
            Plant.Connect(tracker.Name, pvGen.Name, SimDict.port_InIgen, pvFeld.Name + SimDict.port_part_I);
            Plant.Connect(tracker.Name, pvGen.Name, SimDict.pn_InSTCPower, pvFeld.Name + SimDict.pn_STCPower);
            TestPart mppLeitung = mppVerteiler.Part(SimDict.mppLeitung[0] + tracker.Name, SimDict.mppLeitung[1]);
            Plant.Connect(tracker.Name, mppVerteiler.Name, SimDict.port_U, mppLeitung.Name + SimDict.port_part_OutU);
            Plant.Connect(tracker.Name, mppVerteiler.Name, SimDict.port_I, mppLeitung.Name + SimDict.port_part_InI);
            Plant.Connect(tracker.Name, mppVerteiler.Name, SimDict.pn_OutSTCPower, mppLeitung.Name + SimDict.pn_part_OutSTCPower + SimDict.pn_InSTCPower);

            // ConnectWechselrichterWechselrichterverteiler
            Plant.Connect(wr.Name, mppVerteiler.Name, SimDict.port_OutUa, SimDict.port_InU0);
            Plant.Connect(wr.Name, mppVerteiler.Name, SimDict.port_InIa, SimDict.port_OutI0);
            Plant.Connect(wr.Name, mppVerteiler.Name, SimDict.pn_InSTCPower, SimDict.pn_OutSTCPower);
        }
    }

    #region the plant as 008 hands it over

    class TestPlant : IPlant
    {
        public List<IComponent> ComponentInterfaces { get; } = new List<IComponent>();
        public List<IConnection> ConnectionInterfaces { get; } = new List<IConnection>();

        /// <summary>A component from a SimDict entry { name, type, library } and a name suffix.</summary>
        public TestComponent Add(string[] entry, string suffix)
        {
            var c = new TestComponent { Name = entry[0] + suffix, Type = entry[1], Library = entry[2] };
            ComponentInterfaces.Add(c);
            return c;
        }

        public TestConnection Connect(string c1, string p1)
        {
            var c = new TestConnection();
            c.AddPort(c1, p1);
            ConnectionInterfaces.Add(c);
            return c;
        }

        public TestConnection Connect(string c1, string c2, string p1, string p2, string initialValue = null)
        {
            TestConnection c = Connect(c1, p1);
            c.AddPort(c2, p2);
            c.InitialValue = initialValue;
            return c;
        }
    }

    class TestComponent : IComponent
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Library { get; set; }
        public List<IParameter> ParameterInterfaces { get; } = new List<IParameter>();
        public List<IStateVariable> StateVariableInterfaces { get; } = new List<IStateVariable>();
        public List<IPort> PortInterfaces { get; } = new List<IPort>();
        public List<ISubComponent> PartInterfaces { get; } = new List<ISubComponent>();

        public TestComponent P(string name, string value)
        {
            ParameterInterfaces.Add(new TestParameter { Name = name, ValueString = value });
            return this;
        }

        public TestComponent V(string name, string initialValue)
        {
            StateVariableInterfaces.Add(new TestStateVariable { Name = name, InitialValueString = initialValue });
            return this;
        }

        public TestPart Part(string name, string type)
        {
            var p = new TestPart { Name = name, Type = type };
            PartInterfaces.Add(p);
            return p;
        }
    }

    class TestPart : ISubComponent
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public List<IParameter> ParameterInterfaces { get; } = new List<IParameter>();
        public List<IStateVariable> StateVariableInterfaces => null;
        public List<IPort> PortInterfaces => null;

        public TestPart P(string name, string value)
        {
            ParameterInterfaces.Add(new TestParameter { Name = name, ValueString = value });
            return this;
        }
    }

    class TestParameter : IParameter
    {
        public string Name { get; set; }
        public string ValueString { get; set; }
        public ContextType Context => null;
    }

    class TestStateVariable : IStateVariable
    {
        public string Name { get; set; }
        public string InitialValueString { get; set; }
        public bool Logging => false;
        public ContextType Context => null;
    }

    class TestConnection : IConnection
    {
        public string InitialValue { get; set; }
        public List<string> Components { get; } = new List<string>();
        public List<string> Ports { get; } = new List<string>();

        public void AddPort(string component, string port)
        {
            Components.Add(component);
            Ports.Add(port);
        }
    }

    class TestSimulationInfos : ISimulationInfos
    {
        public Dictionary<string, string> Options { get; } = new Dictionary<string, string>();
        public double logInterval { get; set; }
        public double? minimalTimeStep { get; set; }
        public double startTime { get; set; }
        public double stopTime { get; set; }
    }

    #endregion
}
