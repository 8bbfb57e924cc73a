/*
 * Describes one signal to record in a simulation run, and is also where the recorded samples are
 * stored afterwards. SimulationManagerLogging holds numeric samples, and
 * SimulationManagerInfoLogging holds text samples.
 */
using System;

namespace QuareTix.Deklarationen.Simulation
{
    public class SimulationManagerLogging
    {
        public string ComponentName;
        public double[] Values;
        public string LoggingName;
        public string SignalName;
        public int DecimalPlaces { get; private set; }
        public string UnitName;
        public Guid Id;

        /// <summary>
        /// Uses the given signal name unchanged. Values, UnitName and Id stay at their defaults
        /// until other code sets them.
        /// </summary>
        public SimulationManagerLogging(string name, string logging, string signalName, int decimalPlaces)
        {
            ComponentName = name;
            LoggingName = logging;
            SignalName = signalName;
            DecimalPlaces = decimalPlaces;
        }
        /// <summary>
        /// Builds the signal name from the component and logging names. For example, name "A" and
        /// logging "p" give "A.YearlyResultsController.Out[p".
        /// </summary>
        public SimulationManagerLogging(string name, string logging, int decimalPlaces)
        {
            ComponentName = name;
            LoggingName = logging;
            SignalName = name+".YearlyResultsController.Out["+logging;
            DecimalPlaces = decimalPlaces;
        }
    }
    public class SimulationManagerInfoLogging
    {
        public string ComponentName;
        public string[] Values;
        public string LoggingName;
        public string SignalName;
        public string UnitName;

        public SimulationManagerInfoLogging(string name, string logging, string signalName)
        {
            ComponentName = name;
            LoggingName = logging;
            SignalName = signalName;
        }
    }
}
