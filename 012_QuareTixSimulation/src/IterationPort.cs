namespace QuareTix.Simulation
{
    /// <summary>
    /// An output port of an iterating component: SetIterationStartValue gives the value the
    /// iteration starts from, each written NewValue the next iterate.
    /// </summary>
    public class IterationPort : Port<double>, IIterationPort
    {
        public IterationPort(Component c, string n, SimulationInfo info, ContextType context, PortClassification classification)
            : base(c, n, info, context, classification)
        {
            c.IterationPorts.Add(this);
        }

        public IterationPort(SubComponent sc, string n, SimulationInfo info, ContextType context, PortClassification classification)
            : base(sc, n, info, context, classification)
        {
            sc.IterationPorts.Add(this);
        }

        public void SetIterationStartValue(double v)
        {
            if (TypedConnection != null)
            {
                TypedConnection.SetIterationValue(v);
            }
        }

        public void PrepareConnectionForIteration()
        {
            if (TypedConnection != null)
            {
                TypedConnection.MarkIterationValue();
            }
        }
    }
}
