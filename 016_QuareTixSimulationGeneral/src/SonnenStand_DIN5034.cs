using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Berechnung des Sonnenstandes, der extrateristischen Einsrahlung und des Datums.
    /// </summary>
    public class SonnenStand_DIN5034 : Component
    {

        #region ports and parameters

        public Parameter<double> breitenGrad;
        public Parameter<double> laengenGrad;
        public Parameter<double> zeitZone;

        public StateVariable<int> tag;
        public StateVariable<double> einstrahlungExtrateristisch;
        public StateVariable<double> deklination;
        public StateVariable<double> sinDeklination;
        public StateVariable<double> cosDeklination;
        public StateVariable<double> EquationOfTime;

        public Port<double> hoehenWinkelSonneOut;
        public Port<double> azimutSonneOut;
        public Port<double> einstrahlungExtrateristischOut;

        #endregion ports and parameters

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Name der Komponente</param>
        /// <param name="info">Info-Objekt</param>
        public SonnenStand_DIN5034(string name, SimulationInfo info) : base(name, info)
        {
            breitenGrad = new Parameter<double>(this, "Breitengrad", AngleContext.Instance);
            laengenGrad = new Parameter<double>(this, "Längengrad", AngleContext.Instance);
            zeitZone = new Parameter<double>(this, "Zeitzone");

            tag = new StateVariable<int>(this, "Tag", info);
            einstrahlungExtrateristisch = new StateVariable<double>(this, "ExtrateristischeEinstrahlung", info, RadiationContext.Instance);
            deklination = new StateVariable<double>(this, "Deklination", info, AngleContext.Instance);
            cosDeklination = new StateVariable<double>(this, "cosDeklination", info);
            sinDeklination = new StateVariable<double>(this, "sinDeklination", info);
            EquationOfTime = new StateVariable<double>(this, "ZGL", info);

            hoehenWinkelSonneOut = new Port<double>(this, "hoehenWinkelSonneOut", info, AngleContext.Instance, PortClassification.Output);
            azimutSonneOut = new Port<double>(this, "azimutSonneOut", info, AngleContext.Instance, PortClassification.Output);
            einstrahlungExtrateristischOut = new Port<double>(this, "einstrahlungExtrateristischOut", info, RadiationContext.Instance, PortClassification.Output);
        }

        ///<inheritdoc/>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {

            // Using the middle of the step gives a position that is representative of the whole
            // step, not of its start.
            double now = info.SimulationTime + info.StepSize / 2.0; //for the correct calculation of solar radiation.

            // Declination, equation of time and extraterrestrial radiation are recalculated only
            // when the day of the year changes.
            if (info.DayOfYear(now) != tag.Value)
            {
                tag.Value = info.DayOfYear(now);
                CalculateOnDayBasis(tag.Value);
            }

            einstrahlungExtrateristischOut.NewValue = einstrahlungExtrateristisch.Value;

            // Seconds are ignored, so the time resolution here is one minute.
            double zeitInStunde = info.HourOfDay(now) + info.MinuteOfHour(now) / 60.0;
            

            double Stundenwinkel;
            // zeitKorrektur moves clock time toward local solar time. EquationOfTime is converted
            // from minutes to hours.
            double teilOmega = zeitInStunde + zeitKorrektur;
            // The hour angle is zero at solar noon and changes by 15° per hour, positive in the
            // morning. For example, 10:00 solar time gives (12 - 10)*2π/24 = 0.524 rad.
            Stundenwinkel = (12 - (teilOmega + EquationOfTime.Value)) * 2 * Math.PI / 24.0;


            double sinAlfa = cosBreitenGrad * cosDeklination.Value * Math.Cos(Stundenwinkel) + sinBreitenGrad * sinDeklination.Value;
            double Alfa = Math.Asin(sinAlfa);
            hoehenWinkelSonneOut.NewValue = Alfa;

            double Azimutwinkel;
            // Acos alone cannot tell morning from afternoon, so the branch mirrors the azimuth
            // about south using the solar time.
            if (teilOmega + EquationOfTime.Value <= 12)
                Azimutwinkel = Math.PI - Math.Acos((sinAlfa * sinBreitenGrad - sinDeklination.Value) / (Math.Cos(Alfa) * cosBreitenGrad));
            else
                Azimutwinkel = Math.PI + Math.Acos((sinAlfa * sinBreitenGrad - sinDeklination.Value) / (Math.Cos(Alfa) * cosBreitenGrad));
            //Normierung auf Süden = 180°, Osten = 90°, Westen = 270°.

            azimutSonneOut.NewValue = Azimutwinkel;
            return SimulationStatus.Feasible;
        }

        /// <summary>
        /// Extrateristische Einstrahlung, Deklination, EquationOfTime (Zeitgleichung), cosDeklination und sinDeklination
        /// </summary>
        /// <param name="tagDesJahres">Tag im Jahr</param>
        private void CalculateOnDayBasis(int tagDesJahres)
        {            
            // The solar constant of 1367 W/m² varies by ±3.3% over the year with the Sun–Earth
            // distance.
            einstrahlungExtrateristisch.Value = 1367 * (1 + 0.033 * Math.Cos(2 * Math.PI * tagDesJahres / 365));
            double w2 = tagDesJahres * 2 * Math.PI / 365; 
            // The series yields degrees, which are converted to radians to match the angle ports.
            deklination.Value = (0.3948 - 23.2559 * Math.Cos(w2 + 0.158824961931484) - 0.3915 * Math.Cos(2 * w2 + 0.09424777960769379) - 0.1764 * Math.Cos(3 * w2 + 0.4537856055185257)) * Math.PI / 180.0;
            EquationOfTime.Value = (0.0066 + 7.3525 * Math.Cos(w2 + 1.499237827463129) + 9.9359 * Math.Cos(2 * w2 + 1.9006635554218252) + 0.3387 * Math.Cos(3 * w2 + 1.8360863730980346)) / 60.0;
            cosDeklination.Value = Math.Cos(deklination.Value);
            sinDeklination.Value = Math.Sin(deklination.Value);


        }

        /// <summary>
        /// These values depend only on parameters, so they are cached once in Initialise.
        /// </summary>
        double sinBreitenGrad, cosBreitenGrad, zeitKorrektur;

        ///<inheritdoc/>
        protected override void Initialise()
        {
            base.Initialise();
            sinBreitenGrad = Math.Sin(breitenGrad.Value);
            cosBreitenGrad = Math.Cos(breitenGrad.Value);
            // 0.261799388 is π/12, i.e. 15° per hour in radians, so longitude divided by it gives
            // hours. For example, 15°E (0.2618 rad) in time zone 1 gives a correction of 0.
            zeitKorrektur = zeitZone.Value - laengenGrad.Value / 0.261799388; //Normierung Zeit/Stunden
        }
    }
}
