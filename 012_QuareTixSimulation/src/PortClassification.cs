namespace QuareTix.Simulation
{
    /// <summary>
    /// The role of a port in its component, as the components declare it.
    /// </summary>
    public enum PortClassification
    {
        Input,
        Output,
        Uses,
        Provides,
        Property,
    }
}
