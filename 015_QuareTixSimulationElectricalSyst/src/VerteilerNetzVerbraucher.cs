/*
 * Splits each time step into two passes, counted by the inherited loop field. The first pass waits
 * for the grid voltage, copies it unchanged to the PV and consumer voltage outputs, and ends with
 * Step. The second pass waits for both returned currents, sends their difference to the grid, and
 * ends with Success. Resetting loop to 0 makes the next time step start again with the voltage.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Netzanschluss mit Eigenverbrauch: gibt die Netzspannung an die PV-Anlage und den Verbraucher
    /// weiter; ins Netz fließt der PV-Strom abzüglich des Verbraucherstroms (negativ: Netzbezug).
    /// </summary>
    public class VerteilerNetzVerbraucher : Component
    {
        /// <summary>Netzspannung.</summary>
        public Port<double> InU0;
        /// <summary>Strom ins Netz.</summary>
        public Port<double> OutI0;
        /// <summary>Spannung an die PV-Anlage.</summary>
        public Port<double> OutU;
        /// <summary>Strom der PV-Anlage.</summary>
        public Port<double> InI;
        /// <summary>Spannung am Verbraucher.</summary>
        public Port<double> OutUVer;
        /// <summary>Strom des Verbrauchers.</summary>
        public Port<double> InIVer_soll;

        public VerteilerNetzVerbraucher(string name, SimulationInfo info)
            : base(name, info)
        {
            InU0 = new Port<double>(this, "InU0", info, VoltageContext.Instance, PortClassification.Input);
            OutI0 = new Port<double>(this, "OutI0", info, CurrentContext.Instance, PortClassification.Output);
            OutU = new Port<double>(this, "OutU", info, VoltageContext.Instance, PortClassification.Output);
            InI = new Port<double>(this, "InI", info, CurrentContext.Instance, PortClassification.Input);
            OutUVer = new Port<double>(this, "OutUVer", info, VoltageContext.Instance, PortClassification.Output);
            InIVer_soll = new Port<double>(this, "InIVer_soll", info, CurrentContext.Instance, PortClassification.Input);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            switch (loop)
            {
                case 0:
                    // Without a new grid voltage nothing is written and loop stays 0, so this pass
                    // runs again on the next call.
                    if (!InU0.NewValueAvailable)
                    {
                        return SimulationStatus.Waiting;
                    }
                    OutU.NewValue = InU0.NewValue;
                    OutUVer.NewValue = InU0.NewValue;
                    loop++;
                    return SimulationStatus.Step;
                // Any loop value other than 0 lands here. The voltage is therefore not sent again
                // while this pass keeps returning Waiting for either current.
                default:
                    if (!InI.NewValueAvailable || !InIVer_soll.NewValueAvailable)
                    {
                        return SimulationStatus.Waiting;
                    }
                    // The value is positive when PV delivers more than the consumer draws. For
                    // example, 8 A from PV with 5 A drawn gives 3 A into the grid, while 2 A with
                    // 5 A drawn gives -3 A taken from the grid.
                    OutI0.NewValue = InI.NewValue - InIVer_soll.NewValue;
                    loop = 0;
                    return SimulationStatus.Success;
            }
        }
    }
}
