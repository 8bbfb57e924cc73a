/*
 * Converts values through whatever TypeConverter TypeDescriptor reports for a type, and lets a
 * converter be attached to a type at runtime so later ChangeType calls use it.
 */
namespace QuareTix.DB.PV
{
    public static class Converter
    {
        public static T ChangeType<T>(object value)
        {
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(T));

            // ConvertFrom returns object; the cast throws if the converter yields a value of
            // another type.
            return (T)converter.ConvertFrom(value);
        }

        public static void RegisterTypeConverter<T, TC>() where TC : System.ComponentModel.TypeConverter
        {
            System.ComponentModel.TypeDescriptor.AddAttributes(typeof(T), new System.ComponentModel.TypeConverterAttribute(typeof(TC)));
        }
    }
}
