using System.Collections.Generic;

namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A connection: Components[i] owns the port Ports[i]. InitialValue (may be null) is the value
    /// readers see before the first step.
    /// </summary>
    public interface IConnection
    {
        string InitialValue { get; }

        List<string> Components { get; }

        List<string> Ports { get; }
    }
}
