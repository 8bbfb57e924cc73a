/*
 * Each test opens a new UnitConverter on the data and schema files beside the test assembly, picks
 * a unit system and checks the formatted text. Culture is forced to invariant so the expected
 * strings use '.' as the decimal point. The last test builds a copy of the data that no longer
 * fits the schema and expects the constructor to refuse it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Schema;
using QuareTix.Common.UnitConversion;
using Xunit;

namespace QuareTix.Tests.UnitConversion
{
    /// <summary>
    /// Converts through UnitConverter on the shipped Unit-Conversion-DB.dat/.xsd, which the build
    /// copies next to the test assembly (the code's default folder is the runner's own folder).
    /// </summary>
    public class UnitConverterTests
    {
        /// <summary>
        /// The converter selects unit systems, quantities and units by these GUIDs, which the
        /// shipped data file holds.
        /// </summary>
        static readonly Guid SI = new Guid("0BFC5EAB-E2C2-4c8c-8328-40F74011502A");
        static readonly Guid US = new Guid("4AEBB6B8-8C69-4571-A1DA-3B7C1E837528");
        static readonly Guid Temperatur = new Guid("852cc208-e64a-4b0a-9320-7713aca868ac");
        static readonly Guid Leistung = new Guid("8be140f4-b166-49af-9ff6-bfa2798a3c48");
        static readonly Guid Energie = new Guid("9bbd14b0-944c-4839-8247-7a3bdb4c82c9");
        static readonly Guid Watt = new Guid("b42a1dc1-5815-4445-8167-56f09da07e3f");

        static string Shipped(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

        static UnitConverter Open() =>
            new UnitConverter(Shipped("Unit-Conversion-DB.dat"), Shipped("Unit-Conversion-DB.xsd"));

        [Fact]
        public void ConvertsAndFormatsBetweenUnitSystems()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var converter = Open();

            converter.CurrentUnitSystem = US;
            // Values go in as °C: 20 · 9/5 + 32 = 68 °F, with one decimal. The next line converts
            // back from the unit symbol, exact to 9 decimals.
            Assert.Equal("68.0 °F", converter.ValueAndUnit_Decimal_Automatic(20.0, Temperatur, 1));
            Assert.Equal(20.0, converter.GetInternalValue(68.0, "°F"), 9);

            converter.CurrentUnitSystem = SI;
            Assert.Equal("20.0 °C", converter.ValueAndUnit_Decimal_Automatic(20.0, Temperatur, 1));
        }

        [Fact]
        public void AutomaticUnitIsTheOneWithTheSmallestValueOfAtLeastOne()
        {
            // Energies come in joules, as the simulation results hold them.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var converter = Open();
            converter.CurrentUnitSystem = SI;

            // 950 · 3.6e6 J is 950 kWh but only 0.95 MWh, below one, so kWh is chosen. 9500 kWh
            // gives 9.5 MWh, which is at least one and smaller, so MWh wins.
            Assert.Equal("950 kWh", converter.ValueAndUnit_Decimal_Automatic(950 * 3.6e6, Energie, 0));
            Assert.Equal("9.50 MWh", converter.ValueAndUnit_Decimal_Automatic(9500 * 3.6e6, Energie, 2));
        }

        [Fact]
        public void SignificantDigitsRoundLargeValuesToPowersOfTen()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var converter = Open();

            // Two significant digits turn 1234.5 into 1200. Three digits turn 12.345 into 12.3.
            Assert.Equal("1200 W", converter.ValueAndUnit_Significant_Unit(1234.5, Leistung, 2, Watt));
            Assert.Equal("12.3 W", converter.ValueAndUnit_Significant_Unit(12.345, Leistung, 3, Watt));
        }

        [Fact]
        public void DataThatBreaksTheSchemaIsRefused()
        {
            string broken = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
            // Replace removes every occurrence of the attribute. The copy gets a GUID name so
            // parallel runs don't collide.
            File.WriteAllText(broken, File.ReadAllText(Shipped("Unit-Conversion-DB.dat")).Replace(" param1=\"1000\"", ""));
            try
            {
                Assert.Throws<XmlSchemaValidationException>(() => new UnitConverter(broken, Shipped("Unit-Conversion-DB.xsd")));
            }
            finally
            {
                // Runs even when the assertion fails, so the broken copy never stays in the temp
                // folder.
                File.Delete(broken);
            }
        }
    }
}
