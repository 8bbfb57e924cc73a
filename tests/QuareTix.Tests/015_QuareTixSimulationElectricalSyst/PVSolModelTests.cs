using QuareTix.SimulationElectricalSystems;
using Xunit;

namespace QuareTix.Tests.SimulationElectricalSystems
{
    /// <summary>
    /// Part-load values from the STC values, as 003's PVModuleCalculator asks for them.
    /// </summary>
    public class PVSolModelTests
    {
        /// <summary>
        /// Module Uoc 37.5 V, Isc 8.7 A, Umpp 30.5 V, Impp 8.2 A. The one-diode fit gives
        /// a = (Isc - Impp)(2 Umpp - Uoc) / (Impp + (Isc - Impp) ln(1 - Impp/Isc))
        ///   = 0.5 · 23.5 / (8.2 - 0.5 · 2.85647) = 1.73515 V;
        /// at 200 W/m² the photocurrent is 1.74 A and Uoc = 37.5 V + a ln 0.2 = 34.7074 V. The part-load
        /// MPP lies on that curve; with the lower voltage its power stays a little below 0.2 of the
        /// STC power (0.96 of it here).
        /// </summary>
        [Fact]
        public void PartLoadValuesFollowFromTheOneDiodeFit()
        {
            Assert.True(PVSolModel.CalcutateStandardParameters(37.5, 8.7, 30.5, 8.2, 0));

            Assert.Equal(200, PVSolModel.ModelParameter.GTL);
            Assert.Equal(1.74, PVSolModel.ModelParameter.IscTL, 3);
            Assert.Equal(34.7074, PVSolModel.ModelParameter.UocTL, 3);
            double pTL = PVSolModel.ModelParameter.UmppTL * PVSolModel.ModelParameter.ImppTL;
            Assert.InRange(pTL / (0.2 * 30.5 * 8.2), 0.9, 1.0);
            Assert.InRange(PVSolModel.ModelParameter.UmppTL, 0.5 * 34.7074, 34.7074);
        }

        [Fact]
        public void ValuesWithoutAKneeGiveNoFit()
        {
            // Impp at or above Isc, or Umpp below Uoc/2, describes no diode curve.
            Assert.False(PVSolModel.CalcutateStandardParameters(37.5, 8.2, 30.5, 8.2, 0));
            Assert.False(PVSolModel.CalcutateStandardParameters(37.5, 8.7, 18.0, 8.2, 0));
        }
    }
}
