namespace QuareTix.Simulation
{
    /// <summary>
    /// A port whose logged value is the sum of the values of all steps since the last logging (e.g.
    /// the energies of the steps of a logging hour).
    /// </summary>
    public class SumPort : AveragePort
    {
        public SumPort(Component c, string n, SimulationInfo info, ContextType context, PortClassification classification)
            : base(c, n, info, context, classification)
        {
        }

        protected override double LogValue()
        {
            int steps = System.Math.Min(stepValues.Count, info.timesTillLastLogging.Count - 1);
            double sum = 0;
            for (int i = 0; i < steps; i++)
            {
                sum += stepValues[i];
            }
            stepValues.Clear();
            return steps > 0 ? sum : NewValue;
        }
    }
}
