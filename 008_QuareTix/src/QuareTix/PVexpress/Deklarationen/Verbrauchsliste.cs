using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using QuareTix.Common.Winforms.ViewModels.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Liefert noch eine Property, um den Jahreswert zu errechnen
    /// </summary>
    public class Verbrauchsliste : List<double>
    {
        /// <summary>
        /// Month-end hour indices, used by Monate to decide where each month's sum closes.
        /// </summary>
        readonly List<double> monateTagendeInStunden;

        public Verbrauchsliste(bool withInitialization)
        {
            // Pass false for result lists that are filled with Add. Otherwise the 8760 zeros would
            // come before the added values.
            if (withInitialization)
            {
                for (int i = 0; i < 8760; i++)
                {
                    Add(0.0);
                }    
            }
            
            this.monateTagendeInStunden = initMonateTagendeInStunden();
        }

        public double Jahreswert
        {
            get { return Math.Round(this.Sum(), 0); }
        }

        /// <summary>
        /// Index des Monats, in dem der meiste Energieverbrauch benötigt wird.
        /// </summary>
        public int MonatMitMaximalenVerbrauch
        {
            // If two months share the maximum, the earlier index is returned. An empty list makes
            // Max throw.
            get
            {
                var monate = Monate;
                return monate.IndexOf(monate.Max());
            }
        }

        /// <summary>
        /// Größtes Intervall ohne Lastabwurf
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public int LaengstesIntervallInFolge(double tmp)
        {
            int IntervallLaenge = 0;
            int lastIntervallLaenge = 0;
            for (int i = 0; i < this.Count; i++)
            {
                // Values are rounded to one decimal before the exact comparison. For example, 0.04
                // matches tmp = 0.0.
                if (Math.Round(this[i], 1) == tmp)
                {
                    IntervallLaenge++;
                }
                else
                {
                    lastIntervallLaenge = Math.Max(lastIntervallLaenge, IntervallLaenge);
                    IntervallLaenge = 0;
                }
            }
            // The final Max covers a run that lasts until the end of the list.
            return Math.Max(lastIntervallLaenge, IntervallLaenge);
        }

        /// <summary>
        /// Gibt den Index des Monats zurück, in dem der schlechteste Ertrag / Verbrauch-Fall herrscht
        /// In diesem Fall liegt der größte relative Anteil von Lastabwurf vor!
        /// </summary>
        /// <param name="monatsErtrag">Die Monatswerte der PV-Anlage</param>
        /// <returns></returns>
        public int SchlechtesterMonat(Verbrauchsliste monatsErtrag)
        {
            // Starting at 1.0 means only months whose value is larger than their yield can be
            // picked. If no month exceeds it, the result is 0.
            double max = 1.0;
            int idx = 0;
            for (int i = 0; i < this.Count; i++)
            {
                // monatsErtrag must have at least Count entries. A zero yield gives Infinity (or
                // NaN for 0/0) instead of throwing.
                var rel = this[i] / monatsErtrag[i];
                if (rel > max)
                {
                    max = rel;
                    idx = i;
                }
            }
            return idx;
        }

        /// <summary>
        /// Die Verbrauchsliste in Monaten. Jeder Monat enthält die Summe seiner Einzelstunden
        /// N.B. Der Index startet bei 0
        /// </summary>
        public Verbrauchsliste Monate
        {
            get
            {
                double _tmpValue = 0.0;
                Verbrauchsliste _monate = new Verbrauchsliste(false);
                // A month's sum is added when j reaches that month's end index, then the total
                // restarts. A full 8760-hour list yields 12 entries.
                for (int j = 0; j < this.Count; j++)
                {
                    // IndexOf compares the int j with double entries, so whole-hour values match
                    // exactly.
                    if (monateTagendeInStunden.IndexOf(j) > -1)
                    {
                        _monate.Add(_tmpValue);
                        _tmpValue = 0.0;
                    }
                    _tmpValue += this[j];
                }
                return _monate;
            }
        }

        /// <summary>
        /// Die Liste der Monatsenden in Stunden
        /// </summary>
        List<double> initMonateTagendeInStunden()
        {
            int tmpValue = 0;
            List<double> _Tage = new List<double>();
            for (int i = 1; i <= 12; i++)
            {
                // 2009 is not a leap year, so the running totals are 744, 1416, … up to 8760.
                tmpValue += DateTime.DaysInMonth(2009, i) * 24;
                _Tage.Add(tmpValue);
            }
            // The last end is lowered to 8759, the final index of an 8760-entry list. Otherwise
            // December would never be closed by the loop in Monate.
            _Tage[_Tage.Count - 1]--;

            return _Tage;
        }

        /// <summary>
        /// Der Tagesdurchschnitt während eines Monats
        /// </summary>
        public double TagesDurchschnittFuerMonat(int monatsIdx)
        {
            // monatsIdx is 0-based. For example, index 0 with a January sum of 62 gives 62 * 1000
            // / 31 = 2000.
            var anzahlTage = DateTime.DaysInMonth(2009, monatsIdx + 1);
            // Monate is rebuilt from all hours on every call.
            var tagesdurchschnitt = (this.Monate[monatsIdx] * 1000.0) / anzahlTage;
            return tagesdurchschnitt;
        }

        /// <summary>
        /// Die zu this korrespondierende 2. Liste wird je Stunde addiert
        /// </summary>
        public Verbrauchsliste SumWithSecondList(Verbrauchsliste secondList)
        {
            Verbrauchsliste result = new Verbrauchsliste(false);
            // The result always has this list's length. Missing entries of secondList count as 0,
            // and extra entries are ignored.
            for (int i = 0; i < Count; i++)
            {
                double second = i < secondList.Count ? secondList[i] : 0;
                result.Add(this[i] + second);
            }

            return result;
        }

        /// <summary>
        /// Die zu this korrespondierende 2. und 3. Liste wird je Stunde addiert
        /// </summary>
        public Verbrauchsliste SumWithThreeLists(Verbrauchsliste secondList, Verbrauchsliste thirdList)
        {
            Verbrauchsliste result = new Verbrauchsliste(false);
            // Same length rule as SumWithSecondList, applied to both extra lists.
            for (int i = 0; i < Count; i++)
            {
                double second = i < secondList.Count ? secondList[i] : 0;
                double third = i < thirdList.Count ? thirdList[i] : 0;
                result.Add(this[i] + second + third);
            }

            return result;
        }
    }
}
