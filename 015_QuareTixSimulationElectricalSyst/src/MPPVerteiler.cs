/*
 * Passes one DC input voltage to its MppLeitung subcomponents and gathers their currents and STC
 * powers into totals, in two calls per time step chosen by `loop`. The first call waits for InU0
 * and copies it to each line's OutU. The second waits until each line has reported both values,
 * then writes the sums and the energy. Initialise builds the line list, so it must run before the
 * first step.
 */
using System.Collections.Generic;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Verteiler am Gleichstromeingang eines Wechselrichters: gibt dessen Eingangsspannung über je
    /// eine MppLeitung an die MPP-Tracker weiter, summiert deren Ströme und STC-Leistungen und
    /// zählt die übertragene Energie.
    /// </summary>
    public class MPPVerteiler : Component
    {
        private List<MppLeitung> leitungen;

        /// <summary>
        /// Kept from the first call so the energy in the second call uses the voltage of this step.
        /// </summary>
        private double spannung;

        public Port<double> InU0;

        public Port<double> OutI0;

        public Port<double> OutSTCPower;

        /// <summary>
        /// Energy of the step: summed current × voltage × info.StepSize.
        /// </summary>
        public SumPort E;

        public MPPVerteiler(string name, SimulationInfo info)
            : base(name, info)
        {
            leitungen = new List<MppLeitung>();
            InU0 = new Port<double>(this, "InU0", info, VoltageContext.Instance, PortClassification.Input);
            OutI0 = new Port<double>(this, "OutI0", info, CurrentContext.Instance, PortClassification.Output);
            OutSTCPower = new Port<double>(this, "OutSTCPower", info, PowerContext.Instance, PortClassification.Output);
            E = new SumPort(this, "E", info, EnergyContext.Instance, PortClassification.Output);
        }

        /// <summary>
        /// Loop 0 gives the voltage to every line; loop 1 waits until every line has its current and
        /// STC power.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            switch (loop)
            {
                case 0:
                    // Nothing goes to the lines until the inverter's voltage for this step is in.
                    if (!InU0.NewValueAvailable)
                    {
                        return SimulationStatus.Waiting;
                    }
                    spannung = InU0.NewValue;
                    foreach (MppLeitung leitung in leitungen)
                    {
                        leitung.OutU.NewValue = spannung;
                    }
                    loop++;
                    return SimulationStatus.Step;
                default:
                    // Sums start again at each call. An early Waiting drops the partial sums, and
                    // the next call adds all lines from the start. With no lines, both outputs are
                    // 0.
                    double strom = 0, stcLeistung = 0;
                    foreach (MppLeitung leitung in leitungen)
                    {
                        if (!leitung.InI.NewValueAvailable || !leitung.InSTCPower.NewValueAvailable)
                        {
                            return SimulationStatus.Waiting;
                        }
                        strom += leitung.InI.NewValue;
                        stcLeistung += leitung.InSTCPower.NewValue;
                    }
                    OutI0.NewValue = strom;
                    OutSTCPower.NewValue = stcLeistung;
                    // Example: lines with 8 A and 7.5 A at 600 V give OutI0 = 15.5 A and E = 9300
                    // W × StepSize.
                    E.NewValue = strom * spannung * info.StepSize;
                    loop = 0;
                    return SimulationStatus.Success;
            }
        }

        protected override void Initialise()
        {
            base.Initialise();
            // Cleared first so that running Initialise again does not add the lines twice.
            leitungen.Clear();
            foreach (SubComponent subComponent in SubComponents)
            {
                if (subComponent is MppLeitung)
                {
                    leitungen.Add((MppLeitung)subComponent);
                }
            }
        }
    }

    /// <summary>
    /// Leitung zwischen MPPVerteiler und einem MPP-Tracker: Spannung hin, Strom und STC-Leistung
    /// des Trackers zurück.
    /// </summary>
    public class MppLeitung : SubComponent
    {
        public Port<double> InI;

        public Port<double> OutU;

        public Port<double> InSTCPower;

        public MppLeitung(Component parent, string name)
            : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(MPPVerteiler));
            // Port names are built from the line's name, so each line needs a distinct name for
            // its ports to differ.
            InI = new Port<double>(this, name + "In", parent.Info, CurrentContext.Instance, PortClassification.Input);
            OutU = new Port<double>(this, name + "Out", parent.Info, VoltageContext.Instance, PortClassification.Output);
            InSTCPower = new Port<double>(this, name + "_InSTCPower", parent.Info, PowerContext.Instance, PortClassification.Input);
        }
    }
}
