/*
 * Converts between Celsius, the base unit, and Fahrenheit through UnitConverter; for example 212
 * °F gives (212 - 32) * 5 / 9 = 100 °C, and the public CtoF reverses that.
 */
namespace QuareTix.MeteoSynModul
{
    public class TemperatureConverter : UnitConverter<Temperature, double>
    {
        static TemperatureConverter()
        {
            BaseUnit = Temperature.Celsius;
            RegisterConversion(Temperature.Fahrenheit,
                               new ConvertDelegate(FtoC),
                               new ConvertDelegate(CtoF));
        }

        private static double FtoC(double input)
        {
            return (input - 32) * 5 / 9;
        }
        public static double CtoF(double input)
        {
            return input * 9 / 5 + 32;
        }
    }
}
