using System.Collections.Generic;

namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A part of a component; Type is its class name in the namespace of the owning component. The
    /// lists may be null.
    /// </summary>
    public interface ISubComponent
    {
        string Name { get; }

        string Type { get; }

        List<IParameter> ParameterInterfaces { get; }

        List<IStateVariable> StateVariableInterfaces { get; }

        List<IPort> PortInterfaces { get; }
    }
}
