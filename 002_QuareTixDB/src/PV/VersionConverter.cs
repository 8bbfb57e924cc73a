/*
 * Type converter turning a string into a Version; any non-string input, including null, yields new
 * Version(), which is 0.0.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace QuareTix.DB.PV
{
    public class VersionConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var tmp = value as string;
            if (tmp != null)
            {
                var version = tmp;
                // new Version parses strings such as "1.2.3"; a malformed string makes it throw.
                return new Version(version);
            }
            return new Version();
        }
    }
}
