namespace QuareTix.Simulation
{
    /// <summary>
    /// How the engine treats its warnings (see ExceptionHandling): only Debug throws them.
    /// </summary>
    public enum ExceptionPolicy
    {
        Release,
        Debug,
        Ignore,
        ContinueOnException,
    }
}
