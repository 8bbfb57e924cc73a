namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A port by name and whether its values are logged.
    /// </summary>
    public interface IPort
    {
        string Name { get; }

        bool Logging { get; }

        ContextType Context { get; }

        PortClassification Classification { get; }
    }
}
