/*
 * Defines the abstract base for simulation components, which holds named parameters, state
 * variables, ports and subcomponents. Lookups search the component's own members first, then each
 * subcomponent's. Initialise builds combined lists of the component's own and its subcomponents'
 * state variables and ports. Logging, RememberState, ForgetState and Reset work on those combined
 * lists, so Initialise has to run before any of them, or the lists are still null and the call
 * throws NullReferenceException. RememberState saves every state variable together with the loop
 * counter and returns an index that ForgetState and Reset take back.
 */
using System;
using System.Collections.Generic;

using QuareTix.Common.Logger;
using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.Simulation
{
    public abstract class Component : IComponent
    {
        #region Private

        /// <summary>
        /// Shared with subclasses; Initialise reads its LogAllFields flag to force logging of every
        /// field.
        /// </summary>
        protected SimulationInfo info;       

        /// <summary>
        /// Set to 0 here and changed in this class only by Reset; RememberState copies its current
        /// value into _loops.
        /// </summary>
        protected int loop;

        #endregion

        #region Constructor

        /// <summary>
        /// Only the component's own lists are created here; the combined _stateVariables and _ports
        /// stay null until Initialise.
        /// </summary>
        protected Component( string name, SimulationInfo info )
        {
            _name = name;
            this.info = info;

            _parameters = new List<Parameter>();

            _stateVariablesOfComponent = new List<StateVariable>();

            _portsOfComponent = new List<Port>();

            _subComponents = new List<SubComponent>();

            iterationPorts = new List<IIterationPort>();

            loop = 0;

            _loops = new List<int>();
        }

        #endregion Constructor

        #region Basics

        public SimulationInfo Info
        {
            get
            {
                return info;
            }
        }

        #endregion

        #region Property for iteration

        protected List<IIterationPort> iterationPorts;
        protected internal List<IIterationPort> IterationPorts
        {
            get
            {
                return iterationPorts;
            }
        }
        #endregion

        #region Properties and Methods for Component

        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }
        }

        // Parameter

        private List<Parameter> _parameters;

        /// <summary>
        /// Returns the live list, so callers add parameters by mutating it rather than through a
        /// method.
        /// </summary>
        public List<Parameter> Parameters
        {
            get
            {
                return _parameters;
            }
        }

        /// <summary>
        /// Does a linear search using ordinal string equality and returns the first match. Only
        /// this component's own parameters are searched, never a subcomponent's, and a missing name
        /// throws instead of returning null.
        /// </summary>
        protected internal Parameter GetParameter( string name )
        {
            for( int i = 0; i < _parameters.Count; i++ )
            {
                if( _parameters[ i ].Name == name )
                {
                    return _parameters[ i ];
                }
            }

            throw new SimulationFrameworkException( "Unable to find parameter > " + name + " of " + Name + "." );
        }

        // StateVariable

        private List<StateVariable> _stateVariablesOfComponent;       // All stateVariables belonging to the component

        public List<StateVariable> StateVariablesOfComponent
        {
            get
            {
                return _stateVariablesOfComponent;
            }
        }

        private List<StateVariable> _stateVariables;                  // State Variables + those of subcomponents, this one is needed in the Plant when logging and in the framework when storing, predicting and restoring

        internal List<StateVariable> StateVariables
        {
            get
            {
                return _stateVariables;
            }
        }

        /// <summary>
        /// Does the same search as TryToGetStateVariable but throws on a miss, for callers that
        /// treat a missing name as an error.
        /// </summary>
        protected internal StateVariable GetStateVariable( string name )
        {
            StateVariable sv = TryToGetStateVariable( name );

            if( sv == null )
            {
                throw new SimulationFrameworkException( "Unable to find state variable > " + name + " of " + Name + "." );
            }

            return sv;
        }

        /// <summary>
        /// Searches the component's own list first, then each subcomponent in list order, and the
        /// first name match wins, so an own state variable hides a subcomponent one with the same
        /// name. It reads the source lists directly rather than _stateVariables, so it also works
        /// before Initialise. Returns null when nothing matches.
        /// </summary>
        protected internal StateVariable TryToGetStateVariable( string name )
        {
            for( int i = 0; i < _stateVariablesOfComponent.Count; i++ )
            {
                if( _stateVariablesOfComponent[ i ].Name == name )
                {
                    return _stateVariablesOfComponent[ i ];
                }
            }

            for( int j = 0; j < _subComponents.Count; j++ )
            {
                SubComponent sc = _subComponents[ j ];

                for( int i = 0; i < sc.StateVariables.Count; i++ )
                {
                    if( sc.StateVariables[ i ].Name == name )
                    {
                        return sc.StateVariables[ i ];
                    }
                }
            }

            return null;
        }

        // Port

        private List<Port> _portsOfComponent;           // All ports belonging to the component

        public List<Port> PortsOfComponent
        {
            get
            {
                return _portsOfComponent;
            }
        }

        private List<Port> _ports;                      // Ports + those of subcomponents, this one is needed in the Plant when logging

        internal List<Port> Ports
        {
            get
            {
                return _ports;
            }
        }

        /// <summary>
        /// Wraps TryToGetPort and throws when the name is not found.
        /// </summary>
        protected internal Port GetPort( string name )
        {
            Port port = TryToGetPort( name );

            if( port == null )
            {
                throw new SimulationFrameworkException( "Unable to find port > " + name + " of " + Name + "." );
            }

            return port;
        }

        /// <summary>
        /// Uses the same order as TryToGetStateVariable: own ports first, then subcomponents in
        /// order, first match wins, null if none.
        /// </summary>
        protected internal Port TryToGetPort( string name )
        {
            for( int i = 0; i < _portsOfComponent.Count; i++ )
            {
                if( _portsOfComponent[ i ].Name == name )
                {
                    return _portsOfComponent[ i ];
                }
            }

            for( int j = 0; j < _subComponents.Count; j++ )
            {
                SubComponent sc = _subComponents[ j ];

                for( int i = 0; i < sc.Ports.Count; i++ )
                {
                    if( sc.Ports[ i ].Name == name )
                    {
                        return sc.Ports[ i ];
                    }
                }
            }

            return null;
        }

        // SubComponent

        private List<SubComponent> _subComponents;      // Sub-components

        public List<SubComponent> SubComponents
        {
            get
            {
                return _subComponents;
            }
        }

        // Functionality to actually do things

        protected internal abstract SimulationStatus SimulateTimeStep( ref double? requestedStepSize, ref double? requestedNextStepSize );

        /// <summary>
        /// Iterates the combined lists, so subcomponent fields are logged too, but only those whose
        /// LogThis is set.
        /// </summary>
        protected internal void Logging()
        {
            for( int i = 0; i < _stateVariables.Count; i++ )
            {
                if( _stateVariables[ i ].LogThis )
                {
                    _stateVariables[ i ].Log();
                }
            }

            for( int i = 0; i < _ports.Count; i++ )
            {
                if( _ports[ i ].LogThis )
                {
                    _ports[ i ].Log();
                }
            }
        }

        /// <summary>
        /// Each call creates fresh combined lists, so a repeated call does not duplicate entries;
        /// order is own members then subcomponents in list order. For example, 2 own state
        /// variables plus a subcomponent with 3 gives 5 entries. LogAllFields can only switch
        /// LogThis on, so fields flagged individually stay flagged when it is false.
        /// </summary>
        protected internal virtual void Initialise()
        {
            _stateVariables = new List<StateVariable>();
            _stateVariables.AddRange( _stateVariablesOfComponent );
            for( int i = 0; i < _subComponents.Count; i++ )
            {
                SubComponent sc = _subComponents[ i ];

                _stateVariables.AddRange( sc.StateVariables );
            }
            for( int i = 0; i < _stateVariables.Count; i++ )
            {
                if( info.LogAllFields )
                {
                    _stateVariables[ i ].LogThis = true;
                }
                _stateVariables[ i ].Initialise();
            }

            _ports = new List<Port>();
            _ports.AddRange( _portsOfComponent );
            for( int i = 0; i < _subComponents.Count; i++ )
            {
                SubComponent sc = _subComponents[ i ];

                _ports.AddRange( sc.Ports );
            }
            for( int i = 0; i < _ports.Count; i++ )
            {
                if( info.LogAllFields )
                {
                    _ports[ i ].LogThis = true;
                }
                _ports[ i ].Initialise();
            }
        }

        /// <summary>
        /// One saved loop value per RememberState call. The same index is passed to every state
        /// variable, so entries here line up with their remembered values only while all are added
        /// and removed through these methods.
        /// </summary>
        private List<int> _loops;

        /// <summary>
        /// Returns the position of the new snapshot: the first call gives 0 and the next gives 1;
        /// after ForgetState() the count restarts at 0.
        /// </summary>
        internal int RememberState()
        {
            for( int i = 0; i < _stateVariables.Count; i++ )
            {
                _stateVariables[ i ].RememberValue();
            }

            _loops.Add( loop );

            return _loops.Count - 1;
        }

        /// <summary>
        /// Drops every snapshot, so indexes handed out earlier are no longer valid.
        /// </summary>
        internal void ForgetState()
        {
            for( int i = 0; i < _stateVariables.Count; i++ )
            {
                _stateVariables[ i ].ForgetValue();
            }

            _loops.Clear();
        }

        /// <summary>
        /// RemoveAt shifts later snapshots down by one: removing index 0 of three makes former
        /// index 1 become 0. An out-of-range index throws from RemoveAt, but only after the state
        /// variables have been processed.
        /// </summary>
        internal void ForgetState( int index )
        {
            for( int i = 0; i < _stateVariables.Count; i++ )
            {
                _stateVariables[ i ].ForgetValue( index );
            }

            _loops.RemoveAt( index );
        }

        /// <summary>
        /// Restores the state variables and the loop counter but keeps the snapshot, so the same
        /// index can be reset again later.
        /// </summary>
        internal void Reset( int index )
        {
            for( int i = 0; i < _stateVariables.Count; i++ )
            {
                _stateVariables[ i ].Reset( index );
            }

            loop = _loops[ index ];
        }

        #endregion

        #region Object Interface

        /// <summary>
        /// Taken from the runtime type, so it reports the concrete subclass's namespace, not this
        /// base class's.
        /// </summary>
        public string Library 
        {
            get
            {
                return this.GetType().Namespace;
            }
        }

        public string Type 
        {
            get
            {
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// Builds a new list on every read; adding to it does not register a parameter on the
        /// component.
        /// </summary>
        public List<IParameter> ParameterInterfaces
        {
            get 
            { 
                List<IParameter> parameters = new List<IParameter>();

                for( int i = 0; i < _parameters.Count; i++ )
                {
                    parameters.Add( _parameters[ i ] );
                }

                return parameters;
            }
        }

        /// <summary>
        /// Covers only the component's own ports, unlike the internal Ports list, which also
        /// includes subcomponent ports.
        /// </summary>
        public List<IPort> PortInterfaces
        {
            get 
            { 
                List<IPort> ports = new List<IPort>();

                for( int i = 0; i < _portsOfComponent.Count; i++ )
                {
                    ports.Add( _portsOfComponent[ i ] );
                }

                return ports;
            }
        }

        /// <summary>
        /// Covers only own state variables; subcomponent ones are reached through PartInterfaces.
        /// </summary>
        public List<IStateVariable> StateVariableInterfaces
        {
            get 
            { 
                List<IStateVariable> stateVariables = new List<IStateVariable>();

                for( int i = 0; i < _stateVariablesOfComponent.Count; i++ )
                {
                    stateVariables.Add( _stateVariablesOfComponent[ i ] );
                }

                return stateVariables;
            }
        }

        public List<ISubComponent> PartInterfaces
        {
            get 
            { 
                List<ISubComponent> parts = new List<ISubComponent>();

                for( int i = 0; i < _subComponents.Count; i++ )
                {
                    parts.Add( _subComponents[ i ] );
                }

                return parts;
            }
        }

        #endregion
    }
}
