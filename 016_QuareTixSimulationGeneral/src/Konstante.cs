using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Gibt in jedem Zeitschritt den Wert des Parameters aus (z. B. eine feste Temperatur,
    /// Einstrahlung oder Spannung).
    /// </summary>
    public class Konstante : Component
    {
        public Parameter<double> wert;
        public Port<double> wertOut;

        public Konstante(string name, SimulationInfo info)
            : base(name, info)
        {
            wert = new Parameter<double>(this, "Wert");
            wertOut = new Port<double>(this, "WertOut", info, UnspecificContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {
            wertOut.NewValue = wert.Value;
            return SimulationStatus.Converged;
        }
    }
}
