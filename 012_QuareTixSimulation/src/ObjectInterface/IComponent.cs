using System.Collections.Generic;

namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// A component by name; Type is its class name and Library its assembly (= namespace), from
    /// which ComponentFactory creates it.
    /// </summary>
    public interface IComponent
    {
        string Name { get; }

        string Type { get; }

        string Library { get; }

        List<IParameter> ParameterInterfaces { get; }

        List<IStateVariable> StateVariableInterfaces { get; }

        List<IPort> PortInterfaces { get; }

        List<ISubComponent> PartInterfaces { get; }
    }
}
