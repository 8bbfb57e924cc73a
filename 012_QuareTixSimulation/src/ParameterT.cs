/*
 * Holds one parameter value of type T. It starts as the context's initial value, or T's default
 * where the context has none that parses, and is set from and written as text through
 * ValueConverter. The Component and SubComponent constructors do the same work; only the owner
 * type differs.
 */
namespace QuareTix.Simulation
{
    /// <summary>
    /// A parameter of type T; until set it holds its context's initial value.
    /// </summary>
    public class Parameter<T> : Parameter
    {
        private T value;

        public Parameter(Component c, string n)
            : this(c, n, UnspecificContext.Instance)
        {
        }

        public Parameter(Component c, string n, ContextType context)
            : base(c, n)
        {
            contextType = context;
            value = ValueConverter.Initial<T>(context);
        }

        public Parameter(SubComponent c, string n)
            : this(c, n, UnspecificContext.Instance)
        {
        }

        public Parameter(SubComponent c, string n, ContextType context)
            : base(c, n)
        {
            contextType = context;
            value = ValueConverter.Initial<T>(context);
        }

        public T Value
        {
            get { return value; }
        }

        public override void SetValueFromString(string textValue)
        {
            // Text that does not parse as T throws before the assignment, so the previous value
            // stays in place.
            value = ValueConverter.Parse<T>(textValue);
        }

        protected internal override string ValueAsString()
        {
            return ValueConverter.Format(value);
        }
    }
}
