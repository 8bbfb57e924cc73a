/*
 * Splits a horizontal global irradiance into diffuse and direct parts with a reduced Reindl
 * correlation. The correlation depends on the clearness index and the sine of the solar elevation.
 * Each time step waits for all four inputs and zeroes every output when the sun is well below the
 * horizon. Very low sun counts as fully diffuse; otherwise the global value is limited to the
 * extraterrestrial horizontal value before the piecewise correlation runs. A spectral loss
 * fraction then scales global and diffuse alike, and direct is their difference; a clear-sky value
 * I0·sin(elevation) and the ratio of the reduced global value to it are also emitted.
 */
using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Berechnung der diffesen und direkten Sonneneinstrahlung aus der horizontalen Gsamteinstrahlung nach Reindl, reduziert.
    /// </summary>
    public class EinstrahlungHorizontal_ReindlReduziert : Component
    {

        #region ports and parameters

        /// <summary>
        /// Fraction of irradiance lost to spectral deviation; Initialise forces it into [0, 1], and
        /// global and diffuse values are both multiplied by (1 − value).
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
        public AveragePort clearSkyRadiationOut;
        /// <summary>
        /// Registered under the port name "kt"; it carries the global irradiance after spectral
        /// losses divided by the clear-sky value, or 0 when that value is not positive.
        /// </summary>
        public AveragePort ClearnessIndexOut;

        #endregion ports and parameters

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Name der Komponente</param>
        /// <param name="info">Info-Objekt</param>
        public EinstrahlungHorizontal_ReindlReduziert(string name, SimulationInfo info) : base(name, info)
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
            clearSkyRadiationOut = new AveragePort(this, "clearSkyRadiationOut", info, RadiationContext.Instance, PortClassification.Output);
            ClearnessIndexOut = new AveragePort(this, "kt", info, Faktor0bis1.Instance, PortClassification.Output);
        }

        /// <summary>
        /// Berechnungen im Zeitschritt
        /// </summary>
        /// <param name="requestedStepSize">vorgeschlagene Schrittweite</param>
        /// <param name="requestedNextStepSize">vorgeschlagene nächste Schrittweite</param>
        /// <returns>Simulationsstatus</returns>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // The step is computed only once every input has a fresh value; otherwise new input is
            // requested and no output is written.
            if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable) return SimulationStatus.NewInputNeeded;

            double I = einstrahlungIn.NewValue;
            double I0 = einstrahlungExtrateristrischIn.NewValue;
            double ClearSky;
            double alpha = hoehenWinkelSonneIn.NewValue;
            double zeta = azimutSonneIn.NewValue;
            double Idirekt, Idiffus;

            // The elevation goes straight into Math.Sin, so it is taken in radians; H, the sine,
            // is what all later formulas use.
            double H = Math.Sin(alpha);
            if (H < -0.05) //in Anlehnung an Pvlib-Python
            {
                einstrahlungDiffusOut.NewValue = 0;
                einstrahlungDirektOut.NewValue = 0;
                einstrahlungOut.NewValue = 0;
                strahlungsEnergieOut.NewValue = 0;
                clearSkyRadiationOut.NewValue = 0;
                ClearnessIndexOut.NewValue = 0;
                return SimulationStatus.Feasible;
            }

            // Below a sine of 0.08 the whole global irradiance counts as diffuse, and it is not
            // limited by the extraterrestrial value.
            if (H < 0.08)
            {
                Idiffus = I;
            }
            else
            {
                Idiffus = DiffuseReindlHorizontalReduced(H, ref I, I0);
            }

            I *= 1.0 - verlusteSpektrumsAbweichung.Value;
            Idiffus *= 1.0 - verlusteSpektrumsAbweichung.Value;
            // Both values were scaled by the same factor, so direct keeps the share of global it
            // had before the losses.
            Idirekt = I - Idiffus;


            einstrahlungDiffusOut.NewValue = Idiffus;
            einstrahlungDirektOut.NewValue = Idirekt;
            // Math.Max keeps the clear-sky value at 0 for sines between −0.05 and 0, and the
            // clearness index output is then 0.
            ClearSky = ClearSkyRadiation(I0, Math.Max(H,0));
            clearSkyRadiationOut.NewValue = ClearSky;
            ClearnessIndexOut.NewValue = ClearSky > 0.0 ? I / ClearSky : 0.0;
            einstrahlungOut.NewValue = I;
            // Irradiance times the step size gives the energy of this step for the summing port.
            strahlungsEnergieOut.NewValue = I * info.StepSize;
            return SimulationStatus.Feasible;
        }

        /// <summary>
        /// Berechnung Clear sky Radiation für eine horizontale Fläche
        /// </summary>
        /// <param name="I0">Extrateristrische Einstrahlung</param>
        /// <param name="hoehenwinkel">Sinus des Höhenwinkels</param>
        /// <returns></returns>
        private double ClearSkyRadiation(double I0, double hoehenwinkel) {
            // The clear-sky value is the extraterrestrial irradiance projected onto the horizontal
            // plane, with no atmospheric attenuation.
            return I0 * hoehenwinkel;
        }

        /// <summary>
        /// Diffuse Einstrahlung auf horizontaler Ebene nach reduziertem Reindl-Modell.
        /// </summary>
        /// <param name="alpha">Sinus des Höhenwinkels der Sonne</param>
        /// <param name="I">Einstrahlung horizontal</param>
        /// <param name="I0">Extrateristrische Einstrahlung</param>
        /// <returns>Diffuse Einstrahlung</returns>
        private double DiffuseReindlHorizontalReduced(double alpha, ref double I, double I0)
        {
            double diffus;
            double alphah = I0 * alpha;
            if (I > alphah) I = alphah;
            double k = I / alphah;
            // Three ranges of k: up to 0.3, up to 0.78, above. Example with I0 = 1000 and sine
            // 0.5: I = 250 gives k = 0.5 and diffuse 250·(1.4 − 0.8745 + 0.0885) = 153.5, inside
            // the bounds 25 and 242.5; I = 400 gives k = 0.8 and 400·(0.3888 − 0.091) ≈ 119.1.
            if (k <= 0.3)
            {
                diffus = I * (1.02 - 0.254 * k + 0.0123 * alpha);
                // In the cloudy range the factor can exceed 1 at high sun, so diffuse is capped at
                // the global value.
                if (diffus > I) diffus = I;
            }
            else
            {
                if (k <= 0.78)
                {
                    diffus = I * (1.4 - 1.749 * k + 0.177 * alpha);
                    // In the middle range diffuse is held between 10 % and 97 % of global.
                    if (diffus > 0.97 * I) diffus = 0.97 * I;
                    if (diffus < 0.1 * I) diffus = 0.1 * I;
                }
                else
                {
                    diffus = I * (0.486 * k - 0.182 * alpha);
                    // In the clear range only the 10 % lower bound applies; the factor falls as
                    // the sun rises.
                    if (diffus < 0.1 * I) diffus = 0.1 * I;
                }
            }
            if (diffus < 0) diffus = 0;
            return diffus;
        }

        ///<inheritdoc/>
        protected override void Initialise()
        {
            base.Initialise();
            // Runs after base initialisation so the loaded value is known; values outside [0, 1]
            // are replaced through the string setter.
            if (verlusteSpektrumsAbweichung.Value > 1.0) verlusteSpektrumsAbweichung.SetValueFromString("1");
            if (verlusteSpektrumsAbweichung.Value < 0.0) verlusteSpektrumsAbweichung.SetValueFromString("0");
        }
    }
}
