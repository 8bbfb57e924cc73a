/*
 * Converts values between units by way of one base unit, using delegates registered per unit in
 * static tables. Those tables are shared by everything built on the same type arguments.
 * Subclasses set BaseUnit and register their unit pairs in static constructors before Convert is
 * used.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public abstract class UnitConverter<TUnitType, TValueType>
    {
        protected static TUnitType BaseUnit;

        public delegate double ConvertDelegate(double input);
        private static Dictionary<TUnitType, Delegate> ConversionTo;
        private static Dictionary<TUnitType, Delegate> ConversionFrom;

        /// <summary>
        /// The second argument converts a value of the unit into the base unit and goes into
        /// ConversionFrom, and the third converts from the base into the unit; registering a unit
        /// twice throws from Dictionary.Add.
        /// </summary>
        public static void RegisterConversion(TUnitType convertToUnit, Delegate conversionTo, Delegate conversionFrom)
        {
            if(ConversionFrom == null)
                ConversionFrom = new Dictionary<TUnitType, Delegate>();
            if (ConversionTo == null)
                ConversionTo = new Dictionary<TUnitType, Delegate>();
            ConversionFrom.Add(convertToUnit, conversionTo);
            ConversionTo.Add(convertToUnit, conversionFrom);
        }

        /// <summary>
        /// The same unit returns the value untouched; otherwise the value goes from → base → to, so
        /// 2.4 kWhd_m2 to Whd_m2 passes through 100 and gives 2400; an unregistered unit throws
        /// KeyNotFoundException.
        /// </summary>
        public TValueType Convert(TValueType value, TUnitType from, TUnitType to)
        {
            if (from.Equals(to))
                return value;
            object valueInBaseUnit = from.Equals(BaseUnit) ? value : ConversionFrom[from].DynamicInvoke(value);
            object valueInRequestedUnit = to.Equals(BaseUnit) ? valueInBaseUnit : ConversionTo[to].DynamicInvoke(valueInBaseUnit);
            return (TValueType)valueInRequestedUnit;
        }
        public TValueType Convert(TValueType value, TUnitType from, TUnitType to, int month)
        {
            int daysInMonth = DateTime.DaysInMonth(2010, month + 1);
            if (from.Equals(to))
                return value;
            object valueInBaseUnit = from.Equals(BaseUnit) ? value : ConversionFrom[from].DynamicInvoke(value, daysInMonth);
            object valueInRequestedUnit = to.Equals(BaseUnit) ? valueInBaseUnit : ConversionTo[to].DynamicInvoke(valueInBaseUnit, daysInMonth);
            return (TValueType)valueInRequestedUnit;
        }

    }
}
