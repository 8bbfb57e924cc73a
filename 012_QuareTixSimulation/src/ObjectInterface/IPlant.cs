using System.Collections.Generic;

namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A plant as handed to the simulation: its components and the connections between their ports.
    /// </summary>
    public interface IPlant
    {
        List<IComponent> ComponentInterfaces { get; }

        List<IConnection> ConnectionInterfaces { get; }
    }
}
