namespace QuareTix.Simulation
{
    /// <summary>
    /// Progress of a run: per mille done and the current day of the simulation.
    /// </summary>
    public delegate void StepDelegate(int percentage, string newDay);

    /// <summary>
    /// Order to pause or stop a run.
    /// </summary>
    public delegate void ChangeDelegate(bool value);

    /// <summary>
    /// Raised by SimulationController after each simulated step.
    /// </summary>
    internal delegate void SimStepDelegate();
}
