using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;

namespace QuareTix.Tests.Program.Pages
{
    /// <summary>
    /// The wiring limits dialog (FormRandbedingungen) keeps the sizing factor limits within the
    /// range the value list (GuiData.gui) gives for them, as it does when it opens.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class ValueLimitsTests
    {
        public ValueLimitsTests(ProgramSession session)
        {
        }

        [Fact]
        public void WiringLimitsDialogClampsSizingFactorsToTheListedRange()
        {
            Load.LoadNewProjectTemplate();
            // Fresh limits as a new model makes them: their ids are the resource keys' ids.
            var limits = new VerschaltungsGrenzen();
            ModelClass.Instance.InverterData.Verschaltungsgrenzen = limits;
            limits.AbsMinDimFaktor.Value = 0.3;
            limits.AbsMaxDimFaktor.Value = 2.0;

            using (var form = new FormRandbedingungen())
            {
                // The listed range of the sizing factor is 0.5 .. 1.5.
                Assert.Equal(0.5, limits.AbsMinDimFaktor.Value, 6);
                Assert.Equal(1.5, limits.AbsMaxDimFaktor.Value, 6);
            }
        }
    }
}
