/*
 * Holds a parameter's array of T, read from ';'-separated text and written back joined by "; ",
 * both through ValueConverter. The array starts empty, and each call to SetValueFromString
 * replaces it whole rather than appending to it.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.Simulation
{
    /// <summary>
    /// A parameter holding a series of values, written as text separated by ';' (e.g. "0; 3600").
    /// </summary>
    public class ParameterArray<T> : Parameter
    {
        private T[] value = new T[0];

        public ParameterArray(Component c, string n)
            : this(c, n, UnspecificContext.Instance)
        {
        }

        public ParameterArray(Component c, string n, ContextType context)
            : base(c, n)
        {
            contextType = context;
        }

        public T[] Value
        {
            get { return value; }
        }

        public T this[int index]
        {
            get { return value[index]; }
        }

        public override void SetValueFromString(string textValue)
        {
            List<T> values = new List<T>();
            // RemoveEmptyEntries drops empty pieces, such as those from "1;;2" or a trailing ';'.
            // The trim check also drops pieces that are only spaces, so "1; ;2" yields two values,
            // not three.
            foreach (string item in textValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (item.Trim().Length > 0)
                {
                    values.Add(ValueConverter.Parse<T>(item));
                }
            }
            value = values.ToArray();
        }

        protected internal override string ValueAsString()
        {
            return string.Join("; ", Array.ConvertAll(value, v => ValueConverter.Format(v)));
        }
    }
}
