/*
 * Distributes one supply voltage to every attached Leitung sub-component and sums the currents
 * they draw. Initialise collects the lines from the sub-components, so it must run before the
 * first time step. Phase 0 waits for the input voltage and sets it as each line's output voltage.
 * Phase 1 waits until every line has a new current, then outputs the total current and the energy
 * for the step and resets to phase 0.
 */
using System.Collections.Generic;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class Verteiler
        : Component
    {
        private List<Leitung> leitungen;

        private double[] leitungsWerte;

        private double spannung;

        private double summeStrom;

        public Port<double> InU0;

        public Port<double> OutI0;

        public SumPort E;

        public Verteiler(string name, SimulationInfo info)
            : base(name, info)
        {
            leitungen = new List<Leitung>();
            InU0 = new Port<double>(this, "InU0", info, VoltageContext.Instance, PortClassification.Input);
            OutI0 = new Port<double>(this, "OutI0", info, CurrentContext.Instance, PortClassification.Output);
            E = new SumPort(this, "E", info, EnergyContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus result = SimulationStatus.NoChange;
            int index;
            switch (loop)
            {
                case 0:
                    if (InU0.NewValueAvailable)
                    {
                        spannung = InU0.NewValue;
                        for (index = 0; index < leitungen.Count; index++)
                        {
                            leitungen[index].OutU.NewValue = spannung;
                        }
                        loop++;
                        result = SimulationStatus.InProgress;
                    }
                    break;
                case 1:
                    // With no lines the flag stays true, the sum stays 0 and the step completes at
                    // once.
                    bool alleVerfuegbar = true;
                    // The sum is rebuilt from zero on every call, so a partial total from an
                    // incomplete call is never carried over.
                    summeStrom = 0.0;
                    for (index = 0; index < leitungen.Count; index++)
                    {
                        if (leitungen[index].InI.NewValueAvailable)
                        {
                            summeStrom += leitungen[index].InI.NewValue;
                        }
                        else
                        {
                            alleVerfuegbar = false;
                            // One missing line current is enough to stay in phase 1 and report
                            // NoChange until a later call.
                            break;
                        }
                    }
                    if (alleVerfuegbar)
                    {
                        // Energy is total current × voltage × step: 3 A and 2 A at 230 V over 60
                        // gives 5 × 230 × 60 = 69000.
                        E.NewValue = summeStrom * spannung * info.StepSize;
                        OutI0.NewValue = summeStrom;
                        loop = 0;
                        result = SimulationStatus.Completed;
                    }
                    break;
            }

            return result;
        }

        protected override void Initialise()
        {
            base.Initialise();
            leitungsWerte = new double[leitungen.Count];
            foreach (SubComponent subComponent in SubComponents)
            {
                // The exact type comparison means instances of classes derived from Leitung are
                // not collected.
                if (subComponent.GetType() == typeof(Leitung))
                {
                    leitungen.Add((Leitung)subComponent);
                }
            }
        }
    }
}
