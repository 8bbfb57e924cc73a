namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A parameter by name; its value as text in invariant culture (arrays separated by ';').
    /// </summary>
    public interface IParameter
    {
        string Name { get; }

        string ValueString { get; }

        ContextType Context { get; }
    }
}
