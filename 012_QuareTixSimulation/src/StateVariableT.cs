/*
 * Keeps a state variable's current value, an optional initial value set from text, a list of
 * remembered values used to reset a repeated step, and a data logger that is created anew for each
 * run. Initialise has to run before Log, because the logger exists only after Initialise and only
 * when LogThis was set at that moment. RememberValue appends to the list, Reset restores by index,
 * and the ForgetValue overloads remove entries, so the engine's index bookkeeping must match the
 * order of its RememberValue calls.
 */
using System.Collections.Generic;
using System.Text;

namespace QuareTix.Simulation
{
    /// <summary>
    /// A state of a component of type T. The engine remembers its value before a step or an
    /// iteration round and puts it back when the step is repeated.
    /// </summary>
    public class StateVariable<T> : StateVariable
    {
        private T value;

        private T initialValue;

        /// <summary>
        /// This separate flag is needed because a parsed initial value may equal default(T), so the
        /// value alone cannot tell "set" from "unset".
        /// </summary>
        private bool initialValueSet;

        /// <summary>
        /// Values are kept in the order RememberValue was called, so Reset(0) restores the oldest
        /// value still kept.
        /// </summary>
        private List<T> rememberedValues = new List<T>();

        private DataLogger<T> dataLogger;

        public StateVariable(Component c, string n, SimulationInfo i)
            : this(c, n, i, UnspecificContext.Instance)
        {
        }

        public StateVariable(Component c, string n, SimulationInfo i, ContextType context)
            : base(c, n, i)
        {
            contextType = context;
            value = ValueConverter.Initial<T>(context);
        }

        public StateVariable(SubComponent sc, string n, SimulationInfo i)
            : this(sc, n, i, UnspecificContext.Instance)
        {
        }

        public StateVariable(SubComponent sc, string n, SimulationInfo i, ContextType context)
            : base(sc, n, i)
        {
            contextType = context;
            value = ValueConverter.Initial<T>(context);
        }

        public T Value
        {
            get { return value; }
            set { this.value = value; }
        }

        protected internal override void Log()
        {
            // dataLogger is null unless LogThis was true when Initialise ran, so this works only
            // for logged variables after Initialise.
            dataLogger.Log(value);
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
        /// The full name, then the logged values; empty when the variable was not logged.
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

        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialValue = ValueConverter.Parse<T>(textValue);
            initialValueSet = true;
        }

        protected internal override string InitalValueAsString()
        {
            // Returns null rather than the context's value when no initial value was set, so
            // callers can tell the two cases apart.
            return initialValueSet ? ValueConverter.Format(initialValue) : null;
        }

        /// <summary>
        /// Starts a run from the initial value (the context's, unless one was set).
        /// </summary>
        protected internal override void Initialise()
        {
            value = initialValueSet ? initialValue : ValueConverter.Initial<T>(contextType);
            // Clearing here drops values remembered in an earlier run, so the indices used by
            // Reset start again at zero for the new run.
            rememberedValues.Clear();
            dataLogger = LogThis ? new DataLogger<T>(info.NumberOfLogintervals) : null;
            initialised = true;
        }

        protected internal override void RememberValue()
        {
            rememberedValues.Add(value);
        }

        protected internal override void ForgetValue()
        {
            rememberedValues.Clear();
        }

        protected internal override void ForgetValue(int i)
        {
            rememberedValues.RemoveAt(i);
        }

        protected internal override void Reset(int i)
        {
            // Restores without removing the entry, so the same remembered value can be restored
            // again if the step is repeated once more.
            value = rememberedValues[i];
        }
    }
}
