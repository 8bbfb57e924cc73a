using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using QuareTix.Common.UnitConversion;

namespace QuareTix.Common
{
    /// <summary>
    /// The program's unit systems and the conversion of internal (basic) values into the units of
    /// the current system and back; the conversion itself is UnitConverter's, with the unit
    /// database Unit-Conversion-DB.dat/.xsd that lies next to the assemblies.
    /// </summary>
    public class UnitExtension
    {
        // The unit systems of Unit-Conversion-DB.dat.
        private static readonly Guid ConverterSystemSI = new Guid("0bfc5eab-e2c2-4c8c-8328-40f74011502a");
        private static readonly Guid ConverterSystemUS = new Guid("4aebb6b8-8c69-4571-a1da-3b7c1e837528");
        private static readonly Guid USMetricSystemID = new Guid("9d3c54a1-57c1-4e1c-8a0e-2f6b8f0c6e11");

        private static UnitExtension instance;
        private UnitConverter converter;
        private UnitSystem current;

        public static UnitExtension Instance
        {
            get { return instance ?? (instance = new UnitExtension()); }
        }

        private UnitExtension()
        {
            Systems = new List<UnitSystem>
            {
                new UnitSystem { ID = ConverterSystemSI, Name = "Metric", System = UnitEnum.Metric },
                new UnitSystem { ID = ConverterSystemUS, Name = "US", System = UnitEnum.US },
                new UnitSystem { ID = USMetricSystemID, Name = "US metric", System = UnitEnum.USMetric }
            };
            current = Systems[0];
        }

        public List<UnitSystem> Systems { get; private set; }

        /// <summary>The ID of the current unit system; an ID that is none of Systems throws.</summary>
        public Guid UnitSystemID
        {
            get { return current.ID; }
            set
            {
                var system = Systems.FirstOrDefault(s => s.ID == value);
                if (system == null)
                    throw new ArgumentException("Unknown unit system " + value);
                current = system;
                if (converter != null)
                    converter.CurrentUnitSystem = ConverterSystem;
            }
        }

        public UnitEnum CurrentSystem
        {
            get { return current.System; }
        }

        /// <summary>Whether cable cross-sections are given in AWG (the US systems).</summary>
        public bool IsAWG()
        {
            return CurrentSystem == UnitEnum.US || CurrentSystem == UnitEnum.USMetric;
        }

        private Guid ConverterSystem
        {
            get { return current.System == UnitEnum.US ? ConverterSystemUS : ConverterSystemSI; }
        }

        private UnitConverter Converter
        {
            get
            {
                if (converter == null)
                {
                    // CodeBase: where the assembly was loaded from, even when the host shadow-copies it.
                    string dir = Path.GetDirectoryName(new Uri(typeof(UnitConverter).Assembly.CodeBase).LocalPath);
                    converter = new UnitConverter(Path.Combine(dir, "Unit-Conversion-DB.dat"), Path.Combine(dir, "Unit-Conversion-DB.xsd"));
                    converter.CurrentUnitSystem = ConverterSystem;
                }
                return converter;
            }
        }

        /// <summary>An internal value in the unit the current system shows for the quantity; unit gets that unit.</summary>
        public double Value(double value, int decimals, Guid unitGroup, ref Guid unit)
        {
            return Parse(Converter.Value_Decimal_Automatic(value, unitGroup, decimals, out unit));
        }

        /// <summary>An internal value in the given unit.</summary>
        public double ValueFIX(double value, int decimals, Guid unitGroup, Guid unit)
        {
            return Parse(Converter.Value_Decimal_Unit(value, unitGroup, decimals, unit));
        }

        /// <summary>An internal value as text with the sign of the unit the current system shows, e.g. "68.0 °F".</summary>
        public string ValueAndUnit(double value, int decimals, Guid unitGroup)
        {
            return Converter.ValueAndUnit_Decimal_Automatic(value, unitGroup, decimals);
        }

        public string ValueAndUnit(string value, int decimals, Guid unitGroup)
        {
            return Converter.ValueAndUnit_Decimal_Automatic(value, unitGroup, decimals);
        }

        /// <summary>A value given in an_Unit as internal (basic) value.</summary>
        public double GetBasicValue(double value, Guid an_Unit)
        {
            return Converter.GetInternalValue(value, an_Unit);
        }

        public string GetBasicValue(string value, Guid an_Unit)
        {
            return Converter.GetInternalValue(value, an_Unit);
        }

        public string UnitSign(Guid unit)
        {
            return Converter.GetUnitSign(unit);
        }

        // UnitConverter formats with the current culture.
        private static double Parse(string value)
        {
            return double.Parse(value, CultureInfo.CurrentCulture);
        }
    }
}
