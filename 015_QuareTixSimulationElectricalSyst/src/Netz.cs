/*
 * Models the grid connection as a fixed voltage source that meters energy. Phase 0 puts the Unetz
 * parameter on OutUnetz without waiting for any input. Phase 1 waits for the grid current,
 * converts it to power after losses, and books that power times the step size. The energy goes to
 * the feed-in meter when positive and to the draw meter otherwise, while E keeps the signed total.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class Netz
        : Component
    {
        public Parameter<double> Unetz;

        public Parameter<double> Gesamtverluste;

        public Port<double> InInetz;

        public Port<double> OutUnetz;

        public SumPort ZaehlerEinspeisung;

        public SumPort ZaehlerNetzBezug;

        public SumPort E;

        private double strom;

        private double leistung;

        public Netz(string name, SimulationInfo info)
            : base(name, info)
        {
            Unetz = new Parameter<double>(this, "Unetz");
            Gesamtverluste = new Parameter<double>(this, "Gesamtverluste");
            InInetz = new Port<double>(this, "InInetz", info, CurrentContext.Instance, PortClassification.Input);
            OutUnetz = new Port<double>(this, "OutUnetz", info, VoltageContext.Instance, PortClassification.Output);
            E = new SumPort(this, "E", info, EnergyContext.Instance, PortClassification.Output);
            ZaehlerEinspeisung = new SumPort(this, "ZaehlerEinspeisung", info, EnergyContext.Instance, PortClassification.Output);
            ZaehlerNetzBezug = new SumPort(this, "ZaehlerNetzBezug", info, EnergyContext.Instance, PortClassification.Output);
        }

        private void BerechneLeistung()
        {
            // Gesamtverluste is a fraction removed from the power: 0.05 losses, 230 V and 10 A
            // give 0.95 × 230 × 10 = 2185.
            leistung = (1.0 - Gesamtverluste.Value) * Unetz.Value * strom;
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus result = SimulationStatus.NoChange;
            switch (loop)
            {
                case 0:
                    OutUnetz.NewValue = Unetz.Value;
                    loop++;
                    result = SimulationStatus.InProgress;
                    break;
                case 1:
                    if (InInetz.NewValueAvailable)
                    {
                        strom = InInetz.NewValue;
                        BerechneLeistung();
                        // Positive power counts as feed-in; zero falls into the else branch, where
                        // both meters get 0.
                        if (leistung > 0.0)
                        {
                            ZaehlerEinspeisung.NewValue = leistung * info.StepSize;
                            ZaehlerNetzBezug.NewValue = 0.0;
                        }
                        else
                        {
                            ZaehlerEinspeisung.NewValue = 0.0;
                            // The sign is flipped so the draw meter only ever accumulates
                            // non-negative energy.
                            ZaehlerNetzBezug.NewValue = -leistung * info.StepSize;
                        }
                        // E is signed, so feed-in and draw cancel in its sum.
                        E.NewValue = leistung * info.StepSize;
                        loop = 0;
                        result = SimulationStatus.Completed;
                    }
                    break;
            }

            return result;
        }
    }
}
