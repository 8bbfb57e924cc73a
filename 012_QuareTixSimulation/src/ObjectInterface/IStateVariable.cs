namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A state variable by name; a null InitialValueString keeps the variable's own initial value.
    /// </summary>
    public interface IStateVariable
    {
        string Name { get; }

        string InitialValueString { get; }

        bool Logging { get; }

        ContextType Context { get; }
    }
}
