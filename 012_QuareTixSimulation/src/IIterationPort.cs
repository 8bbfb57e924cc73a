namespace QuareTix.Simulation
{
    /// <summary>
    /// An output port of an iterating component: before each round of an iteration its connection
    /// offers the current iterate to the components inside the iteration.
    /// </summary>
    public interface IIterationPort
    {
        void PrepareConnectionForIteration();
    }
}
