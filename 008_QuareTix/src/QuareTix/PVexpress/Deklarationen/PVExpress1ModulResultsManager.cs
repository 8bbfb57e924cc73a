using System.Collections.Generic;
using QuareTix.Deklarationen.Simulation;
using QuareTix.PVSOL;
using QuareTix.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    public class PVExpress1ModulResultsManager: SimulationFrameworkResultsManager
    {
        SimulationResults.ResultsType E_pv;

        /// <summary>
        ///     Gets the values logged over the year.
        /// </summary>
        /// <value>
        ///     The values logged over the year.
        /// </value>
        public double[] EinStrahlungUebersJahr
        {
            get
            {
                // Reads the first logging of the first group, which the constructor sets up as the
                // only ones, so resultGroups must keep that group at index 0 and its logging at
                // index 0.
                return resultGroups[0].Loggings[0].Values;
            }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PVExpress1ModulResultsManager"/> class.
        /// </summary>
        public PVExpress1ModulResultsManager()
        {
            E_pv = new SimulationResults.ResultsType();

            this.resultGroups = new List<SimulationManagerResult>();
            SimulationManagerResult resultGroup = new SimulationManagerResult();
            // E_pv is registered with a null value.
            resultGroup.DirectResultsList.Add(E_pv, null);
            // Logs port_E of the first PV generator, the only logging this manager reads back.
            resultGroup.Loggings.Add(new SimulationManagerLogging(SimDict.PVGenerator[0], SimDict.port_E, 0));
            resultGroups.Add(resultGroup);
        }
    }
}
