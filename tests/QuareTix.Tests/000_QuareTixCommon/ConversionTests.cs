/*
 * Checks the culture-independent string conversions and the unit extension singleton. Both tests
 * change the thread's current culture and put it back in a finally block. The second test also
 * restores the singleton's chosen unit system, so other tests on the same thread see unchanged
 * global state.
 */
using System;
using System.Globalization;
using System.Threading;
using QuareTix.Common;
using Xunit;

namespace QuareTix.Tests.Common
{
    public class ConversionTests
    {
        [Fact]
        public void NumbersAreParsedAndWrittenInvariantWhateverTheUserCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes the decimal separator as a comma, so these asserts pass only
            // if the conversions ignore the user culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1234.5f, "1234.5".ToFloat());
                Assert.Equal("0.125", 0.125f.ToInvString());
                // The expected 3 shows that ToInt rounds "2.6" up rather than truncating it; the
                // next line expects an empty string to give 0 instead of throwing.
                Assert.Equal(3, "2.6".ToInt());
                Assert.Equal(0f, "".ToFloat());
                Assert.True("1".ToBool());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        static readonly Guid Temperatur = new Guid("852cc208-e64a-4b0a-9320-7713aca868ac");
        static readonly Guid GradC = new Guid("30a5f64c-d9d7-44d4-b79e-6ea79b14a1c4");
        static readonly Guid GradF = new Guid("6f6da637-219d-4ddb-ad5f-143db51c5662");

        [Fact]
        public void UnitExtensionShowsValuesInTheChosenUnitSystem()
        {
            var units = UnitExtension.Instance;
            var culture = Thread.CurrentThread.CurrentCulture;
            Guid before = units.UnitSystemID;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // After choosing the US system, the test expects CurrentSystem to report Imperial
                // and IsAWG to answer true.
                units.UnitSystemID = units.Systems.Find(s => s.System == UnitEnum.US).ID;
                Assert.Equal(UnitEnum.Imperial, units.CurrentSystem);
                Assert.True(units.IsAWG());
                Guid unit = Guid.Empty;
                // Value converts the base value into the current system's unit and hands back that
                // unit's ID through the ref argument. Here 20 with one decimal becomes 68 in the
                // unit whose sign is °F, and GetBasicValue turns 68 back into 20.
                Assert.Equal(68.0, units.Value(20.0, 1, Temperatur, ref unit));
                Assert.Equal(GradF, unit);
                Assert.Equal("°F", units.UnitSign(unit));
                Assert.Equal(20.0, units.GetBasicValue(68.0, GradF), 9);

                units.UnitSystemID = units.Systems.Find(s => s.System == UnitEnum.Metric).ID;
                Assert.Equal("20.0 °C", units.ValueAndUnit(20.0, 1, Temperatur));
                Assert.Equal(68.0, units.ValueFIX(20.0, 1, Temperatur, GradF));
                // An ID that is not among Systems is rejected with an ArgumentException.
                Assert.Throws<ArgumentException>(() => units.UnitSystemID = Guid.NewGuid());
            }
            finally
            {
                units.UnitSystemID = before;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
