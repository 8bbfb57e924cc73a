using System;
using System.Collections;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// Sorts grid cells by their numeric value instead of their text; an empty or non-numeric cell
    /// counts as 0.
    /// </summary>
    public class DoubleComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ToDouble(x).CompareTo(ToDouble(y));
        }

        private static double ToDouble(object o)
        {
            var value = o is UltraGridCell cell ? cell.Value : o;
            double d;
            return double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? d : 0;
        }
    }
}
