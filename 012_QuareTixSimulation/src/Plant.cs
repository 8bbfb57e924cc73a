/*
 * Holds a plant's components and connections, and rejects a component whose name is already taken.
 * ConnectionInterfaces rebuilds, for each connection, the component and port names attached to it
 * by scanning every component's combined port list. Result methods read only state variables and
 * ports marked LogThis. They depend on the combined lists that Component.Initialise builds, so
 * they need components that have been initialised.
 */
using System;
using System.Collections.Generic;

using QuareTix.Common.Logger;
using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.Simulation
{
    public class Plant : IPlant
    {
        #region Private

        /// <summary>
        /// Passed into the exceptions thrown here so that failures are logged under Plant.
        /// </summary>
        private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<Plant>();

        private SimulationInfo _info;

        /// <summary>
        /// Kept in step with _components and used only for the duplicate-name check in
        /// AddComponent.
        /// </summary>
        private List<string> _componentNames;
        private List<Component> _components;
        private List<Connection> _connections;

        #endregion Private

        #region Constructor

        internal Plant( SimulationInfo info )
        {
            _info = info;

            _componentNames = new List<string>();
            _components = new List<Component>();
            _connections = new List<Connection>();
        }

        #endregion Constructor

        #region Properties for Components

        public SimulationInfo Info
        {
            get
            {
                return _info;
            }
        }

        public List<Component> Components
        {
            get
            {
                return _components;
            }
        }

        /// <summary>
        /// The name check runs before either list is changed, so a rejected component leaves the
        /// plant untouched.
        /// </summary>
        internal void AddComponent( Component c )
        {
            if( _componentNames.Contains( c.Name ) )
            {
                throw new SimulationFrameworkException( _logger, "Duplicate component name > " + c.Name );
            }

            _componentNames.Add( c.Name );
            _components.Add( c );

            _logger.Debug( "Added component to plant > " + c.Name + ":Component" );
        }

        public List<IComponent> ComponentInterfaces
        {
            get
            {
                List<IComponent> components = new List<IComponent>();

                foreach( Component component in _components )
                {
                    components.Add( component );
                }

                return components;
            }
        }

        #endregion

        #region Properties for Connections

        internal List<Connection> Connections
        {
            get
            {
                return _connections;
            }
        }

        /// <summary>
        /// Unlike components, connections are not checked for duplicates.
        /// </summary>
        internal void AddConnection( Connection c )
        {
            _connections.Add( c );

            _logger.Debug( "Added connection to plant > " + c.Name + ":Connection" );

        }

        /// <summary>
        /// Scans connections × components × ports on every read. It uses each component's combined
        /// Ports, so a subcomponent port is reported under the owning component's name.
        /// Components[i] and Ports[i] form a pair. InitialValue is left null, and a connection no
        /// port points at still appears with empty lists.
        /// </summary>
        public List<IConnection> ConnectionInterfaces
        {
            get
            {
                List<IConnection> answer = new List<IConnection>();

                Connection c;
                SimpleConnectionInfo info;
                Port p;
                Component s;

                for( int i = 0; i < _connections.Count; i++ )
                {
                    c = _connections[ i ];
                    info = new SimpleConnectionInfo();

                    for( int j = 0; j < _components.Count; j++ )
                    {
                        s = _components[ j ];

                        for( int k = 0; k < s.Ports.Count; k++ )
                        {
                            p = s.Ports[ k ];

                            // The object casts force a reference comparison, so only the very same
                            // Connection instance matches, even if an equality operator is defined
                            // for the type.
                            if( (object)p.Connection == (object)c )
                            {
                                info.Components.Add( s.Name );
                                info.Ports.Add( p.Name );
                            }
                        }
                    }

                    answer.Add( info );
                }

                return answer;
            }
        }
        #endregion

        #region Methods to return simulation results

        /// <summary>
        /// Returns the first component with that name and throws instead of returning null.
        /// </summary>
        internal Component GetComponent( string name )
        {
            for( int i = 0; i < _components.Count; i++ )
            {
                if( _components[ i ].Name == name )
                {
                    return _components[ i ];
                }
            }

            throw new SimulationFrameworkException( _logger, "> Failed to find component: " + name + "." );
        }

        /// <summary>
        /// Builds one array per logged field, ordered per component with state variables before
        /// ports.
        /// </summary>
        public List<object[]> ReturnResultsAsArrayList()
        {
            List<object[]> list = new List<object[]>();

            Component component;

            for( int i = 0; i < _components.Count; i++ )
            {
                component = _components[ i ];

                for( int j = 0; j < component.StateVariables.Count; j++ )
                {
                    StateVariable sv = component.StateVariables[ j ];

                    if( sv.LogThis == true )
                    {
                        list.Add( sv.ReturnDataAsArray() );
                    }
                }

                for( int j = 0; j < component.Ports.Count; j++ )
                {
                    Port port = component.Ports[ j ];

                    if( port.LogThis == true )
                    {
                        list.Add( port.ReturnDataAsArray() );
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// The state variable is tried before the port, so a name shared by both returns the state
        /// variable. A found field with an empty result array throws rather than returning empty,
        /// and unitName is set only on the paths that return.
        /// </summary>
        public object[] ReturnResultsAsArray( string componentName, string resultName, out string unitName )
        {
            object[] resultArray = new object[ 0 ];

            Component component = GetComponent( componentName );
            if( component == null )
            {
                throw new SimulationFrameworkException( _logger, "> Component does not exist: " + componentName + "." );
            }

            StateVariable stateVariable = component.TryToGetStateVariable( resultName );
            if( stateVariable != null )
            {
                unitName = stateVariable.Context.Unit;
                resultArray = stateVariable.ReturnDataAsArray();

                if( resultArray.Length != 0 )
                {
                    return resultArray;
                }

                throw new SimulationFrameworkException( _logger, "> Results have not been logged for: " + componentName + "." + resultName + "." );
            }

            Port port = component.TryToGetPort( resultName );
            if( port != null )
            {
                unitName = port.Context.Unit;
                resultArray = port.ReturnDataAsArray();

                if( resultArray.Length != 0 )
                {
                    return resultArray;
                }

                throw new SimulationFrameworkException( _logger, "> Results have not been logged for: " + componentName + "." + resultName + "." );
            }

            throw new SimulationFrameworkException( _logger, "> Can not find result: " + componentName + "." + resultName + "." );
        }

        #endregion

        #region Connection object used to return connection information

        /// <summary>
        /// Holds a name-only view of one connection for the interface.
        /// </summary>
        private class SimpleConnectionInfo : IConnection
        {
            private string _initialValue;
            private List<string> _components;
            private List<string> _ports;

            internal SimpleConnectionInfo()
            {
                _components = new List<string>();
                _ports = new List<string>();
            }

            public string InitialValue
            {
                get
                {
                    return _initialValue;
                }

                set
                {
                    _initialValue = value;
                }
            }

            public List<string> Components
            {
                get
                {
                    return _components;
                }

                set
                {
                    _components = value;
                }
            }

            public List<string> Ports
            {
                get
                {
                    return _ports;
                }

                set
                {
                    _ports = value;
                }
            }
        }

        #endregion
    }
}
