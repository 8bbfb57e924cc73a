using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Reflexionsverluste an der Moduloberfläche (Einfallswinkelkorrektur nach ASHRAE,
    /// IAM = 1 - WinkelK (1/cos θ - 1)): die gerichtete (anisotrope) Strahlung beim Einfallswinkel
    /// θ, die isotrope Strahlung bei 60°. Ausgang ist die Einstrahlung, die im Modul ankommt.
    /// </summary>
    public class Reflektion : Component
    {
        /// <summary>
        /// Koeffizient der Einfallswinkelkorrektur (b0).
        /// </summary>
        public Parameter<double> winkelK;

        public AveragePort cosEinfallsWinkelIn;
        public AveragePort einstrahlungIsotropIn;
        public AveragePort einstrahlungAnisotropIn;
        public AveragePort einstrahlungNettoOut;

        public Reflektion(string name, SimulationInfo info)
            : base(name, info)
        {
            winkelK = new Parameter<double>(this, "WinkelK", Faktor0bis1.Instance);

            cosEinfallsWinkelIn = new AveragePort(this, "CosEinfallsWinkelIn", info, AngleContext.Instance, PortClassification.Input);
            einstrahlungIsotropIn = new AveragePort(this, "EinStrahlungIsotropIn", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, "EinStrahlungAnisotropIn", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungNettoOut = new AveragePort(this, "einstrahlungNettoOut", info, RadiationContext.Instance, PortClassification.Output);
        }

        /// <summary>
        /// Anteil, der bei dem Einfallswinkel mit dem Cosinus cosTheta durch die Oberfläche geht (0 bis 1).
        /// </summary>
        private double Durchlass(double cosTheta)
        {
            if (cosTheta <= 0)
            {
                return 0;
            }
            return Math.Max(0, Math.Min(1, 1 - winkelK.Value * (1 / cosTheta - 1)));
        }

        protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {
            if (!cosEinfallsWinkelIn.NewValueAvailable || !einstrahlungIsotropIn.NewValueAvailable || !einstrahlungAnisotropIn.NewValueAvailable)
                return SimulationStatus.Wait;

            einstrahlungNettoOut.NewValue = einstrahlungAnisotropIn.NewValue * Durchlass(cosEinfallsWinkelIn.NewValue)
                + einstrahlungIsotropIn.NewValue * Durchlass(0.5);
            return SimulationStatus.Converged;
        }
    }
}
