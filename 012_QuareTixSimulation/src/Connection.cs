using System;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
    public abstract class Connection
    {

        protected internal ContextType contextType;

        protected Type dataType;

        /// <summary>
        /// Specifies if the connection values have been initalised.
        /// </summary>
        protected bool initalised;

        /// <summary>
        /// Connection name
        /// </summary>
        internal string name;


        /// <summary>
        /// Specifies if a new value is available for this connection
        /// </summary>
        protected bool newValueAvailable;


        /// <summary>
        /// Specifies if the connection is in a iteration step with a new value.
        /// </summary>
        protected bool iterationValueAvailable;


        /// <summary>
        /// constructor
        /// </summary>
        protected Connection(string name) { this.name = name; }



        /// <summary>
        /// Gets the connection context.
        /// </summary>
        public ContextType Context { get { return contextType; } }

        /// <summary>
        /// Gets the connection data type
        /// </summary>
        public Type DataType { get { return dataType; } }

        public string Name { get { return name; } }


        /// <summary>
        /// A value counts as new either after a regular update or during an iteration step with a
        /// new value.
        /// </summary>
        public bool NewValueAvailable { get { return newValueAvailable || iterationValueAvailable; } }

        /// <summary>
        /// non public method to reset the NewValueAvaliable flag
        /// </summary>
        protected internal void EmptyValue() { newValueAvailable = false; }


        /// <summary>
        /// Called between time steps so derived connections can move their state on.
        /// </summary>
        protected internal abstract void PrepareForNextStep();


        /// <summary>
        /// Resets the connection object.
        /// </summary>
        protected internal abstract void Reset();

        /// <summary>
        /// Initalise the connection
        /// </summary>
        protected internal abstract void Initialise();

        /// <summary>
        /// Sets the connection's value from a string formated value.
        /// </summary>
        protected internal abstract void SetInitalValueFromString(string textValue);

        /// <summary>
        /// Returns the connection's value as a string formated value.
        /// </summary>
        protected internal abstract string InitalValueAsString();





    }
}
