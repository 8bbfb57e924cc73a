/*
 * Pairs a set of result calculations with the loggings they read. Each delegate in
 * DirectResultsList computes its ResultsType key from this group's Loggings.
 */
using System.Collections.Generic;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.Deklarationen.Simulation
{
    public class SimulationManagerResult
    {
        public Dictionary<SimulationResults.ResultsType, ResultsDelegate> DirectResultsList
        {
            set { directResultsList = value; }
            get { return directResultsList; }
        }
        private Dictionary<SimulationResults.ResultsType, ResultsDelegate> directResultsList;
        public List<SimulationManagerLogging> Loggings { set; get; }
        public List<SimulationManagerInfoLogging> InfoLoggings { set; get; }

        /// <summary>
        /// All three collections start empty rather than null, so callers can Add at once.
        /// Dictionary.Add throws if the same ResultsType instance is added twice.
        /// </summary>
        public SimulationManagerResult()
        {
            directResultsList = new Dictionary<SimulationResults.ResultsType, ResultsDelegate>();
            Loggings = new List<SimulationManagerLogging>();
            InfoLoggings = new List<SimulationManagerInfoLogging>();
        }
    }
}
