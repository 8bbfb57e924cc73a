/*
 * Models a battery pack built from identical batteries, with BattReihe in series and BattParal in
 * parallel. Each time step runs in two phases tracked by the loop counter. Phase 0 waits for the
 * single battery voltage, scales it to pack voltage and passes the state of charge on. Phase 1
 * waits for the pack current and divides it into the current of one battery. Phase 1 then resets
 * loop so the next step starts with voltage again.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class Batterienpack
        : Component
    {
        public Parameter<double> BattReihe;

        public Parameter<double> BattParal;

        public Port<double> OutU;

        public Port<double> InUbatt;

        public Port<double> InI;

        public Port<double> OutIbatt;

        public Port<double> InSOC;

        public Port<double> OutSOC;

        private double spannungPack;

        private double spannungBatterie;

        private double stromPack;

        private double stromBatterie;

        private double kapazitaetPack;

        private double kapazitaetBatterie;

        public Batterienpack(string name, SimulationInfo info)
            : base(name, info)
        {
            BattReihe = new Parameter<double>(this, "BattReihe");
            BattParal = new Parameter<double>(this, "BattParal");
            InUbatt = new Port<double>(this, "InUbatt", info, VoltageContext.Instance, PortClassification.Input);
            InI = new Port<double>(this, "InI", info, CurrentContext.Instance, PortClassification.Input);
            InSOC = new Port<double>(this, "InSOC", info, SOCContext.Instance, PortClassification.Input);
            OutU = new Port<double>(this, "OutU", info, VoltageContext.Instance, PortClassification.Output);
            OutIbatt = new Port<double>(this, "OutIbatt", info, CurrentContext.Instance, PortClassification.Output);
            OutSOC = new Port<double>(this, "OutSOC", info, SOCContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus result = SimulationStatus.NoChange;
            // loop keeps its value between calls, so a step that found no new input resumes in the
            // same phase and reports NoChange.
            switch (loop)
            {
                case 0:
                    if (InUbatt.NewValueAvailable)
                    {
                        spannungBatterie = InUbatt.NewValue;
                        // Series cells add their voltages: 3.6 V per battery with BattReihe 10
                        // gives a 36 V pack.
                        spannungPack = spannungBatterie * BattReihe.Value;
                        kapazitaetPack = kapazitaetBatterie * BattParal.Value;
                        OutU.NewValue = spannungPack;
                        // Every cell has the same state of charge, so the pack has it too.
                        OutSOC.NewValue = InSOC.NewValue;
                        loop++;
                        result = SimulationStatus.InProgress;
                    }
                    break;
                case 1:
                    if (InI.NewValueAvailable)
                    {
                        stromPack = InI.NewValue;
                        // Parallel strings share the current evenly: 20 A with BattParal 4 gives 5
                        // A per battery; BattParal 0 makes this a double division by zero, giving
                        // infinity or NaN.
                        stromBatterie = stromPack / BattParal.Value;
                        OutIbatt.NewValue = stromBatterie;
                        // Resetting to phase 0 means the next time step waits for a fresh battery
                        // voltage before any current is read.
                        loop = 0;
                        result = SimulationStatus.Completed;
                    }
                    break;
            }

            return result;
        }
    }
}
