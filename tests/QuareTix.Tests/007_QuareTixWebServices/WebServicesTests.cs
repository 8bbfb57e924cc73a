/*
 * Checks the GeoNames postal-code client and the CleanPowerFinance rate client against the servers
 * set up by the shared WebServiceServers fixture. Each client call runs as a static callback
 * inside a program application domain and stores its result as a string array in that domain's
 * data slots, which the test then reads back and compares. The unreachable-service case builds a
 * domain of its own, so it must delete that domain's configuration file and unload the domain
 * itself. The last test needs no domain: it checks that the search criteria refuse a style value
 * that is not defined.
 */
using System;
using System.Linq;
using QuareTix.WebServices.CleanPowerFinance;
using QuareTix.WebServices.GeoNames;
using Xunit;

namespace QuareTix.Tests.WebServices
{
    /// <summary>
    /// Each job runs inside the application domain configured like the program (static
    /// callbacks; values pass through the domain's data slots).
    /// </summary>
    [Collection("007 web service stand-ins")]
    public class WebServicesTests
    {
        private readonly AppDomain _program;

        public WebServicesTests(WebServiceServers servers)
        {
            _program = servers.Program;
        }

        [Fact]
        public void PostalCodeSearchReturnsThePlacesOfThePostalCode()
        {
            _program.DoCallBack(SearchPostalCode);

            Assert.Equal(new[] { "Radeberg|Sachsen|51.1167", "Wachau|Sachsen|51.1667" }, (string[])_program.GetData("places"));
        }

        private static void SearchPostalCode()
        {
            // Asks for postal code 01454 in DE. Each place becomes one
            // PlaceName|AdminName1|Latitude string, for example "Radeberg|Sachsen|51.1167", so the
            // result can cross the domain boundary as plain strings.
            var result = new GeoNamesClient().SearchPostalCodes(new GeoPostalCodeSearchCriteria { PostalCode = "01454", Country = "DE" });
            AppDomain.CurrentDomain.SetData("places", result.Select(p => p.PlaceName + "|" + p.AdminName1 + "|" + p.Latitude).ToArray());
        }

        [Fact]
        public void ElectricRatesForAZipCodeComeFromTheService()
        {
            _program.DoCallBack(GetElectricRates);

            Assert.Equal(new[] { "San Francisco|PG&E|E-1|Yes", "San Francisco|PG&E|E-6|No", "San Francisco|PG&E|A-1|No" },
                (string[])_program.GetData("rates"));
        }

        private static void GetElectricRates()
        {
            using (var service = new CleanPowerFinance())
            {
                var rates = service.GetElectricRatesFor(94103);
                // Four fields joined with "|", so the first rate comes back as "San
                // Francisco|PG&E|E-1|Yes".
                AppDomain.CurrentDomain.SetData("rates", rates.Select(r => string.Join("|", r.cityName, r.utilityName, r.electricRateName, r.defaultRate)).ToArray());
            }
        }
    
        [Fact]
        public void UnreachableRateServiceGivesNoListAndTheErrorMessage()
        {
            // Both service addresses point at port 9 on the local machine. The test expects
            // nothing to answer there, so the client call has to fail.
            var program = WebServiceServers.CreateProgramDomain("http://127.0.0.1:9", "http://127.0.0.1:9/EstimatorWebService.asmx");
            try
            {
                program.DoCallBack(GetElectricRatesWithoutService);

                // A failed call leaves the rates slot null, not an empty list, and the cause is
                // only reported through LastErrorMessage.
                Assert.Null(program.GetData("rates"));
                Assert.False(string.IsNullOrEmpty((string)program.GetData("error")));
            }
            finally
            {
                // These steps run even when an assertion fails, so the domain's configuration file
                // is removed and the domain is unloaded in every case.
                System.IO.File.Delete(program.SetupInformation.ConfigurationFile);
                AppDomain.Unload(program);
            }
        }

        private static void GetElectricRatesWithoutService()
        {
            using (var service = new CleanPowerFinance())
            {
                AppDomain.CurrentDomain.SetData("rates", service.GetElectricRatesFor(94103));
                AppDomain.CurrentDomain.SetData("error", service.LastErrorMessage);
            }
        }

        [Fact]
        public void SearchCriteriaRejectAStyleThatIsNotDefined()
        {
            // 99 is not one of GeoStyle's values, so the Style setter has to throw while the
            // object initializer assigns it.
            Assert.Throws<ArgumentException>(() => new GeoPostalCodeSearchCriteria { Style = (GeoStyle)99 });
        }
    }
}
