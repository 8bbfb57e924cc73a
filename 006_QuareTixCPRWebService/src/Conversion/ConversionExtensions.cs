/*
 * Extension methods converting floats, objects and strings to and from invariant-culture text;
 * ToDisplayString alone uses the current culture.
 */
using System;
using System.Globalization;
using QuareTix.CPR_WebService.Properties;

namespace Conversion
{
	static class ConversionExtensions
	{
		internal static string ToInvariantString(this float o)
		{
			return Convert.ToString(o, CultureInfo.InvariantCulture);
		}

		internal static string ToDisplayString(this float o)
		{
			// Exactly -9999 shows the RS_NoResult text; other values get five decimals, e.g. 1.5f
			// gives 1.50000 in en-US.
			if (o == -9999)
				return Resources.RS_NoResult;
			else
				return o.ToString("f5", CultureInfo.CurrentCulture.NumberFormat);
		}

		internal static string ToInvariantString(this object o)
		{
			return Convert.ToString(o, CultureInfo.InvariantCulture);
		}

		internal static float ParseSingle(this string o)
		{
			return Convert.ToSingle(o, CultureInfo.InvariantCulture);
		}

		public static int ParseInt32(this string o)
		{
			return Convert.ToInt32(o, CultureInfo.InvariantCulture);
		}
	}
}
