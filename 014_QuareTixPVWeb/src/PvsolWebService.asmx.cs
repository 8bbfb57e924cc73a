/*
 * Exposes one SOAP operation that turns a site name, a module count or area output, and the module
 * angles into an annual yield and a CO2 savings figure. It builds a CalculationInput that points
 * at the template XML and the database files under App_Data, and hands it with a logger to
 * WebPvsolCalculationController. It then runs CalculatePlant and copies the two results into the
 * reply. Logging is configured in the constructor, before the method runs.
 */
using QuareTix.Common.Logger;
using QuareTix.Simulation;
using System;
using System.IO;
using System.Web;
using System.Web.Services;

namespace QuareTix.PV.Web
{
    [WebService(Namespace = "http://www.pvsol-service.example")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PvsolWebService : System.Web.Services.WebService
    {
        public PvsolWebService()
        {
            AlsavexLoggingConfiguration.Configure();
        }

        [WebMethod]
        public PvsolWsOutput CalculatePvSystem(PvsolWsInput pvsolWsInput)
        {
            var logger = AlsavexLoggingConfiguration.GetLogger<PvsolWebService>();
            // MapPath resolves App_Data relative to the requested page's folder. The template XML,
            // the meteo info file and the weather files are all read from there.
            var databaseDir = Server.MapPath("./App_Data");
            var xmlInputFile = Path.Combine(databaseDir, "InputRechenkernPVPlant.xml");
            Console.WriteLine("Webservervice: " + xmlInputFile);
            PvsolWsOutput pvsolWsOutput = new PvsolWsOutput();

            // The modules' area goes into PvModuleArea, which is divided by PvModuleAreaDb when
            // scaling. PvAreaOutput goes into PvModuleEfficiency, which is divided by
            // PvModuleEfficiencyDb.
            WebPvsolCalculationController calculationController = new WebPvsolCalculationController(
                new CalculationInput
                    {
                        MeteoLocationName = pvsolWsInput.Meteo,
                        PvModuleArea = pvsolWsInput.NumberOfPvModules * 0.825608,
                        PvModuleEfficiency = pvsolWsInput.PvAreaOutput,
                        PvModulesInclination = pvsolWsInput.PvModulesInclination,
                        PvModulesAzimut = pvsolWsInput.PvModulesAzimut,
                        TempDir = Path.GetTempPath(),
                        XmlInputFile = xmlInputFile,
                        MeteoInfoFile = "MeteoInfoFile.txt",
                        PvModuleAreaDb = 0.825608,
                        PvModuleEfficiencyDb = 0.1,
                        DatabaseDir = databaseDir,
                        MaxSystemEfficientcy = 15,
                        MinSystemEfficientcy = 0.1
                    },
                    logger);

            // The controller rethrows any exception from the calculation, so the lines below don't
            // run and the caller gets a fault instead of zero values.
            calculationController.CalculatePlant();
            pvsolWsOutput.AnualYield = calculationController.CalcultionOutput.AnualYield;
            pvsolWsOutput.Co2Savings = calculationController.CalcultionOutput.Co2Savings;

            return pvsolWsOutput;
        }
    }
}
