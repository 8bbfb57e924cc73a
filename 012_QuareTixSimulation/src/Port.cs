/*
 * Abstract base for a port on a component or sub-component. Each constructor stores the name and
 * the shared SimulationInfo, records the owner's name for FullName and registers the port in the
 * owner's port list. Derived classes supply the Connection, the new-value flag and the logging and
 * data methods. The virtual SetConnection and MakeConnection here only check whether a connection
 * is already attached and raise a SimulationFrameworkWarning if one is; ExceptionHandling decides
 * whether that warning is thrown.
 */
using System;
using QuareTix.Common.Logger;
using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.Simulation
{
    /// <summary>
    /// Represents a port in flow direction.
    /// </summary>
    public abstract class Port : IPort
    {
        #region Properties

        /// <summary>
        /// Returns the port name.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Returns the port full name consisting of component name and port name.
        /// </summary>
        public string FullName
        {
            // For a component port, the prefix is the component name, so Pump with port Out gives
            // "Pump.Port.Out". For a sub-component port it is parent plus sub-component name,
            // giving "Pump.Motor.Port.Out".
            get { return compoundName + ".Port." + name; }
        }


        public bool LogThis
        {
            get { return doLogThis; }
            set { doLogThis = value; }
        }

        public bool Logging
        {
            // Read-only mirror of LogThis for the IPort interface.
            get { return LogThis; }
        }

        #endregion



        #region Member variables
        /// <summary>
        /// Port name
        /// </summary>
        private string name;

        /// <summary>
        /// Port full name consisting of component name and port name.
        /// </summary>
        private string compoundName;

        /// <summary>
        /// Specifies if this port should be logged.
        /// </summary>
        bool doLogThis;

        /// <summary>
        /// The simInfo Object representing all commen attributes of the simulation.
        /// </summary>
        protected SimulationInfo info;

        /// <summary>
        /// Gets the connection context.
        /// </summary>
        protected ContextType contextType;

        /// <summary>
        /// Set only by the constructors that take a classification; otherwise it keeps the enum's
        /// default value.
        /// </summary>
        protected PortClassification classification;

        #endregion


        #region Constructors
        /// <summary>
        /// Private, so every port is created through a constructor that also ties it to an owner.
        /// </summary>
        private Port(string n, SimulationInfo info)
        {
            this.name = n;
            this.info = info;
        }


        protected Port(Component c, string n, SimulationInfo info)
            : this(n, info)
        {
            compoundName = c.Name;
            // Registration happens in the base constructor, before any derived constructor body
            // runs.
            c.PortsOfComponent.Add(this);
        }


        protected Port(Component c, string n, SimulationInfo info, PortClassification classification)
            : this(c, n, info)
        {
            this.classification = classification;
        }


        protected Port(SubComponent sc, string n, SimulationInfo info)
            : this(n, info)
        {
            // Sub-component ports carry both parent and sub-component names, so ports with the
            // same name in different parents get different full names.
            compoundName = sc.ParentName + "." + sc.Name;
            sc.Ports.Add(this);
        }

        protected Port(SubComponent sc, string n, SimulationInfo info, PortClassification classification)
            : this(sc, n, info)
        {
            this.classification = classification;
        }


        public ContextType Context { get { return contextType; } }

        public PortClassification Classification { get { return classification; } }

        #endregion

        /// <summary>
        /// checkConnectionCompatibility
        /// </summary>
        protected internal virtual void SetConnection(Connection c)
        {
            // The base method only checks and warns; attaching c is left to overrides.
            if (this.Connection != null)
            {
                Exception e = new SimulationFrameworkWarning("Attempted overwrite of connection in port " + Name + ". New connection is: " + c.Name + ". Old connection was: " + Connection.Name);
                // The warning has already logged its message in its constructor, so the log entry
                // is written even when the warning is not thrown.
                if (ExceptionHandling.Throw(e.GetType()))
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// checkConnectionCompatibility
        /// </summary>
        protected internal virtual Connection MakeConnection()
        {
            if (this.Connection != null)
            {
                Exception e = new SimulationFrameworkWarning("Attempted overwrite of connection in port " + Name + ". Connection: " + Connection.Name );
                if (ExceptionHandling.Throw(e.GetType()))
                {
                    throw e;
                }
            }
            // With no connection attached, this returns null. The converter uses the returned
            // object as the connection that later ports join.
            return this.Connection;
        }



        #region Needed methods

        protected internal abstract void Log();

        protected internal abstract string ReturnDataAsString();


        protected internal abstract object[] ReturnDataAsArray();


        protected internal abstract void Initialise();
        #endregion

        public abstract bool NewValueAvailable
        {
            get;
        }
        public abstract Connection Connection
        {
            get;
        }
    }
}
