using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using QuareTix.Simulation;
using QuareTix.Simulation.ObjectInterface;
using Xunit;

namespace QuareTix.Tests.Simulation
{
    /// <summary>
    /// Runs small plants of 016's components (weather → sun position → horizontal irradiation)
    /// through SimulationFrameworkManager the way 014 (XmlDocument) and 008 (object interfaces)
    /// load them, over three days of hourly values from 21 June (day 172).
    /// </summary>
    public class SimulationFrameworkManagerTests
    {
        const double Start = 171 * 86400.0;
        const double Stop = Start + 3 * 86400.0;
        const string Library = "QuareTix.SimulationGeneral";

        // 50° N, 15° E, time zone 1: clock time is local solar time up to the equation of time.
        static readonly string Latitude = Inv(50 * Math.PI / 180);
        static readonly string Longitude = Inv(15 * Math.PI / 180);

        static string Inv(double v) => v.ToString("R", CultureInfo.InvariantCulture);

        static string Series(Func<int, double> value) => string.Join("; ", Enumerable.Range(0, 72).Select(i => Inv(value(i))));

        static readonly string Times = Series(i => Start + 3600 * i);
        // 600 W/m² from 6:00 to 18:00, none at night; 288.15 K plus the hour of the day.
        static readonly string Radiation = Series(i => i % 24 >= 6 && i % 24 < 18 ? 600 : 0);
        static readonly string Temperatures = Series(i => 288.15 + i % 24);

        static double[] Result(SimulationFrameworkManager manager, string component, string name)
        {
            double[] values = null;
            string unit = null;
            manager.ReturnResult(component, name, ref values, ref unit);
            return values;
        }

        /// <summary>
        /// Hand computation for the hour 11:00-12:00 of day 172 (the sun is taken at 11:30):
        /// declination δ = 23.443°, equation of time −1.607 min, so the hour angle is
        /// ω = (12 − 11.5 + 0.0268) · 15° = 7.90°; sin α = cos 50° cos δ cos ω + sin 50° sin δ = 0.88889,
        /// α = 62.734° = 1.094922 rad. Extraterrestrial I0 = 1367 (1 + 0.033 cos(2π 172/365)) = 1322.62.
        /// Reindl (reduced): k = 600 / (1322.62 · 0.88889) = 0.51035, diffuse = 600 (1.4 − 1.749 k + 0.177 sin α) = 398.84,
        /// direct = 600 − 398.84 = 201.16. At 3:30 the sun is 3.3° below the horizon (sin α < −0.05): all zero.
        /// </summary>
        static void CheckHandComputedValues(SimulationFrameworkManager manager)
        {
            double[] altitude = Result(manager, "SonnenStand", "hoehenWinkelSonneOut");
            double[] extraterrestrial = Result(manager, "SonnenStand", "einstrahlungExtrateristischOut");
            double[] diffuse = Result(manager, "EHorizontal", "einstrahlungDiffusOut");
            double[] direct = Result(manager, "EHorizontal", "einstrahlungDirektOut");

            Assert.Equal(72, altitude.Length);
            Assert.Equal(1.094922, altitude[11], 5);
            Assert.Equal(1322.62, extraterrestrial[11], 2);
            Assert.Equal(398.84, diffuse[11], 2);
            Assert.Equal(201.16, direct[11], 2);
            Assert.Equal(0.0, diffuse[3]);
            Assert.Equal(0.0, direct[3]);
            // The same hour two days later: the sun stands nearly as high (declination changes
            // by less than 0.1°).
            Assert.Equal(altitude[11], altitude[59], 2);
        }

        [Fact]
        public void XmlPlantRunsAndGivesHandComputedResults()
        {
            // Laid out as 014's plant template: the plant two levels down, components, parameters
            // and ports named by attribute (parameters by the component's field names).
            string xml =
                "<SimulationFramework>" +
                "<SimulationInfo startTime='" + Inv(Start) + "' stopTime='" + Inv(Stop) + "' logInterval='3600' minimalTimeStep='900'/>" +
                "<plant>" +
                "<Component name='MeteoData' type='MeteoData' library='" + Library + "'>" +
                "<Parameter name='ZeitReihe'>" + Times + "</Parameter>" +
                "<Parameter name='temperatur'>" + Temperatures + "</Parameter>" +
                "<Parameter name='einstrahlung'>" + Radiation + "</Parameter>" +
                "<Port name='temperaturOut' logging='true'/>" +
                "</Component>" +
                "<Component name='SonnenStand' type='SonnenStand_DIN5034' library='" + Library + "'>" +
                "<Parameter name='breitenGrad'>" + Latitude + "</Parameter>" +
                "<Parameter name='laengenGrad'>" + Longitude + "</Parameter>" +
                "<Parameter name='zeitZone'>1</Parameter>" +
                "<Port name='hoehenWinkelSonneOut' logging='true'/>" +
                "<Port name='einstrahlungExtrateristischOut' logging='true'/>" +
                "</Component>" +
                "<Component name='EHorizontal' type='EinstrahlungHorizontal_ReindlReduziert' library='" + Library + "'>" +
                "<Parameter name='verlusteSpektrumsAbweichung'>0</Parameter>" +
                "<Port name='einstrahlungDiffusOut' logging='true'/>" +
                "<Port name='einstrahlungDirektOut' logging='true'/>" +
                "</Component>" +
                Connection("MeteoData", "einstrahlungOut", "EHorizontal", "einstrahlungIn") +
                Connection("SonnenStand", "hoehenWinkelSonneOut", "EHorizontal", "hoehenWinkelSonneIn") +
                Connection("SonnenStand", "azimutSonneOut", "EHorizontal", "azimutSonneIn") +
                Connection("SonnenStand", "einstrahlungExtrateristischOut", "EHorizontal", "einstrahlungExtrateristrischIn") +
                "</plant></SimulationFramework>";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);

            SimulationFrameworkManager manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);
            manager.StartSimulation();

            double[] time = null;
            manager.ReturnResultTime(ref time);
            Assert.Equal(72, time.Length);
            Assert.Equal(Start + 3600, time[0]);
            Assert.Equal(Stop, time[71]);
            // The weather is handed on hour by hour as given.
            Assert.Equal(288.15 + 13, Result(manager, "MeteoData", "TemperaturOut")[37], 9);
            CheckHandComputedValues(manager);
        }

        static string Connection(string c1, string p1, string c2, string p2) =>
            "<Connection><Port component='" + c1 + "' name='" + p1 + "'/><Port component='" + c2 + "' name='" + p2 + "'/></Connection>";

        /// <summary>
        /// Weather, sun position and horizontal irradiation built as 008's plant builders do:
        /// registered parameter and port names.
        /// </summary>
        static TestPlant WeatherPlant(string latitude = null)
        {
            TestPlant plant = new TestPlant();
            plant.Add("MeteoData", "MeteoData").AddParameter("ZeitReihe", Times).AddParameter("TemperaturTestreihe", Temperatures).AddParameter("StrahlungsleistungTestreihe", Radiation);
            plant.Add("SonnenStand", "SonnenStand_DIN5034").AddParameter("Breitengrad", latitude ?? Latitude).AddParameter("Längengrad", Longitude).AddParameter("Zeitzone", "1");
            plant.Add("EHorizontal", "EinstrahlungHorizontal_ReindlReduziert").AddParameter("Verluste durch spektrale Änderung", "0");
            plant.AddConnection("MeteoData", "EinstrahlungOut", "EHorizontal", "einstrahlungIn");
            return plant;
        }

        static SimulationFrameworkManager Run(TestPlant plant, params string[][] loggings)
        {
            SimulationFrameworkManager manager = new SimulationFrameworkManager();
            manager.LoadSystem(plant, new TestSimulationInfos { logInterval = 3600, minimalTimeStep = 900, startTime = Start, stopTime = Stop });
            foreach (string[] log in loggings)
            {
                manager.SetLogging(log[0], log[1]);
            }
            manager.StartSimulation();
            return manager;
        }

        [Fact]
        public void InterfacePlantRunsAndItsXmlLoadsAgain()
        {
            TestPlant plant = WeatherPlant();
            plant.AddConnection("SonnenStand", "hoehenWinkelSonneOut", "EHorizontal", "hoehenWinkelSonneIn");
            plant.AddConnection("SonnenStand", "azimutSonneOut", "EHorizontal", "azimutSonneIn");
            plant.AddConnection("SonnenStand", "einstrahlungExtrateristischOut", "EHorizontal", "einstrahlungExtrateristrischIn");

            SimulationFrameworkManager manager = Run(plant, new[] { "SonnenStand", "hoehenWinkelSonneOut" }, new[] { "SonnenStand", "einstrahlungExtrateristischOut" },
                                                     new[] { "EHorizontal", "einstrahlungDiffusOut" }, new[] { "EHorizontal", "einstrahlungDirektOut" });
            CheckHandComputedValues(manager);

            // 008 keys its results on the Plant node; 014 finds parameters by field name.
            XmlDocument xml = manager.GetXML();
            XmlNode plantNode = xml.DocumentElement.SelectNodes("Plant")[0];
            Assert.NotNull(plantNode.SelectSingleNode("Component[@name='SonnenStand']/Parameter[@name='breitenGrad']"));

            SimulationFrameworkManager again = new SimulationFrameworkManager();
            again.LoadSystem(xml);
            again.StartSimulation();
            CheckHandComputedValues(again);
        }

        /// <summary>
        /// The tilted plane (EGeneigt, Hay-Davies-Klucher-Reindl) laid flat by a fixed mounting
        /// (OhneNachfuehrung) of 0°: cos θ = sin α, so Rb = 1; the sky view (1 + cos 0)/2 = 1, the
        /// ground view (1 - cos 0)/2 = 0 and the horizon brightening sin³(0/2) = 0. Beam B · Rb,
        /// circumsolar D · Ai · Rb and the rest of the sky D · (1 - Ai) add up to B + D = G, the
        /// horizontal irradiance EHorizontal splits into D and B: the weather's 600 W/m² (at 11:00
        /// too), capped at I0 sin α in the day's first and last hour, none at night. At 17.59° S
        /// (-0.30700805648657353 rad) the sun stands exactly on the horizon at 17:30 of 21 June
        /// (sin α = 0) while the weather still gives 600 W/m²: all of it diffuse, and Ai = 0.
        /// Hay-Davies (EHayDavies, the same without horizon brightening) gets the same.
        /// </summary>
        [Theory]
        [InlineData(50 * Math.PI / 180)]
        [InlineData(-0.30700805648657353)]
        public void FlatPlaneGetsTheHorizontalIrradiance(double latitude)
        {
            TestPlant plant = WeatherPlant(Inv(latitude));
            plant.Add("OhneNachfuehrung", "Nachfuehrung").AddParameter("ArtNachfuehrung", "Festgestellt").AddParameter("Aufstellwinkel", "0").AddParameter("Azimut", "0");
            plant.Add("EGeneigt", "EinstrahlungGeneigteFlaeche_Himmelsfaktor").AddParameter("Albedo", string.Join(";", Enumerable.Repeat("0.2", 12)));
            plant.Add("EHayDavies", "EinstrahlungGeneigteFlaeche_HayDavies").AddParameter("AlbedoOfGround", string.Join(";", Enumerable.Repeat("0.2", 12)));
            plant.AddConnection("SonnenStand", "hoehenWinkelSonneOut", "EHorizontal", "hoehenWinkelSonneIn", "OhneNachfuehrung", "hoehenWinkelSonneIn", "EGeneigt", "hoehenWinkelSonneIn", "EHayDavies", "SunAltitude");
            plant.AddConnection("SonnenStand", "azimutSonneOut", "EHorizontal", "azimutSonneIn", "OhneNachfuehrung", "azimutSonneIn", "EGeneigt", "azimutSonneIn", "EHayDavies", "AzimutOfSun");
            plant.AddConnection("SonnenStand", "einstrahlungExtrateristischOut", "EHorizontal", "einstrahlungExtrateristrischIn", "EGeneigt", "einstrahlungExtrateristrischIn", "EHayDavies", "RadiationExtraterristric");
            plant.AddConnection("EHorizontal", "einstrahlungDiffusOut", "EGeneigt", "einstrahlungDiffusHorizontalIn", "EHayDavies", "RadiationHorizontalDiffus");
            plant.AddConnection("EHorizontal", "einstrahlungDirektOut", "EGeneigt", "einstrahlungDirektHorizontalIn", "EHayDavies", "RadiationHorizontalDirekt");
            plant.AddConnection("OhneNachfuehrung", "aufstellWinkelKollektorOut", "EGeneigt", "SchraegAufstellungsWinkelIn", "EHayDavies", "AngleOfCollector");
            plant.AddConnection("OhneNachfuehrung", "azimutKollektorOut", "EGeneigt", "KollektorAzimut_Uebernommen", "EHayDavies", "AzimutOfCollector");

            SimulationFrameworkManager manager = Run(plant, new[] { "EGeneigt", "EinStrahlungBruttoOut" }, new[] { "EHayDavies", "RadiationTiltedUnshad" }, new[] { "EHorizontal", "einstrahlungOut" });
            double[] plane = Result(manager, "EGeneigt", "EinStrahlungBruttoOut");
            double[] hayDavies = Result(manager, "EHayDavies", "RadiationTiltedUnshad");
            double[] horizontal = Result(manager, "EHorizontal", "einstrahlungOut");

            Assert.Equal(72, plane.Length);
            for (int i = 0; i < 72; i++)
            {
                Assert.Equal(horizontal[i], plane[i], 6);
                Assert.Equal(horizontal[i], hayDavies[i], 6);
            }
            Assert.Equal(600, plane[11], 6);
        }

        /// <summary>
        /// The on/off controller (008's SocControler) on the weather's temperature (288 to 311 K)
        /// with thresholds from 21 June 0:00, 8:00 and 18:00 on: on below 0 K (never) and off above
        /// 0 K, then on below 1000 K (always), then as first. Entry k applies from ZeitReihe[k] on,
        /// so the controller is on in the ten hourly steps that start at 8:00 to 17:00.
        /// </summary>
        [Fact]
        public void OnOffControllerSwitchesInTheFirstStepOfAWindow()
        {
            TestPlant plant = new TestPlant();
            plant.Add("MeteoData", "MeteoData").AddParameter("ZeitReihe", Times).AddParameter("TemperaturTestreihe", Temperatures).AddParameter("StrahlungsleistungTestreihe", Radiation);
            plant.Add("SocControler", "OnOffController").AddParameter("ZeitReihe", Inv(Start) + "; " + Inv(Start + 8 * 3600) + "; " + Inv(Start + 18 * 3600))
                .AddParameter("UntereSchwelle", "0; 1000; 0").AddParameter("ObereSchwelle", "0; 1000; 0");
            plant.AddConnection("MeteoData", "TemperaturOut", "SocControler", "Regelgroesse");

            double[] on = Result(Run(plant, new[] { "SocControler", "OnOffOut" }), "SocControler", "OnOffOut");

            Assert.Equal(72, on.Length);
            for (int i = 0; i < 72; i++)
            {
                Assert.Equal(i >= 8 && i < 18 ? 1 : 0, on[i]);
            }
        }

        /// <summary>
        /// A component that wants steps of at most 1000 s: the controller halves the hour twice
        /// (3600 → 1800 → 900) and repeats each step at 900 s. Per logged hour the SumPort gives
        /// 4 steps and the AveragePort the time weighted mean of the step start times, e.g.
        /// (0 + 900 + 1800 + 2700) / 4 = 1350 for the first hour.
        /// </summary>
        [Fact]
        public void StepIsHalvedUntilTheComponentAcceptsIt()
        {
            string xml =
                "<SimulationFramework><SimulationInfo startTime='0' stopTime='7200' logInterval='3600' minimalTimeStep='900'/>" +
                "<Plant><Component name='Probe' type='StepLimit' library='QuareTix.Tests'>" +
                "<Parameter name='largestStep'>1000</Parameter>" +
                "<Port name='stepsOut' logging='true'/><Port name='timeOut' logging='true'/>" +
                "</Component></Plant></SimulationFramework>";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            SimulationFrameworkManager manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);
            manager.StartSimulation();

            Assert.Equal(new[] { 4.0, 4.0 }, Result(manager, "Probe", "Steps"));
            Assert.Equal(new[] { 1350.0, 4950.0 }, Result(manager, "Probe", "Time"));
        }

        /// <summary>
        /// A component that iterates and asks for a smaller step while the step is already the
        /// smallest (3600 s): the run stops with an error instead of repeating the iteration
        /// forever.
        /// </summary>
        [Fact]
        public void IterationAskingForASmallerStepAtTheSmallestStepStopsTheRun()
        {
            string xml =
                "<SimulationFramework><SimulationInfo startTime='0' stopTime='7200' logInterval='3600' minimalTimeStep='3600'/>" +
                "<Plant><Component name='Probe' type='IteratingStepLimit' library='QuareTix.Tests'/></Plant></SimulationFramework>";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            SimulationFrameworkManager manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);

            var run = System.Threading.Tasks.Task.Run(() => manager.StartSimulation());

            AggregateException e = Assert.Throws<AggregateException>(() => run.Wait(TimeSpan.FromSeconds(30)));
            Assert.Contains("no smaller step sizes left", e.InnerException.Message);
        }

        [Fact]
        public void ComponentWaitingForAnUnconnectedInputStopsTheRun()
        {
            string xml =
                "<SimulationFramework><SimulationInfo startTime='0' stopTime='7200' logInterval='3600'/>" +
                "<Plant><Component name='EHorizontal' type='EinstrahlungHorizontal_ReindlReduziert' library='" + Library + "'/></Plant></SimulationFramework>";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            SimulationFrameworkManager manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);

            Exception e = Assert.ThrowsAny<Exception>(() => manager.StartSimulation());
            Assert.Contains("infinite dependency", e.Message);
        }

        #region the plant as 008 hands it over

        class TestPlant : IPlant
        {
            public List<IComponent> ComponentInterfaces { get; } = new List<IComponent>();
            public List<IConnection> ConnectionInterfaces { get; } = new List<IConnection>();

            public TestComponent Add(string name, string type)
            {
                TestComponent c = new TestComponent { Name = name, Type = type };
                ComponentInterfaces.Add(c);
                return c;
            }

            /// <summary>One connection of the ports given as component, port, component, port...</summary>
            public void AddConnection(params string[] ends)
            {
                TestConnection c = new TestConnection();
                for (int i = 0; i < ends.Length; i += 2)
                {
                    c.Components.Add(ends[i]);
                    c.Ports.Add(ends[i + 1]);
                }
                ConnectionInterfaces.Add(c);
            }
        }

        class TestComponent : IComponent
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public string Library => SimulationFrameworkManagerTests.Library;
            public List<IParameter> ParameterInterfaces { get; } = new List<IParameter>();
            public List<IStateVariable> StateVariableInterfaces { get; } = new List<IStateVariable>();
            public List<IPort> PortInterfaces { get; } = new List<IPort>();
            public List<ISubComponent> PartInterfaces { get; } = new List<ISubComponent>();

            public TestComponent AddParameter(string name, string value)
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

        class TestConnection : IConnection
        {
            public string InitialValue => null;
            public List<string> Components { get; } = new List<string>();
            public List<string> Ports { get; } = new List<string>();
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
}

namespace QuareTix.Tests
{
    /// <summary>
    /// Test component (created by ComponentFactory from this assembly, whose name is its
    /// namespace): asks for a smaller step while the step is longer than largestStep, else counts
    /// the step and writes the step's start time.
    /// </summary>
    public class StepLimit : Component
    {
        public Parameter<double> largestStep;
        public SumPort stepsOut;
        public AveragePort timeOut;

        public StepLimit(string name, SimulationInfo info)
            : base(name, info)
        {
            largestStep = new Parameter<double>(this, "LargestStep", TimeContext.Instance);
            stepsOut = new SumPort(this, "Steps", info, UnspecificContext.Instance, PortClassification.Output);
            timeOut = new AveragePort(this, "Time", info, TimeContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (info.StepSize > largestStep.Value)
            {
                return SimulationStatus.RequestTimeStepReduction;
            }
            stepsOut.NewValue = 1;
            timeOut.NewValue = info.SimulationTime;
            return SimulationStatus.Success;
        }
    }

    /// <summary>
    /// Test component: starts an iteration on its first call and, as the iterating component,
    /// always asks for a smaller step.
    /// </summary>
    public class IteratingStepLimit : Component
    {
        bool iterating;

        public IteratingStepLimit(string name, SimulationInfo info)
            : base(name, info)
        {
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!iterating)
            {
                iterating = true;
                return SimulationStatus.RequestIteration;
            }
            return SimulationStatus.RequestTimeStepReduction;
        }
    }
}
