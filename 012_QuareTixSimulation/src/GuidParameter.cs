namespace QuareTix.Simulation
{
    /// <summary>
    /// A parameter holding a Guid (e.g. the id of a product in the database).
    /// </summary>
    public class GuidParameter : Parameter<System.Guid>
    {
        public GuidParameter(Component c, string n, ContextType context)
            : base(c, n, context)
        {
        }
    }
}
