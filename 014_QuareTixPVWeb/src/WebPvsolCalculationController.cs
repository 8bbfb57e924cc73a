/*
 * Runs one PV plant simulation and scales its grid energy into a yield. CalculatePlant copies the
 * XML plant template to a temp file, and ImportMeteoDataIntoPlant fills that copy. It picks a
 * weather file through a tab-separated info file, keeps it in the wbvFile and wbvContent fields,
 * and writes temperatures, radiation, site coordinates and module angles into elements found by
 * attribute value. The edited file is loaded, simulated, and the grid values are summed, scaled
 * and rounded into CalcultionOutput.
 */
namespace QuareTix.PV.Web
{
    using QuareTix.Common;
    using QuareTix.Common.Logger;
    using QuareTix.Simulation;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Settings for one calculation: the site name and module data from the request, the reference
    /// values that scale the result, and the directories and file names used to find the template,
    /// the info file and the weather files.
    /// </summary>
    public class CalculationInput
    {
        public string MeteoLocationName { get; set; }

        public double PvModuleArea { get; set; }

        public double PvModuleEfficiency { get; set; }

        public double PvModuleAreaDb { get; set; }

        public double PvModuleEfficiencyDb { get; set; }

        public double PvModulesInclination { get; set; }

        public double PvModulesAzimut { get; set; }

        public string XmlInputFile { get; set; }

        public string TempDir { get; set; }

        public string MeteoInfoFile { get; set; }

        public string DatabaseDir { get; set; }

        public double MaxSystemEfficientcy { get; set; }

        public double MinSystemEfficientcy { get; set; }
    }

    public class CalcultionOutput
    {
        public double Co2Savings { get; set; }

        public double AnualYield { get; set; }
    }

    public class WebPvsolCalculationController
    {
        /// <summary>
        /// Weather file used when no line of the info file names the requested site.
        /// </summary>
        const string defaultWbvFileName = "Frankfurt_Main.wbv";

        private CalculationInput calculationInput1;
        /// <summary>
        /// Stays 0 unless CalculatePlant fails; it is then set to -1 before the exception is
        /// rethrown.
        /// </summary>
        private int errorCode;
        private CalcultionOutput calculationOutput;
        /// <summary>
        /// Set by ImportMeteoDataIntoPlant and read by the Write methods, which therefore need it
        /// to run first.
        /// </summary>
        private WbvContent wbvContent1;
        private WbvFile wbvFile1;
        private IAlsavexLogger logger1;

        private CalculationInput calculationInput
        {
            get { return this.calculationInput1; }
            set { this.calculationInput1 = value; }
        }

        public int ErrorCode
        {
            get { return errorCode; }
            set { this.errorCode = value; }
        }

        public CalcultionOutput CalcultionOutput
        {
            get { return calculationOutput; }
            set { this.calculationOutput = value; }
        }

        private WbvContent wbvContent
        {
            get { return wbvContent1; }
            set { this.wbvContent1 = value; }
        }

        private WbvFile wbvFile
        {
            get { return wbvFile1; }
            set { this.wbvFile1 = value; }
        }

        private IAlsavexLogger logger
        {
            get { return logger1; }
            set { this.logger1 = value; }
        }

        /// <summary>
        /// Starts with an empty output whose values stay 0 until CalculatePlant succeeds.
        /// </summary>
        public WebPvsolCalculationController(CalculationInput calculationInput, IAlsavexLogger calculationLogger)
        {
            logger = calculationLogger;
            this.calculationInput = calculationInput;
            CalcultionOutput = new CalcultionOutput();
        }

        /// <summary>
        /// Returns the fifth field of the first info line whose second field equals the site name,
        /// joined to DatabaseDir. Lines are split on tabs with empty entries dropped, so an empty
        /// column shifts the later fields left. Lines with fewer than five fields are skipped, and
        /// the comparison is case-sensitive. Example: fields x, SiteA, a, b, SiteA.wbv give
        /// DatabaseDir plus SiteA.wbv for site SiteA.
        /// </summary>
        private string GetMeteoFileName()
        {
            string wbvFileName = defaultWbvFileName;
            string meteoInfoFileName = Path.Combine(calculationInput.DatabaseDir, calculationInput.MeteoInfoFile);

            using (StreamReader reader = File.OpenText(meteoInfoFileName))
            {
                string infoLine = null;
                while ((infoLine = reader.ReadLine()) != null)
                {
                    var split = infoLine.Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Count() > 4)
                    {
                        if (split[1].Equals(calculationInput.MeteoLocationName))
                        {
                            wbvFileName = split[4];
                            break;
                        }
                    }
                }
            }

            return Path.Combine(calculationInput.DatabaseDir, wbvFileName);
        }

        public void CalculatePlant()
        {
            // The template is copied into TempDir and only the copy is edited, so the file in
            // App_Data is never changed. Each request uses its own copy path.
            var xmlTest = Path.Combine(calculationInput.TempDir, Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(calculationInput.XmlInputFile));
            try
            {
                const string netzElementXmlKey = "Netz";
                const string gridEnergyXmlKey = "E";

                var xmlInput = calculationInput.XmlInputFile;


                {
                    SimulationFrameworkManager simulation = new SimulationFrameworkManager();

                    File.Copy(xmlInput, xmlTest, true);
                    // The meteo data is written with LINQ to XML and saved, then the file is
                    // reloaded as an XmlDocument for LoadSystem.
                    XDocument xdoc = XDocument.Load(xmlTest);
                    ImportMeteoDataIntoPlant(xdoc);
                    xdoc.Save(xmlTest);

                    XmlDocument xmlDocTest = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched while it loads.
                    xmlDocTest.XmlResolver = null;

                    // This is set through the type, so the policy applies process-wide and not
                    // only to this request.
                    ExceptionHandling.CurrentPolicy = ExceptionPolicy.ContinueOnException;

                    xmlDocTest.Load(xmlTest);

                    simulation.LoadSystem(xmlDocTest);
                    simulation.StartSimulation();
                    var stringValue = "";
                    double[] value = null;
                    double gridEnergy = 0;

                    // Fills value with the series stored under element Netz and key E; if value
                    // stays null, the next line throws and the catch sets ErrorCode.
                    simulation.ReturnResult(netzElementXmlKey, gridEnergyXmlKey, ref value, ref stringValue);
                    value.ToList().ForEach(d => gridEnergy += d);
                    double templateScale = 1;
                    // A module area above zero takes precedence. Example: 20 modules' 16.51216 m² /
                    // 0.825608 = 20. When the area is zero, example: 1.0 / 0.1 = 10.
                    if (calculationInput.PvModuleArea > 0)
                    {
                        templateScale = calculationInput.PvModuleArea/calculationInput.PvModuleAreaDb;
                    }
                    else
                    {
                        templateScale = calculationInput.PvModuleEfficiency/calculationInput.PvModuleEfficiencyDb;
                    }
                    // The factor is never below 1. Example: no modules and a PvAreaOutput of 0.05
                    // give 0.05 / 0.1 = 0.5, which is raised to 1, so the unscaled template yield
                    // is returned.
                    if (templateScale < 1)
                        templateScale = 1;
                    // Example: a sum of 3.6e9 with factor 20 gives 3.6e9 × 20 / 3,600,000 =
                    // 20,000.
                    CalcultionOutput.AnualYield = Math.Round(templateScale*gridEnergy/3600000, 0);
                    // This is the same scaled yield times 0.886, so it always tracks AnualYield.
                    // Example: 20,000 × 0.886 = 17,720.
                    CalcultionOutput.Co2Savings = Math.Round(templateScale*gridEnergy*0.886/3600000, 0);
                }
            }
            catch (Exception)
            {
                ErrorCode = -1;
                throw;
            }
            finally
            {
                // Runs on success and on failure; File.Delete does not throw when the copy was
                // never made.
                File.Delete(xmlTest);
            }
        }


        private double CalculateAzimut(double latitude, double azimut)
        {
            if (latitude < 0d)
            {
                azimut = 180d + azimut;
                if (azimut >= 360.0)
                    azimut = azimut - 360;
            }
            else
            {
                if (azimut < 0.0)
                    azimut = 360 + azimut;
            }
            return DegreeToRad(azimut);
        }

        private double DegreeToRad(double degree)
        {
            return degree * Math.PI / 180;
        }

        /// <summary>
        /// Looks for the plant element only among the root's children, matching its local name so
        /// any namespace is ignored. The other elements are then found by attribute value under it.
        /// If the template lacks one of them, the null result makes the following write throw.
        /// </summary>
        private void ImportMeteoDataIntoPlant(XDocument xdoc)
        {
            var wbvFileName = Path.Combine(calculationInput.DatabaseDir, GetMeteoFileName());
            var wbvFileReader = new WbvFileReader();

            wbvFile = wbvFileReader.GetFileContent(wbvFileName);
            wbvContent = wbvFile.Content;

            var rootXelement = xdoc.Elements().Elements().FirstOrDefault(e => e.Name.LocalName.Equals("plant"));
            var subXelement = XelementFromString(rootXelement, "MeteoData");
            WriteTemperature(subXelement);
            WriteRadiation(subXelement);

            subXelement = XelementFromString(rootXelement, "SonnenStand");
            WriteAngel(subXelement);

            subXelement = XelementFromString(rootXelement, "OhneNachfuehrung0");
            WritePvModuleAngle(subXelement);
        }

        /// <summary>
        /// writes temperature into the element
        /// </summary>
        /// <param name="xe"></param>
        public void WriteTemperature(XElement xe)
        {
            var temperature = new List<string>();

            var timeSteps = wbvContent.TimeSteps;
            var lastStep = 0;
            foreach (TimeStep timeStep in timeSteps)
            {
                // Adds 273.15, the Celsius-to-Kelvin offset, and puts "; " after every value
                // except the last. Example: T values of 20 and -5 give "293.15; 268.15".
                var stepValue = (273.15 + timeStep.T).ToInvString();
                if (lastStep < timeSteps.Count() - 1)
                    stepValue = stepValue + "; ";

                temperature.Add(stepValue);
                lastStep++;
            }
            var element = XelementFromString(xe, "temperatur");
            element.Value = string.Concat(temperature);
        }

        /// <summary>
        /// writes global radiation into the element
        /// </summary>
        /// <param name="xe"></param>
        public void WriteRadiation(XElement xe)
        {
            var radiation = new List<string>();
            radiation.Clear();
            var timeSteps = wbvContent.TimeSteps;
            var lastStep = 0;
            foreach (TimeStep timeStep in timeSteps)
            {
                // G is written unchanged in the same separated form, one value per time step.
                var stepValue = (timeStep.G).ToInvString();
                if (lastStep < timeSteps.Count() - 1)
                    stepValue = stepValue + "; ";

                radiation.Add(stepValue);
                lastStep++;
            }
            var element = XelementFromString(xe, "einstrahlung");
            element.Value = string.Concat(radiation);
        }

        public void WriteAngel(XElement xe)
        {
            // breitenGrad
            var element = XelementFromString(xe, "breitenGrad");
            // Latitude and longitude from the weather file header are stored in radians. Example:
            // 50° becomes about 0.8727.
            element.Value = DegreeToRad(wbvFile.Header.Lat).ToInvString();

            // laengenGrad
            element = XelementFromString(xe, "laengenGrad");
            element.Value = DegreeToRad(wbvFile.Header.Lon).ToInvString();

            // zeitZone
            element = XelementFromString(xe, "zeitZone");
            element.Value = "-1";
        }

        public void WritePvModuleAngle(XElement xe)
        {
            // Both angles come in degrees and are written in radians. Example: an inclination of
            // 30 gives about 0.5236, and an azimuth of -90 gives about -1.5708.
            var element = XelementFromString(xe, "festerAufstellWinkel");
            element.Value = DegreeToRad(calculationInput.PvModulesInclination).ToInvString();

            element = XelementFromString(xe, "festerAzimut");
            element.Value = DegreeToRad(calculationInput.PvModulesAzimut).ToInvString();
        }


        /// <summary>
        /// Returns the first direct child that has an attribute of any name whose value exactly
        /// equals searchString, or null if none has one; deeper descendants are not searched.
        /// </summary>
        public XElement XelementFromString(XElement xe, string searchString)
        {
            return (from e in xe.Elements()
                    where e.Attributes().FirstOrDefault(a => a.Value.Equals(searchString)) != null
                select e).FirstOrDefault();
        }
    }
}
