using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.Web;
using Xunit;

namespace QuareTix.Tests.PVWeb
{
    /// <summary>
    /// Runs the web service's calculation on the App_Data it ships (copied next to the output):
    /// the plant template InputRechenkernPVPlant.xml, MeteoInfoFile.txt and the weather files.
    /// </summary>
    public class WebPvsolCalculationControllerTests
    {
        static readonly string AppData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");

        /// <summary>The input as PvsolWebService.CalculatePvSystem fills it.</summary>
        static CalculationInput Input(string appData, string meteo, int modules)
        {
            return new CalculationInput
            {
                MeteoLocationName = meteo,
                PvModuleArea = modules * 0.825608,
                PvModuleEfficiency = 0,
                PvModulesInclination = 30,
                PvModulesAzimut = 0,
                TempDir = Path.GetTempPath(),
                XmlInputFile = Path.Combine(appData, "InputRechenkernPVPlant.xml"),
                MeteoInfoFile = "MeteoInfoFile.txt",
                PvModuleAreaDb = 0.825608,
                PvModuleEfficiencyDb = 0.1,
                DatabaseDir = appData,
                MaxSystemEfficientcy = 15,
                MinSystemEfficientcy = 0.1
            };
        }

        static WebPvsolCalculationController Calculate(CalculationInput input)
        {
            var controller = new WebPvsolCalculationController(input, AlsavexLoggingConfiguration.GetLogger<WebPvsolCalculationControllerTests>());
            controller.CalculatePlant();
            return controller;
        }

        /// <summary>
        /// The template holds one module of 17.6 V × 5.68 A = 99.97 W (STC) on one inverter; the
        /// result is its grid energy times 20 · 0.825608 / 0.825608 = 20. Frankfurt's file gives H, the
        /// horizontal irradiation of the year (Σ G · 1 h ≈ 1019 kWh/m²). On the plane tilted 30°
        /// to the south at 50° N the year brings 1.05 to 1.25 × H. Of that the module gives at
        /// most its STC share (0.09997 kW per kW/m²) times the losses the plant always has:
        /// bypass diodes 0.9923 × soiling 0.98 × grid 0.953 = 0.9268 and the inverter's best
        /// efficiency 0.95; at least that with the inverter's lowest curve point 0.88 and 0.80 for
        /// reflection, module temperature and part load. Bounds:
        /// 20 × 0.09997 × H × [1.05 × 0.9268 × 0.88 × 0.80, 1.25 × 0.9268 × 0.95].
        /// </summary>
        [Fact]
        public void YieldOfTheShippedPlantLiesWithinTheBoundsWorkedOutByHand()
        {
            double h = new WbvFileReader().GetFileContent(Path.Combine(AppData, "Frankfurt_Main.wbv")).Content.TimeSteps.Sum(s => s.G) / 1000;
            Assert.InRange(h, 1000, 1040);
            double scale = 20 * 0.09997 * h;

            var controller = Calculate(Input(AppData, "Frankfurt am Main", 20));

            double yield = controller.CalcultionOutput.AnualYield;
            Assert.InRange(yield, scale * 1.05 * 0.9268 * 0.88 * 0.80, scale * 1.25 * 0.9268 * 0.95);
            Assert.InRange(controller.CalcultionOutput.Co2Savings, yield * 0.886 - 1, yield * 0.886 + 1);
            Assert.Equal(0, controller.ErrorCode);
        }

        /// <summary>
        /// The README's request (Madrid, 30°, south) to the service as xsp4 serves it: 20 modules
        /// of the template's one 0.1 kWp module are 2 kWp, and PvAreaOutput 2 kWp scales the
        /// template by 2 / 0.1 = 20 as well: one plant, one yield.
        /// </summary>
        [Fact]
        public void ModuleCountAndPlantOutputOfOnePlantGiveOneYield()
        {
            using (var service = new Xsp4Service())
            {
                Assert.Equal(service.AnualYield(20, 0), service.AnualYield(0, 2));
            }
        }

        [Fact]
        public void UnknownLocationIsCalculatedWithTheDefaultWeatherFile()
        {
            double frankfurt = Calculate(Input(AppData, "Frankfurt am Main", 10)).CalcultionOutput.AnualYield;

            Assert.Equal(frankfurt, Calculate(Input(AppData, "Atlantis", 10)).CalcultionOutput.AnualYield);
        }

        [Fact]
        public void MissingWeatherFileFailsTheCalculation()
        {
            string appData = Path.Combine(Path.GetTempPath(), "qt-pvweb-" + Guid.NewGuid());
            Directory.CreateDirectory(appData);
            try
            {
                File.Copy(Path.Combine(AppData, "InputRechenkernPVPlant.xml"), Path.Combine(appData, "InputRechenkernPVPlant.xml"));
                File.WriteAllText(Path.Combine(appData, "MeteoInfoFile.txt"), "3\tHamburg\tDE\t20095\tHamburg.wbv\n");
                var controller = new WebPvsolCalculationController(Input(appData, "Hamburg", 10), AlsavexLoggingConfiguration.GetLogger<WebPvsolCalculationControllerTests>());

                var e = Assert.Throws<FileNotFoundException>(() => controller.CalculatePlant());

                Assert.Contains("Hamburg.wbv", e.Message);
                Assert.Equal(-1, controller.ErrorCode);
            }
            finally
            {
                Directory.Delete(appData, true);
            }
        }
    }

    /// <summary>
    /// The web service as the README starts it (stubs/xsp4 in the part's folder), on a free
    /// loopback port; Dispose ends it.
    /// </summary>
    sealed class Xsp4Service : IDisposable
    {
        readonly Process server;
        readonly string url;

        public Xsp4Service()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "xsp4", "xsp4")))
                dir = dir.Parent;
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            url = "http://127.0.0.1:" + port + "/PvsolWebService.asmx";

            var info = new ProcessStartInfo("sh", "\"" + Path.Combine(dir.FullName, "stubs", "xsp4", "xsp4") + "\" --port " + port + " --address 127.0.0.1 --nonstop")
            {
                WorkingDirectory = Path.Combine(dir.FullName, "014_QuareTixPVWeb"),
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var listening = new ManualResetEventSlim();
            server = new Process { StartInfo = info };
            server.OutputDataReceived += (s, e) => { if (e.Data == null || e.Data.StartsWith("Listening on port")) listening.Set(); };
            server.Start();
            server.BeginOutputReadLine();
            listening.Wait(TimeSpan.FromMinutes(1));
        }

        public double AnualYield(int modules, double output)
        {
            using (var client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"http://www.pvsol-service.example/CalculatePvSystem\"";
                string reply = client.UploadString(url, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<CalculatePvSystem xmlns=\"http://www.pvsol-service.example\"><pvsolWsInput><Meteo>Madrid</Meteo><NumberOfPvModules>" + modules + "</NumberOfPvModules>"
                    + "<PvAreaOutput>" + output.ToString(CultureInfo.InvariantCulture) + "</PvAreaOutput><PvModulesAzimut>0</PvModulesAzimut><PvModulesInclination>30</PvModulesInclination>"
                    + "</pvsolWsInput></CalculatePvSystem></soap:Body></soap:Envelope>");
                return double.Parse(Regex.Match(reply, "<AnualYield>([^<]*)</AnualYield>").Groups[1].Value, CultureInfo.InvariantCulture);
            }
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            server.Dispose();
        }
    }
}
