using System.Collections.Generic;

namespace QuareTix.Simulation
{
    /// <summary>
    /// A port whose logged value is the time weighted mean of the values of all steps since the
    /// last logging (e.g. a mean irradiance over the logging hour).
    /// </summary>
    public class AveragePort : Port<double>
    {
        /// <summary>
        /// The value of each step since the last logging, at the step's index in
        /// SimulationInfo.timesTillLastLogging; a repeated step overwrites its own entry.
        /// </summary>
        protected List<double> stepValues = new List<double>();

        public AveragePort(Component c, string n, SimulationInfo info, ContextType context)
            : base(c, n, info, context)
        {
        }

        public AveragePort(Component c, string n, SimulationInfo info, PortClassification classification)
            : base(c, n, info, classification)
        {
        }

        public AveragePort(Component c, string n, SimulationInfo info, ContextType context, PortClassification classification)
            : base(c, n, info, context, classification)
        {
        }

        protected override void Written(double v)
        {
            int index = info.AggregationIndex;
            while (stepValues.Count <= index)
            {
                stepValues.Add(NewValue);
            }
            stepValues[index] = v;
        }

        protected override double LogValue()
        {
            List<double> times = info.timesTillLastLogging;
            double sum = 0;
            int steps = System.Math.Min(stepValues.Count, times.Count - 1);
            for (int i = 0; i < steps; i++)
            {
                sum += stepValues[i] * (times[i + 1] - times[i]);
            }
            double span = steps > 0 ? times[steps] - times[0] : 0;
            stepValues.Clear();
            return span > 0 ? sum / span : NewValue;
        }
    }
}
