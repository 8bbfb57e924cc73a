using System;
using System.Collections.Generic;
using System.Linq;
using InverterWiring;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Klasse, welche das berechnen der Alternativen Verschaltungsvorschläge behandelt.
    /// </summary>
    public class MPPBerechnungsObj
    {
        #region Attribute
        private List<MPPTracker> _listOfCombinations;
        private MppGrenzen _grenzen;
        private Gruppe _verschalteteMPPs;
        #endregion

        #region Konstruktor
        public MPPBerechnungsObj()
        {
            //Liste der verschiedenen Verschaltungsvorschlägen initialisieren
            ListOfCombinations = new List<MPPTracker>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Liste mit den verschiedenen MPP-verschaltungen
        /// </summary>
        public List<MPPTracker> ListOfCombinations
        {
            get { return _listOfCombinations; }
            set { _listOfCombinations = value; }
        }

        /// <summary>
        /// Die Grenzen der möglichen Verschaltung sind in einer Klasse gekapselt.
        /// </summary>
        public MppGrenzen Grenzen
        {
            get { return _grenzen; }
            set { _grenzen = value; }
        }

        public Gruppe VerschalteteMPPs
        {
            get { return _verschalteteMPPs; }
            set { _verschalteteMPPs = value; }
        }
        #endregion

        /// <summary>
        /// Statt immer nur die maximal mögliche Strings auszugeben, werden hier unterschiedliche Mppverschaltungsvorschläge erstellt.
        /// Je höher die Anzahl der Module in Reihe wird, desto weniger Strings sind möglich.
        /// </summary>
        /// <param name="ModulAreaId">Id des Modulfelds, für das die Verschaltungsvorschläge erstellt werden</param>
        public void FillCombinations(Guid ModulAreaId)
        {
            MPPTracker item;

            //je höher die Anzahl der Module in Reihe wird, desto weniger Strings sind möglich.
            for (int StringAnzahl = 1; StringAnzahl <= Grenzen.AbsMaxStrings; StringAnzahl++)
            {
                // Every strings × modules-in-series pair is tried, so the list can hold several
                // pairs with the same module count (2 x 10 and 4 x 5 both give 20);
                // SelectHiddenDuplicates thins them out afterwards.
                for (int ModuleInRow = Grenzen.AbsMinInReihe; ModuleInRow <= Grenzen.AbsMaxInReihe; ModuleInRow++)
                {
                    // Only the total module count is checked against the tolerance band, so any
                    // pair whose product falls inside it is kept regardless of which factor is
                    // larger.
                    if (Grenzen.IsToleranceAreaMpp(StringAnzahl * ModuleInRow))
                    {
                        //neuen MPP-Zähler-Eintrag erstellen
                        item = new MPPTracker(StringAnzahl, ModuleInRow, ModulAreaId, Guid.NewGuid());
                        item.BezugsMPPs = VerschalteteMPPs;
                        ListOfCombinations.Add(item);
                    }
                }
            }

            //noch eine Zeile für Freie MPP hinzufügen
            if (ListOfCombinations.Count > 0 
                && (InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr == true
                    || ModelClass.Instance.InverterData.Verschaltungskriterien.IsFreeMPP))
            {
                // A 0 x 0 entry stands for an unused tracker; its product is 0, so IsFree is true
                // and it forms a group of its own during duplicate selection.
                item = new MPPTracker(0, 0, ModulAreaId, Guid.NewGuid());
                item.BezugsMPPs=VerschalteteMPPs;
                ListOfCombinations.Add(item);
            }

            // Must run after the free entry is added, because the list is rebuilt here and every
            // entry not passed back in is dropped.
            SelectHiddenDuplicates(Grenzen.OptInReihe);
        }

        /// <summary>
        ///	Liefert den Zähler der gefundenen MPP-Verschaltungsmöglichkeiten
        /// </summary>
        public int GetCount()
        {
            return ListOfCombinations.Count;
        }

        /// <summary>
        /// MPP-Sys-Verschaltungen gleicher Anzahlmodule gingen doppelt in MppList rein. 
        /// Diese Methode wählt aus diesen Duplikaten/Zwillingen diejenige aus, welche dem OptimalenVorschlag am nähersten liegt.
        /// Das mit den Differenzen (Math.Abs) ist nicht das Beste, aber wenn man Stts. für die gleichen Werte nimmt, kommt es zu lustigen Ergebnissen.
        /// </summary>
        /// <param name="optInReihe">Optimale Anzahl der Module in Reihe</param>
        private void SelectHiddenDuplicates(int optInReihe)
        {
            // Grouping is by GetProd, which is cached; an entry whose Strings or NumberInSeries
            // changed without Recalculate would be grouped under its old product.
            var groups = ListOfCombinations.GroupBy(aTp => aTp.GetProd()).ToList();
            ListOfCombinations.Clear();
            foreach (var grp in groups)
            {
                //bei nur 1 gewähltem Paar, braucht man nicht schauen
                if (grp.Count() == 1)
                {
                    ListOfCombinations.AddRange(grp);
                }
                else
                {
                    //beim ersten mal mit Stts. nach den Zwillingen suchen
                    var aMin = grp.Min(aTp => Math.Abs(aTp.NumberInSeries - optInReihe));
                    //den ersten Zwilling nach dem aktuellen MinValue (1 oder 0) suchen
                    var item = grp.First(aTp => Math.Abs(aTp.NumberInSeries - optInReihe) == aMin);
                    ListOfCombinations.Add(item);
                }
            }
        }

        public MPPTracker GetItem(int idx)
        {
            return ListOfCombinations[idx];
        }

        public void SetItem(int idx, MPPTracker tp)
        {
            // An index at or beyond the end appends instead of failing, so idx is not guaranteed
            // to be the position the item ends up at.
            if (ListOfCombinations.Count > idx)
                ListOfCombinations[idx] = tp;
            else
            {
                ListOfCombinations.Add(tp);
            }
        }
    }
}
