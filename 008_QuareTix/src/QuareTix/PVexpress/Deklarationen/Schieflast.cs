using System;
using System.Collections.Generic;
using System.Linq;
using PhaseDeviation;
using PhaseLoadModel;

namespace QuareTix.PVexpress.Deklarationen
{
    public class Schieflast
    {
        #region Anfang
        #region Variablendeklaration
        private List<PhaseLoad> _belegungenDreiPhasig;
        #endregion
        #region Konstruktor
        /// <summary>
        /// Eigene Funktion für die Schieflast des Wechselrichters
        /// </summary>
        public Schieflast()
        {
            _belegungenDreiPhasig = new List<PhaseLoad>();
        }
        #endregion
        #endregion

        #region Methoden
        /// <summary>
        /// Filter für die Prüfung der Schieflast
        /// </summary>
        /// <param name="vsListe">Alle Wr-Verschaltungsvorschläge</param>
        /// <returns>Alle Wr-Verschaltungsvorschläge, die innerhalb der Schieflast sind</returns>
        public List<AutomaticPvSystem> FilterList(List<AutomaticPvSystem> vsListe)
        {
            // The filter applies only when the inverter limits ask for an imbalance check and the
            // cabling is three-phase. Otherwise every proposal passes unchanged.
            if (ModelClass.Instance.InverterData.Verschaltungsgrenzen.IstSchieflast &&
                ModelClass.Instance.KabelData.IsDreiPhasig)
            {
                // The limit is rounded to two decimals before comparing, so a computed imbalance
                // equal to the rounded limit still passes.
                double schieflastWert = Math.Round((double)ModelClass.Instance.InverterData.Verschaltungsgrenzen.Schieflast, 2);
                
                return vsListe.Where(verschaltung => SetDataAndCalcSchieflast(verschaltung) <= schieflastWert).ToList();
            }

            return vsListe;
        }

        /// <summary>
        /// Erstellt die Liste aller asymetrischen Lastpunkte
        /// </summary>
        /// <param name="wrListe">Liste mit einer nicht geordneten Verschaltung eines Stranges</param>
        /// <returns>Ergebnis der Berechnung der Schieflast</returns>
        public double SetDataAndCalcSchieflast(List<WrObj> wrListe)
        {
            // The list is shared between calls, so it has to be emptied before each proposal is
            // evaluated.
            _belegungenDreiPhasig.Clear();
            foreach (WrObj wrObj in wrListe)
            {
                int anzahl = wrObj.Inverter.NumberOfPhases;
                // Three-phase inverters load all phases evenly and add nothing to the imbalance.
                if(anzahl == 3)
                    continue;
                // Every group of three units can be spread one per phase, so only the remainder
                // counts. For example, 5 units leave 2 to distribute.
                int multiplikator = wrObj.Haeufigkeit % 3;
                if (multiplikator == 0)
                    continue;
                // Power per phase: a two-phase inverter rated 4000 gives two loads of 2000.
                double nennleistung = wrObj.Inverter.AcPowerRating / anzahl;
                _belegungenDreiPhasig.Add(new PhaseLoad(nennleistung, anzahl, multiplikator));
            }
            // If nothing asymmetric remains, the tracker stays at zero and the result is 0.
            return SchieflastBerechung();
        }

        /// <summary>
        /// Verteilt die Lastpunkte auf die Phasen und berechnet die Schieflast
        /// </summary>
        /// <returns>Größte Leistungsdifferenz zwischen zwei Phasen</returns>
        private double SchieflastBerechung()
        {
            PhaseDeviationTracker rechner = new PhaseDeviationTracker();

            // Greedy spread: the largest per-phase power is always placed first, each time on the
            // least loaded phase. Each pass removes one unit, so the loop ends after the sum of
            // all remainders.
            while (_belegungenDreiPhasig.Count > 0)
            {
                PhaseLoad punkt;
                //liefert den höchst belasteten Inverter
                double aMax = _belegungenDreiPhasig.Max(aSchief => aSchief.GetNennLeistung());
                // When several entries have equal power, the first one in list order is taken.
                punkt = _belegungenDreiPhasig.First(aSchief => aSchief.GetNennLeistung() == aMax);

                punkt.SetOccurrences(punkt.GetOccurrences() - 1);
                //verwaltet die Werte aller Phasen als minmax Wert
                rechner.AddLoad(punkt);
                // An entry leaves the list only once all its units have been placed.
                if (punkt.GetOccurrences() == 0)
                    _belegungenDreiPhasig.Remove(punkt);
            }
            return rechner.MaxPhaseDifference();
        }
        #endregion
    }
}
