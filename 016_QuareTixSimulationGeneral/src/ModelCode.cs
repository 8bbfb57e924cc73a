/*
 * Four simulation components that each wait until all their input ports have new values, then
 * compute and write their output ports once per time step. OnOffController switches a boolean
 * output with hysteresis between two thresholds, and picks those thresholds from a time-indexed
 * table. Verschattung scales incoming irradiance by the unshaded fraction.
 * EinstrahlungHorizontal_ErbsKleinDuffie splits global horizontal irradiance into diffuse and
 * direct parts. EinstrahlungGeneigteFlaeche_HayDavies turns horizontal direct and diffuse
 * irradiance into beam, circumsolar, sky and ground-reflected parts on a tilted surface. Each of
 * these components turns irradiance into energy by multiplying it by info.StepSize.
 */
using System;

using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Two-point controller with hysteresis: it switches on when the input falls below the lower
    /// threshold and switches off when the input rises above the upper threshold. Between the
    /// thresholds it keeps its last state, held in Ein. Example with thresholds 20/25: an input of
    /// 19 switches it on, 23 leaves it on, and 26 switches it off.
    /// </summary>
    public class OnOffController : Component
    {

        //Parameter
        public ParameterArray<double> ZeitReihe;
        public ParameterArray<double> UntereSchwelle;
        public ParameterArray<double> ObereSchwelle;

        //aktueller Datenindex
        public StateVariable<int> aktuellerIndex;
        public StateVariable<bool> Ein;
        //Eingang der Regelgröße
        public Port<double> Regelgroesse;
        //Ausgang der Stellgröße

        public Port<bool> OnOffOut; //true = ein; false = aus



        public OnOffController(String name, SimulationInfo info)
            : base(name, info)
        {
            ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", TimeContext.Instance);
            UntereSchwelle = new ParameterArray<double>(this, "UntereSchwelle", TemperatureContext.Instance);
            ObereSchwelle = new ParameterArray<double>(this, "ObereSchwelle", TemperatureContext.Instance);

            aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);

            Ein = new StateVariable<bool>(this, "Ein", info);
            OnOffOut = new Port<bool>(this, "OnOffOut", info, PortClassification.Output);
            Regelgroesse = new Port<double>(this, "Regelgroesse", info, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Falls aktueller Wert noch nicht berechnet wurde, geht es nicht weiter
            if (!Regelgroesse.NewValueAvailable)
                return SimulationStatus.NoValueAvailable;

            //Zuweisung des aktuellen Zeitpunktes
            double t = info.SimulationTime;

            //Speichern im lokalen Block
            double minValue = Regelgroesse.NewValue;

            double untereSchwelleWert, obereSchwelleWert;
            // Chooses the threshold pair that applies at the current time.
            if (t < ZeitReihe[0])
            {
                //vor dem ersten Zeitpunkt die ersten Werte benutzen
                untereSchwelleWert = UntereSchwelle[0];
                obereSchwelleWert = ObereSchwelle[0];
            }
            else if (t >= ZeitReihe[ZeitReihe.Value.Length - 1] || aktuellerIndex.Value + 1 == ZeitReihe.Value.Length)
            {
                untereSchwelleWert = UntereSchwelle[ZeitReihe.Value.Length - 1];
                obereSchwelleWert = ObereSchwelle[ZeitReihe.Value.Length - 1];
            }
            else
            {
                // Advances the index while the next breakpoint lies at or before t, so a time
                // equal to a breakpoint already uses that breakpoint's thresholds. Example:
                // ZeitReihe {0, 10, 20}, t = 15 moves the index from 0 to 1 and selects entry 1.
                while (ZeitReihe[aktuellerIndex.Value + 1] <= t)
                {
                    if (aktuellerIndex.Value + 1 == ZeitReihe.Value.Length)
                    {
                        break;
                    }
                    aktuellerIndex.Value += 1;
                }

                untereSchwelleWert = UntereSchwelle[aktuellerIndex.Value];
                obereSchwelleWert = ObereSchwelle[aktuellerIndex.Value];

            }

            // Vergleich mit Untergrenze
            if (Ein.Value == false && minValue < untereSchwelleWert)
            {
                Ein.Value = true;
            }
            else if (Ein.Value == true && minValue > obereSchwelleWert)
            {
                Ein.Value = false;
            }
            OnOffOut.NewValue = Ein.Value;
            // Erfolg zurück geben
            return SimulationStatus.Successful;


        }
        /// <summary>
        /// Rejects tables of unequal length and rewinds the index, so that every run starts its
        /// threshold search from the first time entry.
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();
            if (ZeitReihe.Value.Length != UntereSchwelle.Value.Length || ZeitReihe.Value.Length != ObereSchwelle.Value.Length)
                throw new Exception("Fehler im Regler " + Name + ", ein Wert der Reihen ist nicht ausreichen dimensioniert");
            aktuellerIndex.Value = 0;

        }
    }

    /// <summary>
    /// Reduces both incoming irradiance parts by the same shading fraction and also outputs their
    /// sum and the energy of that sum over the step. Example: with a shading of 0.3 the factor is
    /// 0.7, so inputs of 200 and 100 give 140, 70, a total of 210, and 210 × StepSize of energy.
    /// </summary>
    public class Verschattung : Component
    {

        public Parameter<double> prozentualeVerschattung;
        /// <summary>
        /// Unshaded fraction, 1 minus the shading. It is computed once in Initialise and reused
        /// every step.
        /// </summary>
        private double prozentualeEinstrahlung;

        public AveragePort einstrahlungAnisotropIn;
        public AveragePort einstrahlungIsotropIn;
        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        public SumPort strahlungsEnergieBruttoOut;

        public Verschattung(String name, SimulationInfo info)
            : base(name, info)
        {

            prozentualeVerschattung = new Parameter<double>(this, "prozentualeVerschattung", Faktor0bis1.Instance);

            // Named as the outputs of EinstrahlungGeneigteFlaeche_Himmelsfaktor and the inputs of
            // Reflektion, which the plant builders join to these ports under one name each.
            einstrahlungIsotropIn = new AveragePort(this, "EinStrahlungIsotropIn", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, "EinStrahlungAnisotropIn", info, RadiationContext.Instance, PortClassification.Input);

            einstrahlungIsotropOut = new AveragePort(this, "EinStrahlungIsotropOut", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "EinStrahlungAnisotropOut", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, "EinStrahlungBruttoOut", info, RadiationContext.Instance, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, RadiationEnergyContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Outputs are only written once both inputs have new values for this step; otherwise
            // the step reports NoValueAvailable.
            if (einstrahlungAnisotropIn.NewValueAvailable && einstrahlungIsotropIn.NewValueAvailable)
            {
                double anisotrop = prozentualeEinstrahlung * einstrahlungAnisotropIn.NewValue;
                double isotrop = prozentualeEinstrahlung * einstrahlungIsotropIn.NewValue;
                    
                einstrahlungAnisotropOut.NewValue = anisotrop;
                einstrahlungIsotropOut.NewValue = isotrop;
                einstrahlungBruttoOut.NewValue = anisotrop + isotrop;
                strahlungsEnergieBruttoOut.NewValue = (anisotrop + isotrop) * info.StepSize;
                return SimulationStatus.Successful;
            }
            else
            {
                return SimulationStatus.NoValueAvailable;
            }

        }

        protected override void Initialise()
        {
            base.Initialise();

            prozentualeEinstrahlung = 1d - prozentualeVerschattung.Value;
            // The check rejects any factor outside 0 to 1, which happens for a shading value below
            // 0 or above 1.
            if (prozentualeEinstrahlung < 0d || prozentualeEinstrahlung > 1d)
                throw new Exception("Fehler im Verschattungsmodul");
        }
    }

    /// <summary>
    /// Splits measured global horizontal irradiance into diffuse and direct parts with a piecewise
    /// correlation on the clearness index. Afterwards it applies a spectral loss factor to both
    /// parts and outputs the global value as an energy amount as well.
    /// </summary>
    public class EinstrahlungHorizontal_ErbsKleinDuffie : Component
    {
        public Parameter<double> verlusteSpektrumsAbweichung;

        public AveragePort einstrahlungIn;
        public AveragePort einstrahlungExtrateristrischIn;
        public AveragePort hoehenWinkelSonneIn;
        public AveragePort azimutSonneIn;

        public AveragePort einstrahlungDiffusOut;
        public AveragePort einstrahlungDirektOut;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieOut;

        public EinstrahlungHorizontal_ErbsKleinDuffie(String name, SimulationInfo info)
            : base(name, info)
        {
            verlusteSpektrumsAbweichung = new Parameter<double>(this, "verlusteSpektrumsAbweichung", Faktor0bis1.Instance);

            //Eingänge
            einstrahlungIn = new AveragePort(this, "RadiationHorizontalGlobal", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungExtrateristrischIn = new AveragePort(this, "RadiationExtraterristric", info, RadiationContext.Instance, PortClassification.Input);
            hoehenWinkelSonneIn = new AveragePort(this, "SunAltitude", info, AngleContext.Instance, PortClassification.Input);
            azimutSonneIn = new AveragePort(this, "SunAzimut", info, AngleContext.Instance, PortClassification.Input);


            //Ausgänge
            einstrahlungDirektOut = new AveragePort(this, "RadiationHorizontalDirekt", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungDiffusOut = new AveragePort(this, "RadiationHorizontalDiffus", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, "RadiationHorizontal", info, RadiationContext.Instance, PortClassification.Output);
            
            //Ausgang im Gesamt der StrahlungsEnergie
            strahlungsEnergieOut = new SumPort(this, "RadiationEnergyHorizontal", info, RadiationEnergyContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Falls aktueller Wert noch nicht berechnet wurde, geht es nicht weiter
            if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable)
                return SimulationStatus.NoValueAvailable;

            double glob = einstrahlungIn.NewValue;
            double ext = einstrahlungExtrateristrischIn.NewValue;
            double höheWinkelSonne = hoehenWinkelSonneIn.NewValue;
            double azimut = azimutSonneIn.NewValue;


            double dir, diff;

            // The sun altitude is used in radians, since Math.Sin takes radians.
            double sinhw = Math.Sin(höheWinkelSonne);
            // Nacht!
            if (sinhw < -0.05)
            {
                einstrahlungDiffusOut.NewValue = 0d;
                einstrahlungDirektOut.NewValue = 0d;
                einstrahlungOut.NewValue = 0d;
                strahlungsEnergieOut.NewValue = 0d;
                return SimulationStatus.Successful;
            }

            // sonne unter horiziont, alles diff
            if (sinhw < 0.08)
                diff = glob;
            else
                diff = BerechneDiffusanteil(sinhw, ref glob, ext);

            // Spektrumsabweichung
            glob = glob * (1 - verlusteSpektrumsAbweichung.Value);
            diff = diff * (1 - verlusteSpektrumsAbweichung.Value);
            dir = glob - diff;

            einstrahlungDiffusOut.NewValue = diff;
            einstrahlungDirektOut.NewValue = dir;
            einstrahlungOut.NewValue = glob;
            strahlungsEnergieOut.NewValue = glob * info.StepSize;
            // Erfolg zurück geben
            return SimulationStatus.Successful;
        }



        /// <summary>
        /// Returns the diffuse part of glob. It first caps glob at the horizontal extraterrestrial
        /// irradiance. Because glob is passed by ref, the caller keeps the capped value for its
        /// outputs. The clearness index ktau is glob divided by that cap, so it is at most 1.
        /// </summary>
        private double BerechneDiffusanteil(double sinhw, ref double glob, double ext)
        {
            double horizglob = sinhw * ext;
            if (glob > horizglob)
                glob = horizglob;
            double ktau = glob / horizglob;
            double result;
            // Example with ktau = 0.1: the diffuse share is 1 − 0.009 = 0.991 of glob.
            if (ktau <= 0.22)
            {

                result = glob * (1 - 0.09 * ktau);
            }
            else if (ktau <= 0.80)
            {
                // Example with ktau = 0.5: the polynomial gives 0.9511 − 0.0802 + 1.0970 − 2.0798
                // + 0.7710 ≈ 0.659, so about 66 % of glob is diffuse.
                result = glob * (0.9511 - 0.1604 * ktau + (4.388 * ktau * ktau) - (16.638 * ktau * ktau * ktau) + (12.336 * ktau * ktau * ktau * ktau));
            }
            else
            {
                result = glob * 0.165;
            }
            // Clamps the result to between 0 and glob, so that the direct part the caller computes
            // is never negative from this step.
            if (result < 0)
                result = 0;
            if (result > glob)
                result = glob;

            return result;
        }
        protected override void Initialise()
        {
            base.Initialise();
            // Out-of-range loss values are clamped to the 0 to 1 range by rewriting the parameter
            // rather than by raising an error.
            if (verlusteSpektrumsAbweichung.Value > 1)
                verlusteSpektrumsAbweichung.SetValueFromString("1");
            if (verlusteSpektrumsAbweichung.Value < 0)
                verlusteSpektrumsAbweichung.SetValueFromString("0");

        }
    }

    /// <summary>
    /// Computes irradiance on a tilted surface from horizontal direct and diffuse irradiance. The
    /// anisotropy index weights circumsolar diffuse, which is added to the beam part, against
    /// isotropic sky diffuse, which is added to the ground-reflected part. As a check, for a
    /// horizontal surface the beam factor becomes 1 and ground reflection becomes 0, so the total
    /// equals direct plus diffuse.
    /// </summary>
    public class EinstrahlungGeneigteFlaeche_HayDavies : Component
    {
        /// <summary>
        /// Ground albedo per month. It is indexed with the month number minus 1, so the array needs
        /// one entry for each month value the simulation can return.
        /// </summary>
        public ParameterArray<double> albedo;

        public Port<double> aufstellWinkelKollektorIn;
        public Port<double> azimutKollektorIn;
        public Port<double> hoehenWinkelSonneIn;
        public Port<double> azimutSonneIn;
        public AveragePort einstrahlungExtrateristischIn;

        public AveragePort einstrahlungDiffusHorizontalIn;
        public AveragePort einstrahlungDirektHorizontalIn;

        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        public SumPort strahlungsEnergieBruttoOut;
        public AveragePort cosEinfallsWinkelOut;

        public EinstrahlungGeneigteFlaeche_HayDavies(String name, SimulationInfo info)
            : base(name, info)
        {
            albedo = new ParameterArray<double>(this, "AlbedoOfGround", Faktor0bis1.Instance);

            aufstellWinkelKollektorIn = new Port<double>(this, "AngleOfCollector", info, AngleContext.Instance, PortClassification.Input);
            azimutKollektorIn = new Port<double>(this, "AzimutOfCollector", info, AngleContext.Instance, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, "SunAltitude", info, AngleContext.Instance, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, "AzimutOfSun", info, AngleContext.Instance, PortClassification.Input);
            einstrahlungExtrateristischIn = new AveragePort(this, "RadiationExtraterristric", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungDirektHorizontalIn = new AveragePort(this, "RadiationHorizontalDirekt", info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungDiffusHorizontalIn = new AveragePort(this, "RadiationHorizontalDiffus", info, RadiationContext.Instance, PortClassification.Input);

            einstrahlungIsotropOut = new AveragePort(this, "DiffuseRadiationTiltedUnshad", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "DirectRadiationTiltedUnshad", info, RadiationContext.Instance, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, "RadiationTiltedUnshad", info, RadiationContext.Instance, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "RadiationEnergyTiltedUnshad", info, RadiationEnergyContext.Instance, PortClassification.Output);

            cosEinfallsWinkelOut = new AveragePort(this, "CosIncidenceAngle", info, AngleContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Falls aktueller Wert noch nicht berechnet wurde, geht es nicht weiter
            if (!azimutSonneIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !einstrahlungExtrateristischIn.NewValueAvailable || !einstrahlungDiffusHorizontalIn.NewValueAvailable || !einstrahlungDirektHorizontalIn.NewValueAvailable || !aufstellWinkelKollektorIn.NewValueAvailable || !azimutKollektorIn.NewValueAvailable)
                return SimulationStatus.NoValueAvailable;


            double sonnenAzimut = azimutSonneIn.NewValue;
            double sonnenHoehenWinkel = hoehenWinkelSonneIn.NewValue;


            double extraterrestChe = einstrahlungExtrateristischIn.NewValue;
            double diffus = einstrahlungDiffusHorizontalIn.NewValue;
            double dir = einstrahlungDirektHorizontalIn.NewValue;
            double aufstellwinkelKollektor = aufstellWinkelKollektorIn.NewValue;
            double azimutKollektor = azimutKollektorIn.NewValue;
            // With no incoming irradiance all outputs become zero and the cosine output is fixed
            // at 1. This skips the trigonometry and the divisions by the sun altitude.
            if (diffus == 0 && dir == 0)
            {
                einstrahlungAnisotropOut.NewValue = 0;
                einstrahlungIsotropOut.NewValue = 0;
                einstrahlungBruttoOut.NewValue = 0;
                strahlungsEnergieBruttoOut.NewValue = 0;

                cosEinfallsWinkelOut.NewValue = 1;
                return SimulationStatus.Successful;
            }

            // Cosine of the incidence angle on the collector. Since cos(x + π) = −cos(x), this
            // equals cos(altitude)·sin(tilt)·cos(sun azimuth − collector azimuth) +
            // sin(altitude)·cos(tilt).
            double cosEinfallwinkel = -1 * Math.Cos(sonnenHoehenWinkel) * Math.Sin(aufstellwinkelKollektor) * Math.Cos(sonnenAzimut - azimutKollektor + Math.PI) + Math.Sin(sonnenHoehenWinkel) * Math.Cos(aufstellwinkelKollektor);
            cosEinfallsWinkelOut.NewValue = cosEinfallwinkel;
            double rb;
            // The beam factor rb relates beam on the tilted surface to beam on the horizontal. It
            // is set to zero when the sun is behind or nearly grazing the surface, and when the
            // altitude is exactly zero, so that there is no division by zero.
            if (cosEinfallwinkel < 0.01)
            {
                rb = 0;
            }
            else if (sonnenHoehenWinkel != 0)
                rb = cosEinfallwinkel / Math.Sin(sonnenHoehenWinkel);
            else
                rb = 0;

            double ai;
            // Anisotropy index: the share of extraterrestrial irradiance on the horizontal that
            // arrives as direct beam.
            if (sonnenHoehenWinkel != 0)
                ai = dir / (extraterrestChe * Math.Sin(sonnenHoehenWinkel));
            else
                ai = 0;
            double brutto, diffund, anisotrop;
            // The month is taken at the middle of the step, so a step that crosses a month
            // boundary uses the albedo of the month that contains its midpoint.
            double ga = albedo.Value[info.MonthOfYear(info.SimulationTime + (info.StepSize / 2.0)) - 1];
            // Isotropic sky diffuse: the part of diffuse that is not circumsolar, scaled by the
            // view factor of the tilted surface to the sky.
            diffund = diffus * ((1 - ai) * (1 + Math.Cos(aufstellwinkelKollektor)) / 2.0);

            // Ground-reflected part: global horizontal irradiance times albedo, scaled by the view
            // factor of the tilted surface to the ground.
            double bef = (diffus + dir) * ga * (1 - Math.Cos(aufstellwinkelKollektor)) / 2.0;
            anisotrop = dir * rb;
            // Circumsolar diffuse, which is projected onto the surface like beam, with rb.
            brutto = diffus * ai * rb;

            double anisotropG = anisotrop + brutto;
            double isotropG = diffund + bef;

            einstrahlungAnisotropOut.NewValue = anisotropG;
            einstrahlungIsotropOut.NewValue = isotropG;
            einstrahlungBruttoOut.NewValue = anisotropG + isotropG;
            // Unlike the irradiance outputs, the step energy is rounded to a whole number.
            strahlungsEnergieBruttoOut.NewValue = Math.Round((anisotropG + isotropG) * info.StepSize, 0);

            // Erfolg zurück geben
            return SimulationStatus.Successful;

        }
    }
}
