/*
 * Gives each automatic wiring system a whole-number score from its total sizing factor and its
 * efficiency loss. The constructors take the sizing-factor bounds from the inverter limits, set
 * the loss range to 0 to 0.1 and split each range into equal steps. Fill scores every system in
 * the list and raises MaxPoints. ProzentDimFak and ProzentWirkungsgradverlust map one value to its
 * fraction of the same ranges and return -1 when that step is zero.
 */
using System;
using system = System;
using System.Collections.Generic;
using Linq = System.Linq;
using _bool = System.Boolean;

using QuareTix.Common;

using QuareTix.PVexpress.Forms;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Deklarationen {

    /// <summary>
    /// Scores wiring systems by sizing factor and efficiency loss; a higher score means a larger
    /// sizing factor or a smaller loss.
    /// </summary>
    public class AnlagenWrPunkteObj {

        /// <summary>  Anzahl Intervalle für Dimensionierung, die die Y-Achse haben soll
        /// </summary>
        public const int WichtungGesamtDim = 16;

        /// <summary>  Anzahl Intervalle für Wirkungsgrad, die die Y-Achse haben soll
        /// </summary>
        public const int WichtungWirkungsgrad = 4;

        /// <summary>
        /// Multiplies each weight to give the step count: 16 times 3 is 48 steps for sizing, and 4
        /// times 3 is 12 for loss.
        /// </summary>
        private const int Intervallfaktor = 3;
        /// <summary>
        /// Set only by the list constructor, and Fill needs it.
        /// </summary>
        protected List<AutomaticPvSystem> VsListe;
        double dAbstandDim;
        double dAbstandWirkungsgrad;
        double iMaxDimFaktor, iMinDimFaktor;
        int iMaxPoints;
        double iMaxWirkungsgrad, iMinWirkungsgrad;

        public AnlagenWrPunkteObj() {
            MaxDimFak = ModelClass.Instance.InverterData.Verschaltungsgrenzen.AbsMaxDimFaktor.Value;
            MinDimFak = ModelClass.Instance.InverterData.Verschaltungsgrenzen.AbsMinDimFaktor.Value;
            MaxWirkungsgrad = 0.1;
            MinWirkungsgrad = 0;
            // With bounds 0.8 and 1.2 the step is 0.4 / 48, about 0.0083; equal bounds give a step
            // of 0, which turns off the sizing part of both the score and ProzentDimFak.
            AbstandDim = (MaxDimFak - MinDimFak) / (WichtungGesamtDim * Intervallfaktor);
            AbstandWirkungsgrad = (MaxWirkungsgrad - MinWirkungsgrad) / (WichtungWirkungsgrad * Intervallfaktor);
        }
        public AnlagenWrPunkteObj(List<AutomaticPvSystem> aVsListe) {
            VsListe = aVsListe;
            MaxDimFak = ModelClass.Instance.InverterData.Verschaltungsgrenzen.AbsMaxDimFaktor.Value;
            MinDimFak = ModelClass.Instance.InverterData.Verschaltungsgrenzen.AbsMinDimFaktor.Value;
            MaxWirkungsgrad = 0.1;
            MinWirkungsgrad = 0;
            AbstandDim = (MaxDimFak - MinDimFak) / (WichtungGesamtDim * Intervallfaktor);
            AbstandWirkungsgrad = (MaxWirkungsgrad - MinWirkungsgrad) / (WichtungWirkungsgrad * Intervallfaktor);
        }

        public double AbstandDim {
            get {
                return dAbstandDim;
            }
            set {
                dAbstandDim = value;
            }
        }

        public double AbstandWirkungsgrad {
            get {
                return dAbstandWirkungsgrad;
            }
            set {
                dAbstandWirkungsgrad = value;
            }
        }

        public double MaxDimFak {
            get {
                return iMaxDimFaktor;
            }
            set {
                iMaxDimFaktor = value;
            }
        }

        public int MaxPoints {
            get {
                return iMaxPoints;
            }
            set {
                iMaxPoints = value;
            }
        }

        public double MaxWirkungsgrad {
            get {
                return iMaxWirkungsgrad;
            }
            set {
                iMaxWirkungsgrad = value;
            }
        }

        public double MinDimFak {
            get {
                return iMinDimFaktor;
            }
            set {
                iMinDimFaktor = value;
            }
        }

        public double MinWirkungsgrad {
            get {
                return iMinWirkungsgrad;
            }
            set {
                iMinWirkungsgrad = value;
            }
        }

        /// <summary>
        /// Requires the list given to the second constructor, because the parameterless one leaves
        /// VsListe null.
        /// </summary>
        public virtual void Fill() {
            VsListe.ForEach(AssignPoints);
            UpdateMaxPoints();
        }

        public double ProzentDimFak(double dimFak) {
            double prozent;
            if (AbstandDim == 0) {
                prozent = -1;
            }
            else {
                // Position of dimFak within the bounds: 1.01 between 0.8 and 1.2 gives 0.21 / 0.4
                // = 0.525, and values outside the bounds give results below 0 or above 1.
                prozent = (dimFak - MinDimFak) * 1 / (MaxDimFak - MinDimFak);
            }
            return prozent;
        }

        public double ProzentWirkungsgradverlust(double wirkungsgrad) {
            double prozent;
            if (AbstandWirkungsgrad == 0) {
                prozent = -1;
            }
            else {
                // Share of the 0.1 range left above the loss: a loss of 0.02 gives 0.08 / 0.1 =
                // 0.8.
                prozent = (MaxWirkungsgrad - wirkungsgrad) * 1 / (MaxWirkungsgrad);
            }
            return prozent;
        }

        private int CalculatePoints(AutomaticPvSystem Vs) {

            int points = 0;

            if (AbstandDim != 0) {
                // Counts the steps above MinDimFak, rounded up: 1.01 with bounds 0.8 and 1.2 gives
                // 0.21 / 0.0083 = 25.2, so 26 points. Nothing clamps the result, so a factor below
                // the minimum scores negative and one above the maximum scores more than 48.
                points += Convert.ToInt32(Math.Ceiling((Vs.GesDimensionierungsfaktor - MinDimFak) / AbstandDim));

            }
            if (AbstandWirkungsgrad != 0) {
                // A loss of 0.02 with a step of about 0.0083 gives 10 points.
                points += Convert.ToInt32(Math.Ceiling((MaxWirkungsgrad - Vs.Wirkungsgradverlust) / AbstandWirkungsgrad));
            }

            return points;
        }

        private void UpdateMaxPoints() {
            // Adds the step count of each part with a nonzero step to the current MaxPoints, so
            // one Fill starting from 0 gives 48 + 12 = 60.
            if (AbstandDim != 0) {
                MaxPoints += WichtungGesamtDim * Intervallfaktor;
            }
            if (AbstandWirkungsgrad != 0) {
                MaxPoints += WichtungWirkungsgrad * Intervallfaktor;
            }
        }

        private void AssignPoints(AutomaticPvSystem pvSystem) {
            pvSystem.Punkte = CalculatePoints(pvSystem);
        }

    }

}
