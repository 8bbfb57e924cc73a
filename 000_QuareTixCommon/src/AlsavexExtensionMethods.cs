using System;
using System.Globalization;
using System.Linq.Expressions;

namespace QuareTix.Common
{
    /// <summary>
    /// Conversions between numbers, dates and text. "Inv" and "Invariant" mean the invariant culture
    /// (the form the project files and the database store); the others parse any boxed value.
    /// </summary>
    public static class AlsavexExtensionMethods
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value || (value is string s && s.Trim().Length == 0);
        }

        /// <summary>A number or date as invariant text.</summary>
        public static string ToInvString(this IFormattable value)
        {
            return value == null ? string.Empty : value.ToString(null, Inv);
        }

        public static float ToFloat(this string value)
        {
            return IsEmpty(value) ? 0f : float.Parse(value, NumberStyles.Float, Inv);
        }

        public static float ToFloat(this object value)
        {
            return IsEmpty(value) ? 0f : Convert.ToSingle(value, Inv);
        }

        public static double ToDouble(this string value)
        {
            return IsEmpty(value) ? 0d : double.Parse(value, NumberStyles.Float, Inv);
        }

        public static double ToDouble(this object value)
        {
            return IsEmpty(value) ? 0d : Convert.ToDouble(value, Inv);
        }

        public static int ToInt(this string value)
        {
            return IsEmpty(value) ? 0 : Convert.ToInt32(double.Parse(value, NumberStyles.Float, Inv));
        }

        public static int ToInt(this object value)
        {
            if (value is string s)
                return s.ToInt();
            return IsEmpty(value) ? 0 : Convert.ToInt32(value, Inv);
        }

        /// <summary>"true"/"false" in any case, or a number (not 0 = true).</summary>
        public static bool ToBool(this string value)
        {
            if (IsEmpty(value))
                return false;
            bool result;
            return bool.TryParse(value.Trim(), out result) ? result : value.ToDouble() != 0d;
        }

        public static bool ToBool(this object value)
        {
            if (value is string s)
                return s.ToBool();
            return !IsEmpty(value) && Convert.ToBoolean(value, Inv);
        }

        public static string ToYesNoString(this bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>An amount of money in the user's culture.</summary>
        public static string ToCurrencyString(this double value)
        {
            return value.ToString("C", CultureInfo.CurrentCulture);
        }

        public static string ToCurrencyString(this float value)
        {
            return ((double)value).ToCurrencyString();
        }

        /// <summary>A time of day (text "hh:mm", "hh.mm" or a DateTime) as invariant "HH:mm".</summary>
        public static string ToInvariantTime(this object value)
        {
            if (value is DateTime time)
                return time.ToString("HH:mm", Inv);
            var text = Convert.ToString(value, Inv).Trim().Replace('.', ':');
            return DateTime.Parse(text, Inv).ToString("HH:mm", Inv);
        }

        /// <summary>A date stored as invariant text.</summary>
        public static DateTime ToInvariantDate(this string value)
        {
            return DateTime.Parse(value, Inv);
        }

        /// <summary>The name of the property the expression selects, e.g. vm.FieldName(p => p.Name) is "Name".</summary>
        public static string FieldName<T, TProperty>(this T obj, Expression<Func<T, TProperty>> property)
        {
            Expression body = property.Body;
            if (body is UnaryExpression unary)
                body = unary.Operand;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
