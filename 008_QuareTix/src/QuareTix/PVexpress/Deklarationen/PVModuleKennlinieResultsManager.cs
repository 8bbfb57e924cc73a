/*
 * Reads two module voltages from a one-second simulation run. Each voltage has its own result
 * group with one logging on the PV generator, and GetValue copies the first logged sample into the
 * matching ResultsType. OpenCircuitVoltage and MppVoltage then give those values converted to the
 * current unit system. These readings are meaningful only after the framework has run the groups.
 */
using QuareTix.Deklarationen.Simulation;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;

namespace QuareTix.PVexpress.Deklarationen
{
    public class PVModuleKennlinieResultsManager : SimulationFrameworkResultsManager
    {
        public double OpenCircuitVoltage { get { return Uresult.ValueInCurrentUnitSystem(QuareTix.Common.ALSAVEX_Units.InitialisierungsWert); } }
        public double MppVoltage { get { return UMpp_result.ValueInCurrentUnitSystem(QuareTix.Common.ALSAVEX_Units.InitialisierungsWert); } }

        private SimulationResults.ResultsType Uresult;
        private SimulationResults.ResultsType UMpp_result;

      
        public PVModuleKennlinieResultsManager() :base()
        {
            Uresult = new SimulationResults.ResultsType(QuareTix.Common.ALSAVEX_UnitGroups.Spannung);
            UMpp_result = new SimulationResults.ResultsType(QuareTix.Common.ALSAVEX_UnitGroups.Spannung);

                resultGroups = new System.Collections.Generic.List<SimulationManagerResult>();

                SimulationManagerResult result =new SimulationManagerResult();
                result.DirectResultsList.Add(Uresult, GetValue);    
                // The three-argument constructor makes the signal name PVGenerator[0] +
                // ".YearlyResultsController.Out[" + this logging name.
                result.Loggings.Add(new SimulationManagerLogging((SimDict.PVGenerator[0]),
                    (SimDict.RefPVModul[0]+SimDict.port_part_OutU0),2));
                resultGroups.Add(result);

                result=new SimulationManagerResult();
                result.DirectResultsList.Add(UMpp_result, GetValue);    
                result.Loggings.Add(new SimulationManagerLogging((SimDict.PVGenerator[0]),
                    ("Mpp_generator_in.u"+SimDict.port_part_OutUmpp),2));
                resultGroups.Add(result);
        }

        /// <summary>
        /// Takes only the first sample of the first logging. This fits the single-step run, and it
        /// throws if no logging or no sample exists.
        /// </summary>
        public void GetValue(System.Collections.Generic.List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            resultRef.YearlyValueSI = values[0].Values[0];
        }
    }
}
