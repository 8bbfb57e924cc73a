/*
 * Plain data holders that describe a simulation: timing settings, a plant of components and
 * connections, and each component's parameters, state variables, ports and sub-parts. Plant and
 * Component offer Add helpers that build the child object, append it to the owning list and, in
 * most overloads, return it so the caller can keep configuring it. A connection pairs component
 * names with port names by position: the i-th entry of Components goes with the i-th entry of
 * Ports. The Add helpers write into lists created by the constructors, so a list replaced with
 * null through its setter makes them throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO.IsolatedStorage;
using QuareTix.Contracts;

namespace QuareTix.PVexpress.Deklarationen
{
    public class SimulationInfos : QuareTix.Simulation.ObjectInterface.ISimulationInfos
    {
        /// <summary>
        /// Both shorter constructors start this as an empty dictionary; the five-argument
        /// constructor stores whatever reference it is given, null included.
        /// </summary>
        private Dictionary<string, string> mOptions;
        private double mLogInterval;
        /// <summary>
        /// Nullable, so the parameterless constructor leaves it null; both constructors that take a
        /// time step always give it a value.
        /// </summary>
        private double? mMinimalTimeStep;
        private double mStartTime;
        private double mStopTime;

        /// <inheritdoc/>
        public Dictionary<string, string> Options { get => mOptions; set => mOptions = value; }

        /// <inheritdoc/>
        public double logInterval { get => mLogInterval; set => mLogInterval = value; }

        /// <inheritdoc/>
        public double? minimalTimeStep { get => mMinimalTimeStep; set => mMinimalTimeStep = value; }

        /// <inheritdoc/>
        public double startTime { get => mStartTime; set => mStartTime = value; }

        /// <inheritdoc/>
        public double stopTime { get => mStopTime; set => mStopTime = value; }

        /// <summary>
        /// Creates a new, empty, SimulationInfos instance.
        /// </summary>
        public SimulationInfos()
        {
            // Only Options is set here; logInterval, startTime and stopTime stay 0 and
            // minimalTimeStep stays null.
            Options = new Dictionary<string, string>();
        }

        /// <summary>
        /// Creates a new SimulationInfos instance.
        /// </summary>
        /// <param name="logInterval">Log interval in seconds.</param>
        /// <param name="minimalTimeStep">Minimal time step in seconds.</param>
        /// <param name="startTime">Simulation start time in seconds (typically 0 s).</param>
        /// <param name="stopTime">Simulation stop time in seconds.</param>
        public SimulationInfos(double logInterval, double minimalTimeStep, double startTime, double stopTime)
        {
            Options = new Dictionary<string, string>();
            this.logInterval = logInterval;
            // The double argument converts implicitly to double?, so after this constructor
            // minimalTimeStep always has a value.
            this.minimalTimeStep = minimalTimeStep;
            this.startTime = startTime;
            this.stopTime = stopTime;
        }
        /// <summary>
        /// Creates a new SimulationInfos instance.
        /// </summary>
        /// <param name="Options">Simulation options.</param>
        /// <param name="logInterval">Log interval in seconds.</param>
        /// <param name="minimalTimeStep">Minimal time step in seconds.</param>
        /// <param name="startTime">Simulation start time in seconds (typically 0 s).</param>
        /// <param name="stopTime">Simulation stop time in seconds.</param>
        public SimulationInfos(Dictionary<string, string> Options, double logInterval, double minimalTimeStep, double startTime, double stopTime)
        {
            // The dictionary is stored by reference, not copied, so later changes the caller makes
            // to it are visible through Options.
            this.Options = Options;
            this.logInterval = logInterval;
            this.minimalTimeStep = minimalTimeStep;
            this.startTime = startTime;
            this.stopTime = stopTime;
        }
    }



    public class Plant : QuareTix.Simulation.ObjectInterface.IPlant
    {
        /// <summary>
        /// Each entry is one connection; components refer to each other by name strings, not by
        /// object reference.
        /// </summary>
        private List<QuareTix.Simulation.ObjectInterface.IComponent> mComponentInterfaces;
        private List<QuareTix.Simulation.ObjectInterface.IConnection> mConnectionInterfaces;

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IComponent> ComponentInterfaces { get => mComponentInterfaces; set => mComponentInterfaces = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IConnection> ConnectionInterfaces { get => mConnectionInterfaces; set => mConnectionInterfaces = value; }

        /// <summary>
        /// Creates a new, empty, Plant instance.
        /// </summary>
        public Plant()
        {
            // Both lists start empty so the AddConnection overloads can append without a null
            // check.
            ComponentInterfaces = new List<QuareTix.Simulation.ObjectInterface.IComponent>();
            ConnectionInterfaces = new List<Simulation.ObjectInterface.IConnection>();
        }

        /// <summary>
        /// Builds a one-ended connection with a single component/port pair, registers it on the
        /// plant and returns it.
        /// </summary>
        public Connection AddConnection(string C1, string P1)
        {
            Connection Connect = new Connection();
            Connect.Components.Add(C1);
            Connect.Ports.Add(P1);
            ConnectionInterfaces.Add(Connect);
            return Connect;
        }

        /// <summary>
        /// Both component names come first and both port names after, and C1 pairs with P1 and C2
        /// with P2. For example AddConnection("A", "B", "out", "in") gives Components [A, B] and
        /// Ports [out, in], meaning A.out connects to B.in.
        /// </summary>
        public Connection AddConnection(string C1, string C2, string P1, string P2)
        {
            Connection Connect = new Connection();
            Connect.Components.Add(C1);
            Connect.Components.Add(C2);
            Connect.Ports.Add(P1);
            Connect.Ports.Add(P2);
            ConnectionInterfaces.Add(Connect);
            return Connect;
        }

        /// <summary>
        /// Delegates to the four-argument overload, so the connection is already in
        /// ConnectionInterfaces when InitialValue is set. Because the same object is returned and
        /// stored, the stored entry carries the value.
        /// </summary>
        public Connection AddConnection(string C1, string C2, string P1, string P2, string initialValue)
        {
            Connection Connect = AddConnection(C1, C2, P1, P2);
            Connect.InitialValue = initialValue;
            return Connect;
        }

        /// <summary>
        /// Each array holds a component name at index 0 and a port name at index 1; further
        /// elements are ignored, and an array shorter than two throws IndexOutOfRangeException. An
        /// empty list still adds a connection, with no partners. Unlike the other overloads this
        /// one returns nothing.
        /// </summary>
        public void AddConnection(List<string[]> connectionPartners)
        {
            Connection Connect = new Connection();
            foreach (string[] partner in connectionPartners)
            {
                Connect.Components.Add(partner[0]);
                Connect.Ports.Add(partner[1]);
            }
            ConnectionInterfaces.Add(Connect);
        }
    }

    public class Component : QuareTix.Simulation.ObjectInterface.IComponent
    {
        private string mName;
        private string mType;
        private string mLibrary;
        /// <summary>
        /// Each of the four child lists is created by both constructors, so the Add helpers below
        /// can append straight away.
        /// </summary>
        private List<QuareTix.Simulation.ObjectInterface.IParameter> mParameterInterfaces;
        private List<QuareTix.Simulation.ObjectInterface.IStateVariable> mStateVariableInterfaces;
        private List<QuareTix.Simulation.ObjectInterface.IPort> mPortInterfaces;
        private List<QuareTix.Simulation.ObjectInterface.ISubComponent> mPartInterfaces;

        /// <inheritdoc/>
        public string Name { get => mName; set => mName = value; }

        /// <inheritdoc/>
        public string Type { get => mType; set => mType = value; }

        /// <inheritdoc/>
        public string Library { get => mLibrary; set => mLibrary = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IParameter> ParameterInterfaces { get => mParameterInterfaces; set => mParameterInterfaces = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IStateVariable> StateVariableInterfaces { get => mStateVariableInterfaces; set => mStateVariableInterfaces = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IPort> PortInterfaces { get => mPortInterfaces; set => mPortInterfaces = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.ISubComponent> PartInterfaces { get => mPartInterfaces; set => mPartInterfaces = value; }

        /// <summary>
        /// Creates a new component instance.
        /// </summary>
        public Component()
        {
            // Name, Type and Library stay null with this constructor.
            ParameterInterfaces = new List<QuareTix.Simulation.ObjectInterface.IParameter>();
            StateVariableInterfaces = new List<QuareTix.Simulation.ObjectInterface.IStateVariable>();
            PortInterfaces = new List<QuareTix.Simulation.ObjectInterface.IPort>();
            PartInterfaces = new List<QuareTix.Simulation.ObjectInterface.ISubComponent>();
        }
        /// <summary>
        /// Creates a new component instance.
        /// </summary>
        public Component(string name, string type, string library)
        {
            Name = name;
            Type = type;
            Library = library;
            ParameterInterfaces = new List<QuareTix.Simulation.ObjectInterface.IParameter>();
            StateVariableInterfaces = new List<QuareTix.Simulation.ObjectInterface.IStateVariable>();
            PortInterfaces = new List<QuareTix.Simulation.ObjectInterface.IPort>();
            PartInterfaces = new List<QuareTix.Simulation.ObjectInterface.ISubComponent>();
        }

        /// <summary>
        /// No check for an existing name: adding the same parameter name twice stores two entries.
        /// </summary>
        public void AddParameter(string paramName, string paramValue)
        {
            Parameter par = new Parameter(paramName, paramValue);
            ParameterInterfaces.Add(par);
        }

        /// <summary>
        /// The part is returned so the caller can call AddParameter on it after it has been
        /// registered.
        /// </summary>
        public Part AddPart(string partName, string partType)
        {
            Part p = new Part(partName, partType);
            PartInterfaces.Add(p);
            return p;
        }

        /// <summary>
        /// The new state variable keeps the enum default for Context and false for Logging.
        /// </summary>
        public void AddStateVariable(string name, string initialValue)
        {
            StateVariableInterfaces.Add(new StateVariable(name, initialValue));
        }
    }

    public class Part : QuareTix.Simulation.ObjectInterface.ISubComponent
    {
        private string mName;
        private string mType;
        /// <summary>
        /// Only this list is created by the constructors below; PortInterfaces and
        /// StateVariableInterfaces stay null until a caller assigns them.
        /// </summary>
        private List<QuareTix.Simulation.ObjectInterface.IParameter> mParameterInterfaces;
        private List<QuareTix.Simulation.ObjectInterface.IPort> mPortInterfaces;
        private List<QuareTix.Simulation.ObjectInterface.IStateVariable> mStateVariableInterfaces;
        /// <inheritdoc/>
        public string Name { get => mName; set => mName = value; }

        /// <inheritdoc/>
        public string Type { get => mType; set => mType = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IParameter> ParameterInterfaces { get => mParameterInterfaces; set => mParameterInterfaces = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IPort> PortInterfaces { get => mPortInterfaces; set => mPortInterfaces = value; }

        /// <inheritdoc/>
        public List<QuareTix.Simulation.ObjectInterface.IStateVariable> StateVariableInterfaces { get => mStateVariableInterfaces; set => mStateVariableInterfaces = value; }

        /// <summary>
        /// Creates a new part instance.
        /// </summary>
        public Part()
        {
            // Name and Type stay null here.
            ParameterInterfaces = new List<QuareTix.Simulation.ObjectInterface.IParameter>();
        }
        /// <summary>
        /// Creates a new part instance.
        /// </summary>
        public Part(string Name, string Type)
        {
            this.Name = Name;
            this.Type = Type;
            ParameterInterfaces = new List<QuareTix.Simulation.ObjectInterface.IParameter>();
        }
        /// <summary>
        /// Appends without checking for duplicates, like Component.AddParameter.
        /// </summary>
        public void AddParameter(string ParamName, string ParamValue)
        {
            Parameter par = new Parameter(ParamName, ParamValue);
            ParameterInterfaces.Add(par);
        }
    }

    public class Parameter : QuareTix.Simulation.ObjectInterface.IParameter
    {
        private string mValue;
        private string mName;
        /// <summary>
        /// Not set by either constructor, so it holds the enum's default value until assigned.
        /// </summary>
        private Simulation.ContextType context_;

        /// <inheritdoc/>
        public string Value { get => mValue; set => mValue = value; }

        /// <inheritdoc/>
        public string Name { get => mName; set => mName = value; }

        /// <summary>
        /// Creates a new parameter instance.
        /// </summary>
        public Parameter() { Name = ""; Value = ""; }

        /// <summary>
        /// Creates a new parameter instance.
        /// </summary>
        public Parameter(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }

        /// <summary>
        /// Value is already a string, and string.ToString with a format provider returns the same
        /// string. ValueString therefore equals Value and throws NullReferenceException when Value
        /// is null.
        /// </summary>
        public string ValueString { get => Value.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <inheritdoc/>
        public Simulation.ContextType Context { get => context_; set => context_ = value; }
    }

    /// <summary>
    /// There is no parameterless constructor, so every instance is created with a name and an
    /// initial value string.
    /// </summary>
    public class StateVariable : QuareTix.Simulation.ObjectInterface.IStateVariable
    {
        private string name_;
        private string initialValue_;
        private bool logging_;
        private Simulation.ContextType context_;

        /// <summary>
        /// Stores the initial value unparsed as text; Logging starts false and Context at its enum
        /// default.
        /// </summary>
        public StateVariable(string Name, string InitialValue)
        {
            this.Name = Name;
            this.InitialValueString = InitialValue;
        }

        public string Name { get => name_; set => name_ = value; }
        public string InitialValueString { get => initialValue_; set => initialValue_ = value; }
        public bool Logging { get => logging_; set => logging_ = value; }
        public Simulation.ContextType Context { get => context_; set => context_ = value; }
    }
}
