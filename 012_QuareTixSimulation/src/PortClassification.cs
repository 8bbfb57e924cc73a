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

        // The components' own words for the values above.
        INPUT = Input,
        OUTPUT = Output,
        OutputPort = Output,
    }
}
