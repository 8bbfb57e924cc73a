namespace QuareTix.TelriLor
{
    /// <summary>
    /// Services to work with a simulaion
    /// </summary>
    public interface ISimulationController
    {
        /// <summary>
        /// Starts a simulation after initialization.
        /// </summary>
        /// <returns>True, if simulation succeeded</returns>
        bool StartSimulation();
    }
}
