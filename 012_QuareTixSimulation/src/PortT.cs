using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace QuareTix.Simulation
{
    /// <summary>
    /// A port carrying values of type T. Joined to a connection, it writes to and reads from it;
    /// unjoined, it keeps its own value and never has a new one to read.
    /// </summary>
    public class Port<T> : Port
    {
        private Connection<T> connection;

        private T value;

        private DataLogger<T> dataLogger;

        public Port(Component c, string n, SimulationInfo info)
            : this(c, n, info, UnspecificContext.Instance)
        {
        }

        public Port(Component c, string n, SimulationInfo info, ContextType context)
            : base(c, n, info)
        {
            contextType = context;
        }

        public Port(Component c, string n, SimulationInfo info, PortClassification classification)
            : this(c, n, info, UnspecificContext.Instance, classification)
        {
        }

        public Port(Component c, string n, SimulationInfo info, ContextType context, PortClassification classification)
            : base(c, n, info, classification)
        {
            contextType = context;
        }

        public Port(SubComponent sc, string n, SimulationInfo info)
            : this(sc, n, info, UnspecificContext.Instance)
        {
        }

        public Port(SubComponent sc, string n, SimulationInfo info, ContextType context)
            : base(sc, n, info)
        {
            contextType = context;
        }

        public Port(SubComponent sc, string n, SimulationInfo info, PortClassification classification)
            : this(sc, n, info, UnspecificContext.Instance, classification)
        {
        }

        public Port(SubComponent sc, string n, SimulationInfo info, ContextType context, PortClassification classification)
            : base(sc, n, info, classification)
        {
            contextType = context;
        }

        /// <summary>
        /// The value of this step once written; before that, the value of the previous step.
        /// </summary>
        public T NewValue
        {
            get { return connection != null ? connection.Value : value; }
            set
            {
                Written(value);
                this.value = value;
                if (connection != null)
                {
                    connection.SetNewValue(value);
                }
            }
        }

        public override bool NewValueAvailable
        {
            get { return connection != null && connection.NewValueAvailable; }
        }

        public override Connection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// The typed connection, for ports that set iteration values.
        /// </summary>
        internal Connection<T> TypedConnection
        {
            get { return connection; }
        }

        /// <summary>
        /// Called with every value written, before it is stored.
        /// </summary>
        protected virtual void Written(T v)
        {
        }

        protected internal override Connection MakeConnection()
        {
            base.MakeConnection();
            connection = new Connection<T>(FullName, contextType);
            return connection;
        }

        protected internal override void SetConnection(Connection c)
        {
            base.SetConnection(c);
            Connection<T> typed = c as Connection<T>;
            if (typed == null)
            {
                throw new SimulationFrameworkException("Port " + FullName + " carries " + typeof(T).Name
                    + " and can not join connection " + c.Name + " of " + c.DataType.Name + ".");
            }
            connection = typed;
        }

        protected internal override void Initialise()
        {
            value = ValueConverter.Initial<T>(contextType);
            dataLogger = LogThis ? new DataLogger<T>(info.NumberOfLogintervals) : null;
        }

        protected internal override void Log()
        {
            dataLogger.Log(LogValue());
        }

        /// <summary>
        /// The value logged for the interval that ends now.
        /// </summary>
        protected virtual T LogValue()
        {
            return NewValue;
        }

        protected internal override string ReturnDataAsString()
        {
            StringBuilder output = new StringBuilder(FullName);
            if (dataLogger != null)
            {
                foreach (T d in dataLogger.Data)
                {
                    output.Append(" |" + ValueConverter.Format(d));
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// The full name, then the logged values; empty when the port was not logged.
        /// </summary>
        protected internal override object[] ReturnDataAsArray()
        {
            if (dataLogger == null)
            {
                return new object[0];
            }
            List<object> output = new List<object>();
            output.Add(FullName);
            foreach (T d in dataLogger.Data)
            {
                output.Add(d);
            }
            return output.ToArray();
        }
    }
}
