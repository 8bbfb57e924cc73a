/*
 * Abstract base for named simulation values, each owned by a component or a sub-component.
 * Construction adds the new instance to its owner's state-variable collection and records the
 * owner's name. FullName later joins that owner name with the variable's own name. Derived classes
 * supply logging, parsing and formatting of the initial value, and the remember, forget and reset
 * operations. The base class adds the logging flag and the unit lookup through contextType.
 */
namespace QuareTix.Simulation
{
    using QuareTix.Simulation.ObjectInterface;

    public abstract class StateVariable : IStateVariable
    {
        protected SimulationInfo info;

        protected ContextType contextType;

        private string name;

        private string componentName;

        /// <summary>
        /// The base never sets this flag, so its value is left entirely to derived classes.
        /// </summary>
        protected bool initialised;

        /// <summary>
        /// Private, so every instance must pass through one of the two owner constructors. That
        /// guarantees each variable is registered with an owner and has a componentName.
        /// </summary>
        private StateVariable(string n, SimulationInfo i)
        {
            name = n;
            info = i;
        }

        protected StateVariable(Component c, string n, SimulationInfo i) : this(n, i)
        {
            componentName = c.Name;
            // Because the base constructor does the registration, the object is already in the
            // owner's list before the derived constructor body runs.
            c.StateVariablesOfComponent.Add(this);
        }

        protected StateVariable(SubComponent sc, string n, SimulationInfo i) : this(n, i)
        {
            componentName = sc.Name;
            sc.StateVariables.Add(this);
        }

        protected internal abstract void Log();

        protected internal abstract string ReturnDataAsString();

        protected internal abstract object[] ReturnDataAsArray();

        protected internal abstract void SetInitalValueFromString(string textValue);

        protected internal abstract string InitalValueAsString();

        protected internal abstract void Initialise();

        protected internal abstract void RememberValue();

        protected internal abstract void ForgetValue();

        protected internal abstract void ForgetValue(int i);

        protected internal abstract void Reset(int i);

        public ContextType Context
        {
            get
            {
                return contextType;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// For example, owner "Tank" and variable "Level" give "Tank.Level".
        /// </summary>
        public string FullName
        {
            get
            {
                return this.componentName + "." + name;
            }
        }

        public bool LogThis
        {
            get
            {
                return logThis;
            }

            set
            {
                logThis = value;
            }
        }

        public bool Logging
        {
            get
            {
                return LogThis;
            }
        }

        /// <summary>
        /// Text comes from the derived class's InitalValueAsString, so it is computed fresh on each
        /// read rather than stored.
        /// </summary>
        public string InitialValueString
        {
            get
            {
                return InitalValueAsString();
            }
        }

        public string Unit
        {
            get
            {
                return contextType.Unit;
            }
        }

        private bool logThis;
    }
}
