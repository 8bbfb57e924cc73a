/*
 * Turns the current the island grid draws from this generator into the fuel used in each time
 * step. Initialise must run before SimulateTimeStep, because it builds the consumption curve that
 * the step reads: a spline through the Auslastung and Verbrauch parameter arrays. Each step waits
 * for both current and voltage and takes their product as power. It then reads litres per hour
 * from the curve at power divided by Pnenn and scales that to the step length.
 */
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Zusatzgenerator (z. B. Diesel) im Inselnetz: liefert den Strom, den das Inselnetz von ihm
    /// abruft, und verbraucht dafür Brennstoff nach seiner Verbrauchskennlinie (Verbrauch in l/h
    /// über der Auslastung, dem Anteil an der Nennleistung).
    /// </summary>
    public class Zusatzgenerator : Component
    {
        public Parameter<double> Pnenn;
        public ParameterArray<double> Verbrauch;
        public ParameterArray<double> Auslastung;

        /// <summary>Abgerufener Strom.</summary>
        public Port<double> InI;
        /// <summary>Spannung des Inselnetzes.</summary>
        public Port<double> InU;

        public SumPort Brennstoffverbrauch;

        private Spline verbrauchsKennlinie;

        public Zusatzgenerator(string name, SimulationInfo info)
            : base(name, info)
        {
            Pnenn = new Parameter<double>(this, "Pnenn", PowerContext.Instance);
            Verbrauch = new ParameterArray<double>(this, "Verbrauch");
            Auslastung = new ParameterArray<double>(this, "Auslastung", Faktor0bis1.Instance);
            InI = new Port<double>(this, "InI", info, CurrentContext.Instance, PortClassification.Input);
            InU = new Port<double>(this, "InU", info, VoltageContext.Instance, PortClassification.Input);
            Brennstoffverbrauch = new SumPort(this, "Brennstoffverbrauch", info, UnspecificContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!InI.NewValueAvailable || !InU.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }
            double leistung = InI.NewValue * InU.NewValue;
            double literProStunde = 0;
            // Zero or negative power uses no fuel and skips the curve. For example, 230 V × 10 A =
            // 2300 W with Pnenn of 4600 W reads the curve at 0.5.
            if (leistung > 0)
            {
                literProStunde = verbrauchsKennlinie.GetY(leistung / Pnenn.Value);
            }
            // Scales litres per hour by StepSize / 3600. For example, 2 l/h with a StepSize of 900
            // gives 2 × 900 / 3600 = 0.5 l.
            Brennstoffverbrauch.NewValue = literProStunde * info.StepSize / 3600.0;
            return SimulationStatus.Success;
        }

        protected override void Initialise()
        {
            base.Initialise();
            verbrauchsKennlinie = new Spline(Auslastung.Value, Verbrauch.Value);
        }
    }
}
