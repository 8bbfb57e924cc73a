/*
 * Registers irradiation unit conversions in the shared UnitConverter tables for IrradiationUnit,
 * with Wh_m2 as the base unit that every conversion passes through. The static constructor runs
 * once, before the first instance or static member of this class is used, and sets the base unit
 * and five unit pairs. Daily-total units are divided by 24 on the way in, so a base value equals
 * the W_m2 value, which is registered as identity.
 */
using System;
using System.Linq;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// The basic unit is Wh/m²,
    /// so all the other units are converted to Wh/m² and if the receiving unit isn't Wh/m², it will be converted from Wh/m² 
    /// to the receiving unit
    /// 
    /// </summary>
    public class IrradiationConverter : UnitConverter<IrradiationUnit, double>
    {
        public delegate double ConvertDelegateWithMonth(double input, int month);

        static IrradiationConverter()
        {
            UnitConverter<IrradiationUnit, double>.BaseUnit = IrradiationUnit.Wh_m2;
            RegisterConversion(
                IrradiationUnit.MJ_m2,
                new ConvertDelegate(MJ_m2ToBase),
                new ConvertDelegate(BasetoMJ_m2));

            RegisterConversion(
                IrradiationUnit.Whd_m2,
                new ConvertDelegate(Whd_m2ToBase),
                new ConvertDelegate(BaseToWhd_m2));

            RegisterConversion(
                IrradiationUnit.kJd_m2,
                new ConvertDelegate(kJd_m2ToBase),
                new ConvertDelegate(BaseTokJd_m2));

            RegisterConversion(
                IrradiationUnit.kWhd_m2,
                new ConvertDelegate(kWhd_m2ToBase),
                new ConvertDelegate(BaseTokWhd_m2));

            RegisterConversion(
                IrradiationUnit.W_m2,
                new ConvertDelegate(W_m2ToBase),
                new ConvertDelegate(BaseToW_m2));
        }

        private static int GetDaysInmonth(int month)
        {
            int daysInMonth = DateTime.DaysInMonth(2010, month + 1);
            return daysInMonth;
        }

        private static double W_m2ToBase(double input)
        {
            return input;
        }
        private static double BaseToW_m2(double input)
        {
            return input;
        }
        private static double kWhd_m2ToBase(double input)
        {
            // Example: 2.4 kWh/m² per day gives 2.4 / 24 * 1000 = 100 in the base unit.
            return input / 24 * 1000;
        }
        private static double BaseTokWhd_m2(double input)
        {
            return input * 24 / 1000;
        }

        private static double Whd_m2ToBase(double input)
        {
            // 2400 Wh/m² per day gives 100, matching the kWh example.
            return input / 24;
        }
        private static double BaseToWhd_m2(double input)
        {
            return input * 24;
        }

        private static double BaseTokJd_m2(double input)
        {
            return input * 3600 * 24 / 1000;
        }
        private static double kJd_m2ToBase(double input)
        {
            // 8640 kJ/m² per day gives 8640 / 86.4 = 100; the 1000.0 keeps the divisor from
            // integer division, which would give 86.
            return input / (3600 * 24 / 1000.0);
        }
        private static double BasetoMJ_m2(double input)
        {
            return input / 277.77778 * 24;
        }
        private static double MJ_m2ToBase(double input)
        {
            // 8.64 MJ/m² per day gives 8.64 * 277.777778 / 24 ≈ 100, since one MJ is about 277.78
            // Wh.
            return input * 277.777778 / 24;
        }
    }
}
