using System;
using System.Linq;
using PhaseLoadModel;

namespace PhaseDeviation
{
    /// <summary>
    /// Keeps the running load of the three phases, L1 to L3, all starting at zero.
    /// </summary>
    internal class PhaseDeviationTracker
    {
        #region Anfang
        #region Variablendeklaration
        private double _L1Wert;
        private double _L2Wert;
        private double _L3Wert;
        #endregion
        #region Konstruktor
        /// <summary>
        /// Erstellt das Phasenobjekt
        /// </summary>
        public PhaseDeviationTracker()
        {
            _L1Wert = 0;
            _L2Wert = 0;
            _L3Wert = 0;
        }
        #endregion
        #region AnfangProperties
        #region Properties
        private double L1
        {
            get
            {
                return _L1Wert;
            }
            set
            {
                _L1Wert = value;
            }
        }
        private double L2
        {
            get
            {
                return _L2Wert;
            }
            set
            {
                _L2Wert = value;
            }
        }
        private double L3
        {
            get
            {
                return _L3Wert;
            }
            set
            {
                _L3Wert = value;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Methoden
        #region AnfangAnzeigeWerte
        /// <summary>
        /// Aufrufer zum Setzen der Werte auf L1 L2 L3
        /// Zweiphasige Lastpunkte belegen zwei Phasen
        /// </summary>
        /// <param name="punkt">Asymmetrischer Lastpunkt</param>
        public void AddLoad(PhaseLoad punkt)
        {
            // A two-phase load occupies two phases: every phase except the highest one,
            // where ties for the highest leave out L3 first, then L2. Starting from 0/0/0,
            // a load of 2000 gives 2000/2000/0.
            double leistung = punkt.GetNennLeistung();
            if (punkt.GetPhaseCount() == 2)
            {
                if (L3 >= L1 && L3 >= L2) { L1 += leistung; L2 += leistung; }
                else if (L2 >= L1) { L1 += leistung; L3 += leistung; }
                else { L2 += leistung; L3 += leistung; }
            }
            else
                AddToPhase(leistung);
        }

        /// <summary>
        /// Addiert die Leistung auf die am geringsten belastete Phase
        /// </summary>
        /// <param name="leistung">Leistung pro Phase</param>
        private void AddToPhase(double leistung)
        {
            // Ties go to L1 first, then L2. L3 is chosen only when it is strictly lower than both.
            // Working through the three comparisons, exactly one phase always receives the power.
            bool L1vor = L1 <= L2;
            if (L1vor)
                L1vor = L1 <= L3;
            else
                L1vor = false;
            if (L1vor)
                L1 += leistung;
            else
            {
                bool L2vor = L2 < L1;
                if (L2vor)
                    L2vor = L2 <= L3;
                else
                    L2vor = false;
                if (L2vor)
                    L2 += leistung;
                else
                {
                    bool L3vor = L3 < L1;
                    if (L3vor)
                        L3vor = L3 < L2;
                    else
                        L3vor = false;
                    if (L3vor)
                        L3 += leistung;
                }
            }
        }
        /// <summary>
        /// Berechnet den Schieflastwert
        /// </summary>
        /// <returns>Größte Leistungsdifferenz zwischen zwei Phasen</returns>
        public double MaxPhaseDifference()
        {
            double absL1L2 = Math.Abs(L1 - L2);
            double absL2L3 = Math.Abs(L2 - L3);
            double absL1L3 = Math.Abs(L1 - L3);

            // This equals the highest phase minus the lowest. For 2000/2000/0 it is 2000.
            double abweichung = Math.Max(Math.Max(absL1L2, absL2L3), absL1L3);
            return abweichung;
        }
        #endregion
        #endregion
    }
}
