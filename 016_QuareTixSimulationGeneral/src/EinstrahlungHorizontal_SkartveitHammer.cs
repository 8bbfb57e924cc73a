/*
 * Splits a horizontal global irradiance into diffuse and direct parts with the Skartveit–Hammer
 * correlation. The time step waits for all inputs, zeroes the outputs below a sine of −0.05 and
 * treats sines below 0.08 as fully diffuse. Otherwise it derives diffuse from the clearness index,
 * scales global and diffuse by the spectral loss factor and takes direct as the difference.
 * DiffuseHorizontal picks elevation-dependent coefficients and maps the clearness index through
 * the sine ramp CalcX to a variable x in [0, 1]. It then maps x through Disvsc to a beam share,
 * and for very clear skies it holds the beam irradiance fixed.
 */
using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Berechnung der diffesen und direkten Sonneneinstrahlung aus der horizontalen Gsamteinstrahlung nach Skartveit und Hammer.
    /// </summary>
    public class EinstrahlungHorizontal_SkartveitHammer : Component
    {

        #region ports and parameters

        /// <summary>
        /// Fraction lost to spectral deviation, clamped to [0, 1] in Initialise and applied as the
        /// factor (1 − value) to global and diffuse.
        /// </summary>
        public Parameter<double> verlusteSpektrumsAbweichung;

        public AveragePort einstrahlungIn;
        public AveragePort einstrahlungExtrateristrischIn;
        public AveragePort hoehenWinkelSonneIn;
        public AveragePort azimutSonneIn;

        public AveragePort einstrahlungDiffusOut;
        public AveragePort einstrahlungDirektOut;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieOut;

        #endregion ports and parameters

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Name der Komponente</param>
        /// <param name="info">Info-Objekt</param>
        public EinstrahlungHorizontal_SkartveitHammer(string name, SimulationInfo info) : base(name, info)
        {
            verlusteSpektrumsAbweichung = new Parameter<double>(this, "Verluste durch spektrale Änderung", Faktor0bis1.Instance);

            einstrahlungIn = new AveragePort(this, "einstrahlungIn", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungExtrateristrischIn = new AveragePort(this, "einstrahlungExtrateristrischIn", info, RadiationContext.Instance, PortClassification.Input);
            hoehenWinkelSonneIn = new AveragePort(this, "hoehenWinkelSonneIn", info, AngleContext.Instance, PortClassification.Input);
            azimutSonneIn = new AveragePort(this, "azimutSonneIn", info, AngleContext.Instance, PortClassification.Input);

            einstrahlungDirektOut = new AveragePort(this, "einstrahlungDirektOut", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungDiffusOut = new AveragePort(this, "einstrahlungDiffusOut", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, "einstrahlungOut", info, RadiationContext.Instance, PortClassification.Output);
            strahlungsEnergieOut = new SumPort(this, "strahlungsEnergieOut", info, RadiationEnergyContext.Instance, PortClassification.Output);
        }

        /// <summary>
        /// Berechnungen im Zeitschritt
        /// </summary>
        /// <param name="requestedStepSize">vorgeschlagene Schrittweite</param>
        /// <param name="requestedNextStepSize">vorgeschlagene nächste Schrittweite</param>
        /// <returns>Simulationsstatus</returns>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Nothing is computed until every input has a fresh value; new input is requested
            // instead.
            if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable) return SimulationStatus.NewInputNeeded;

            double I = einstrahlungIn.NewValue;
            double I0 = einstrahlungExtrateristrischIn.NewValue;
            double alpha = hoehenWinkelSonneIn.NewValue;
            double zeta = azimutSonneIn.NewValue;
            double Idirekt;

            // Math.Sin takes the elevation in radians; the sine H is what the correlation
            // receives.
            double H = Math.Sin(alpha);
            if (H < -0.05) //in Anlehnung an Pvlib-Python
            {
                einstrahlungDiffusOut.NewValue = 0;
                einstrahlungDirektOut.NewValue = 0;
                einstrahlungOut.NewValue = 0;
                strahlungsEnergieOut.NewValue = 0;
                return SimulationStatus.Feasible;
            }

            double Idiffus;
            if (H < 0.08)
            {
                Idiffus = I;
            }
            else
            {
                Idiffus = DiffuseHorizontal(H, ref I, I0);   //disanvb aus der horizontalen GESAMTEINSTRAHLUNG
            }

            I *= 1.0 - verlusteSpektrumsAbweichung.Value;
            Idiffus *= 1.0 - verlusteSpektrumsAbweichung.Value;
            // Both values carry the same loss factor, so direct keeps its share of global.
            Idirekt = I - Idiffus;


            einstrahlungDiffusOut.NewValue = Idiffus;
            einstrahlungDirektOut.NewValue = Idirekt;
            einstrahlungOut.NewValue = I;
            // Irradiance times the step size gives the energy of this step for the summing port.
            strahlungsEnergieOut.NewValue = I * info.StepSize;
            return SimulationStatus.Feasible;
        }

        /// <summary>
        /// Diffuse Einstrahlung auf horizontaler Ebene nach Skartveit und Hammer.
        /// Idiffus = 0,5 [1+sin(pi(x-x_t)/(x_u-x_t)-0,5)]	    mit x=ID/(I*sin(alpha)) [wenn x>1 wird =1]
        ////x_t e [0,2; 0,8]; x_u e [x_t; 0,75*omega]
        /// </summary>
        /// <param name="alpha">Sinus des Höhenwinkels der Sonne</param>
        /// <param name="I">Einstrahlung horizontal</param>
        /// <param name="I0">Extrateristrische Einstrahlung</param>
        /// <returns>Diffuse Einstrahlung</returns>
        private double DiffuseHorizontal(double alpha, ref double I, double I0) 
        {
            double Idiffuseh;

            double alphaGrad;

            double ktmin = 0.2; // Parameter der Funktion
            double ktmax = 1.09; // Parameter der Funktion
            double a = 0.27;    // Parameter der Funktion
            double b = 0;       // Parameter der Funktion
            double omega;       // Parameter der Funktion
            double c;           // Parameter der Funktion

            // The sine is turned back into an elevation in degrees, which the coefficient formulas
            // and the 35° switch use.
            alphaGrad = Math.Asin(alpha) * 180.0 / Math.PI;
            // omega rises and c falls with elevation, with other constants above 35°. At 30°:
            // exp(−1.8) ≈ 0.1653, omega ≈ 0.7357, c ≈ 0.1960.
            if (alphaGrad <= 35)
            {
                omega = 0.82 - 0.51 * Math.Exp(-0.06 * alphaGrad);
                c = 0.12 + 0.46 * Math.Exp(-0.06 * alphaGrad);
            }
            else
            {
                omega = 0.87 - 0.56 * Math.Exp(-0.06 * alphaGrad);
                c = 0.15 + 0.43 * Math.Exp(-0.06 * alphaGrad);
            }

            double I0h = alpha * I0;
            if (I > I0h) I = I0h;
            double k = I / I0h;

            // At or below a clearness index of 0.2 the whole global irradiance counts as diffuse.
            if (k <= ktmin)
            {
                Idiffuseh = I;
            }
            else
            {
                double x;

                // Above ktmax·omega the ramp is evaluated at that limit, so x stops changing with
                // k.
                if (k <= ktmax * omega)
                {
                    x = CalcX(k, ktmin, omega);
                }
                else
                {
                    x = CalcX(ktmax * omega, ktmin, omega);
                }

                // disanvb is the beam share of global: (1 − c)(a√x + b·x + (1 − a − b)x²). At 30°
                // with I = 250 and I0h = 500 (k = 0.5 ≤ 0.802): x ≈ 0.594, disanvb ≈ 0.804·(0.208
                // + 0.257) ≈ 0.374, diffuse ≈ 250·0.626 ≈ 156.5.
                double disanvb = 1 - Disvsc(x, a, b, c);

                if (k <= ktmax * omega)
                {
                    Idiffuseh = I * (1 - disanvb);
                }
                else
                {
                    // Since I/k equals I0h, direct becomes I0h·ktmax·omega·disanvb, a fixed value;
                    // any global irradiance beyond it goes to diffuse.
                    Idiffuseh = I * (1 - ktmax * omega * (disanvb / k));
                }
            }
            // Negative diffuse results are set to 0.
            if (Idiffuseh < 0) Idiffuseh = 0;
            return Idiffuseh;
        }

        /// <summary>
        /// Hilfsfunktion
        /// </summary>
        /// <param name="x">x-Wert</param>
        /// <param name="xtmin">x-Wert xtmin</param>
        /// <param name="omega">x-Wert Omega</param>
        /// <returns></returns>
        private double CalcX(double x, double xtmin, double omega)
        {
            // The sine ramp returns 0 at x = xtmin and 1 at x = omega and rises smoothly between
            // them; inputs above omega pass the peak and give values below 1.
            return (0.5 * (1 + Math.Sin(Math.PI * ((x - xtmin) / (omega - xtmin) - 0.5))));

        }

        /// <summary>
        /// DISANVB
        /// </summary>
        /// <param name="x">Funktionsvariable</param>
        /// <param name="a">Parameter</param>
        /// <param name="b">Parameter</param>
        /// <param name="c">Parameter</param>
        /// <returns></returns>
        private double Disvsc(double x, double a, double b, double c)
        {

            // Returns one minus the beam share. Because b is 0, the linear term drops out, and x =
            // 0 gives 1, meaning no beam.
            return (1 - (1 - c) * (a * Math.Sqrt(x) + b * x + (1 - a - b) * x * x));

        }

        ///<inheritdoc/>
        protected override void Initialise()
        {
            base.Initialise();
            // Applied after base initialisation: values outside [0, 1] are replaced through the
            // string setter.
            if (verlusteSpektrumsAbweichung.Value > 1.0) verlusteSpektrumsAbweichung.SetValueFromString("1");
            if (verlusteSpektrumsAbweichung.Value < 0.0) verlusteSpektrumsAbweichung.SetValueFromString("0");
        }
    }
}
