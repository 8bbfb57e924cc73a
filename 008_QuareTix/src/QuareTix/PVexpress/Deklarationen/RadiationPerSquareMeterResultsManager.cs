/*
 * Sums the tilted gross irradiation signal into a single energy-per-area result, which Radiation
 * exposes. The result has one group with one logging on the EGeneigt component, and CalculateSum
 * fills radiationResult. Unlike PVExpressResultsManager, this constructor does not assign Results.
 */
using QuareTix.Common;
using QuareTix.Deklarationen.Simulation;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;

namespace QuareTix.PVexpress.Deklarationen
{
    public class RadiationPerSquareMeterResultsManager : SimulationFrameworkResultsManager
    {
        public SimulationResults.ResultsType Radiation { get { return radiationResult; } }

        private SimulationResults.ResultsType radiationResult;
        public RadiationPerSquareMeterResultsManager()
        {
            radiationResult = new SimulationResults.ResultsType(ALSAVEX_UnitGroups.EnergieProFläche);
            resultGroups = new System.Collections.Generic.List<SimulationManagerResult>();

            var result = new SimulationManagerResult();
            result.DirectResultsList.Add(radiationResult, CalculateSum);
            result.Loggings.Add(new SimulationManagerLogging((SimDict.EGeneigt[0]),
                    (SimDict.port_strahlungsEnergieBruttoOut), 0));
            resultGroups.Add(result);
        }
    }
}
