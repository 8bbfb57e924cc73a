/*
 * Builds verification models by hand, without a database, and runs the check classes directly. A
 * check returns false on failure and adds one entry per offending field to the errors dictionary.
 * The dictionary is keyed by property name, with the tracker index appended for trackers.
 */
using System.Collections.Generic;
using QuareTix.PVSOL;
using QuareTix.ViewModels;
using Xunit;

namespace QuareTix.Tests.BL
{
    /// <summary>
    /// The checks behind the module and inverter editors' OK button.
    /// </summary>
    public class VerificationTests
    {
        [Fact]
        public void Module_temperature_coefficients_need_their_physical_signs()
        {
            // Both signs are reversed, so both fields are reported, voltage first.
            var module = new DbPvModuleViewModel { VoltageCoefficient = 120, CurrentCoefficient = -3 };
            var errors = new Dictionary<string, string>();

            Assert.False(new PVModuleVerfication(module).CheckTemperaturKoeffizienten(ref errors));
            Assert.Equal(new[] { "VoltageCoefficient", "CurrentCoefficient" }, errors.Keys);
        }

        [Fact]
        public void Mpp_trackers_must_fit_the_input_voltage_and_match_when_asked()
        {
            var model = new PVInvGridConnVerficationModel
            {
                DC_PowerRating = 5, MaxDC_Power = 5, AC_PowerRating = 4.6, MaxAC_Power = 4.6, MaxInputVoltageDC = 600, NominalVoltageDC = 400
            };
            model.MppList.Add(new VerificationMPP { U_MPP_Min = 150, U_MPP_Max = 500 });
            model.MppList.Add(new VerificationMPP { U_MPP_Min = 150, U_MPP_Max = 650 });
            var errors = new Dictionary<string, string>();

            // Without matching, only the second tracker's maximum of 650 above the 600 V maximum
            // input voltage is an error, keyed with index 1.
            Assert.False(new PVInvGridConnVerfication(model).CheckModules(errors, false));
            Assert.Equal(new[] { "U_MPP_Max1" }, errors.Keys);

            model.MppList[1].U_MPP_Max = 500.004;
            // With matching asked, 500.004 against 500 still counts as equal, so a difference of
            // 0.004 passes.
            Assert.True(new PVInvGridConnVerfication(model).CheckModules(errors = new Dictionary<string, string>(), true));
            model.MppList[1].U_MPP_Min = 200;
            // A different minimum breaks matching and is reported once for tracker 1 as a whole.
            Assert.False(new PVInvGridConnVerfication(model).CheckModules(errors, true));
            Assert.Equal(new[] { "MppTracker1" }, errors.Keys);
        }
    }
}
