using System.Xml;
using QuareTix.Simulation;
using Xunit;

namespace QuareTix.Tests.SimulationElectricalSystems
{
    public class KabelTests
    {
        /// <summary>
        /// A cable between a source of 0 V and a consumer drawing 0 A (a PV string at night):
        /// 0 V + 0 A · 0.5 Ω = 0 V at its end, and the iteration ends instead of running into the
        /// iteration limit.
        /// </summary>
        [Fact]
        public void CableWithoutVoltageEndsItsIteration()
        {
            string xml =
                "<SimulationFramework><SimulationInfo startTime='0' stopTime='7200' logInterval='3600'/><Plant>" +
                "<Component name='U' type='Konstante' library='QuareTix.SimulationGeneral'><Parameter name='Wert'>0</Parameter></Component>" +
                "<Component name='I' type='Konstante' library='QuareTix.SimulationGeneral'><Parameter name='Wert'>0</Parameter></Component>" +
                "<Component name='Kabel' type='Kabel' library='QuareTix.SimulationElectricalSystems'>" +
                "<Parameter name='Rs'>0.5</Parameter><Parameter name='Ub_start'>0</Parameter><Port name='OutUb' logging='true'/></Component>" +
                "<Connection><Port component='U' name='WertOut'/><Port component='Kabel' name='InUa'/></Connection>" +
                "<Connection><Port component='I' name='WertOut'/><Port component='Kabel' name='InIb'/></Connection>" +
                "</Plant></SimulationFramework>";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            SimulationFrameworkManager manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);

            manager.StartSimulation();

            double[] values = null;
            string unit = null;
            manager.ReturnResult("Kabel", "OutUb", ref values, ref unit);
            Assert.Equal(new[] { 0.0, 0.0 }, values);
        }
    }
}
