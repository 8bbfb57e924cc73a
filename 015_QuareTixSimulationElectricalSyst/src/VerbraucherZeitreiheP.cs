/*
 * Simulates a load whose power demand follows a time series of start times and power values. Each
 * time step averages that demand over the step interval. It converts the average to a current
 * using the supplied voltage and outputs current, average power and energy. aktuellerIndex
 * persists between steps and only moves forward, so each call starts its search where the last one
 * stopped. Initialise must run first, because it sets the spacing used to decide when a series
 * entry has ended.
 */
using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class VerbraucherZeitreiheP
        : Component
    {
        private double zeitschritt;

        public ParameterArray<double> ZeitReihe;

        public ParameterArray<double> verbrauch;

        public Port<double> InU;

        public Port<double> OutI;

        public SumPort E;

        public AveragePort P;

        public StateVariable<int> aktuellerIndex;

        public VerbraucherZeitreiheP(string name, SimulationInfo info)
            : base(name, info)
        {
            ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", TimeContext.Instance);
            verbrauch = new ParameterArray<double>(this, "verbrauch", PowerContext.Instance);
            aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
            InU = new Port<double>(this, "InU", info, VoltageContext.Instance, PortClassification.Input);
            OutI = new Port<double>(this, "OutI", info, CurrentContext.Instance, PortClassification.Output);
            E = new SumPort(this, "E", info, EnergyContext.Instance, PortClassification.Output);
            P = new AveragePort(this, "P", info, PowerContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus result = SimulationStatus.NoChange;
            if (InU.NewValueAvailable)
            {
                double spannung = InU.NewValue;
                double leistung;
                double startZeit = info.SimulationTime;
                double endZeit = info.SimulationTime + info.StepSize;
                // A step lying wholly before the first series time draws no power.
                if (startZeit < ZeitReihe[0] && endZeit <= ZeitReihe[0])
                {
                    leistung = 0.0;
                }
                else
                {
                    int startIndex = aktuellerIndex.Value;
                    // Advances while entry i ends, at its start plus the fixed spacing, before the
                    // step end, but never past the last entry, which then holds on to its power.
                    while (ZeitReihe[aktuellerIndex.Value] + zeitschritt < endZeit && aktuellerIndex.Value + 1 < ZeitReihe.Value.Length)
                        aktuellerIndex.Value += 1;
                    if (startIndex == aktuellerIndex.Value)
                    {
                        // The whole step falls inside one entry, so its power is used unchanged.
                        leistung = verbrauch[aktuellerIndex.Value];
                    }
                    else
                    {
                        // Time-weighted average over the entries the step spans: times 0, 10, 20,
                        // power 100, 200, 300 and a step from 5 to 15 give (100 × 5 + 200 × 5) /
                        // 10 = 150.
                        leistung = verbrauch[startIndex] * Math.Abs(ZeitReihe[startIndex + 1] - startZeit);
                        for (int index = startIndex + 1; index < aktuellerIndex.Value; index++)
                        {
                            leistung += verbrauch[index] * Math.Abs(ZeitReihe[index + 1] - ZeitReihe[index]);
                        }
                        leistung += verbrauch[aktuellerIndex.Value] * Math.Abs(endZeit - ZeitReihe[aktuellerIndex.Value]);
                        leistung /= info.StepSize;
                    }
                }
                // A voltage of 0 makes this double division return infinity or NaN.
                double strom = leistung / spannung;
                OutI.NewValue = strom;
                P.NewValue = leistung;
                E.NewValue = leistung * info.StepSize;
                result = SimulationStatus.Completed;
            }
            return result;
        }

        protected override void Initialise()
        {
            base.Initialise();
            // The spacing is taken from the first two entries, so the series is treated as evenly
            // spaced; with fewer than two entries the simulation step size is used instead.
            if (!(ZeitReihe.Value.Length < 2))
            {
                zeitschritt = ZeitReihe[1] - ZeitReihe[0];
            }
            else
            {
                zeitschritt = info.StepSize;
            }
        }
    }
}
