using System;
using System.Globalization;

namespace QuareTix.Simulation
{
    /// <summary>
    /// Reads and writes the values of parameters, state variables and connections as text, in
    /// invariant culture as the callers write them ("4.7E-2", "0"/"1" or "true"/"false" for yes/no).
    /// </summary>
    internal static class ValueConverter
    {
        internal static T Parse<T>(string text)
        {
            return (T)Parse(text, typeof(T));
        }

        internal static object Parse(string text, Type type)
        {
            string s = text.Trim();
            if (type == typeof(string))
            {
                return text;
            }
            if (type == typeof(bool))
            {
                double number;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return number != 0;
                }
                return bool.Parse(s);
            }
            if (type == typeof(Guid))
            {
                return s.Length == 0 ? Guid.Empty : new Guid(s);
            }
            if (type == typeof(double))
            {
                return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The initial value a context gives its values, or the type's default where it has none
        /// that fits the type.
        /// </summary>
        internal static T Initial<T>(ContextType context)
        {
            if (context == null || string.IsNullOrEmpty(context.InitialValue))
            {
                return default(T);
            }
            try
            {
                return Parse<T>(context.InitialValue);
            }
            catch (FormatException)
            {
                return default(T);
            }
        }

        internal static string Format(object value)
        {
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
