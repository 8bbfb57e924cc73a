namespace QuareTix.Simulation
{
    /// <summary>
    /// Carries one value of type T between the ports joined to it. A written value is "new" until
    /// the step is accepted; readers that don't wait for it see the value of the previous step
    /// (first the initial value).
    /// </summary>
    public class Connection<T> : Connection
    {
        private T value;
        private T oldValue;
        private T initialValue;
        private bool initialValueSet;

        internal Connection(string name, ContextType context)
            : base(name)
        {
            this.contextType = context;
            this.dataType = typeof(T);
        }

        public T Value
        {
            get { return value; }
        }

        /// <summary>
        /// Writes a value of this step.
        /// </summary>
        internal void SetNewValue(T v)
        {
            value = v;
            newValueAvailable = true;
        }

        /// <summary>
        /// Sets the value an iteration starts from, without making it new.
        /// </summary>
        internal void SetIterationValue(T v)
        {
            value = v;
        }

        /// <summary>
        /// Offers the current value to the components inside an iteration.
        /// </summary>
        internal void MarkIterationValue()
        {
            iterationValueAvailable = true;
        }

        protected internal override void PrepareForNextStep()
        {
            oldValue = value;
            newValueAvailable = false;
            iterationValueAvailable = false;
        }

        protected internal override void Reset()
        {
            value = oldValue;
            newValueAvailable = false;
            iterationValueAvailable = false;
        }

        protected internal override void Initialise()
        {
            if (!initialValueSet)
            {
                initialValue = ValueConverter.Initial<T>(contextType);
            }
            value = initialValue;
            oldValue = initialValue;
            newValueAvailable = false;
            iterationValueAvailable = false;
            initalised = true;
        }

        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialValue = ValueConverter.Parse<T>(textValue);
            initialValueSet = true;
        }

        protected internal override string InitalValueAsString()
        {
            return initialValueSet ? ValueConverter.Format(initialValue) : null;
        }
    }
}
