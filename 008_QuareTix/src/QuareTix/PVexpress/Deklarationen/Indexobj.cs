/*
 * Holds one candidate set of MPP trackers for an inverter, together with its module total. Fill
 * trims the caller's decoded index list to the fixed slot count by dropping free trackers, then
 * stores copies of the chosen trackers. Diff scores how unevenly modules are spread across those
 * trackers, and computes this only once.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
    public class IndexObj
    {
        /// <summary>
        /// Lazily computed and cached, with -1 in _diff meaning not yet computed. Free trackers are
        /// left out of Laenge but still counted in the sum. For example, Sum 20 with products 8 and
        /// 12 gives an average of 10 and a Diff of 2 + 2 = 4.
        /// </summary>
        public int Diff
        {
            get
            {
                if (_diff == -1)
                {
                    if (Tupellist.Length == 0)
                    {
                        _diff = 0;
                    }
                    else
                    {
                        // Integer division, so the average is truncated. If every tracker is free,
                        // Laenge is 0 and the average is taken as 0.
                        var avg = Laenge == 0 ? 0 : Sum / Laenge;
                        _diff = Tupellist.Sum(aVal => System.Math.Abs(aVal.GetProd() - avg));
                    }
                }

                return _diff;
            }
        }

        public int Laenge
        {
            get { return Tupellist.Count(b => !b.IsFree); }
        }

        public int Sum { get; private set; }

        public MPPTracker[] Tupellist { get; set; }

        public IndexObj(int anz)
        {
            _diff = -1;
            Tupellist = new MPPTracker[anz];
        }


        private int _diff;


        public bool Fill(List<int> indexEntry, List<MPPTracker> combiListe, List<int> mppStartListe, int gsum)
        {
            // There are more indices than slots, so entries pointing at free combinations are
            // removed. After each removal i is stepped back so that the element shifted into slot
            // i is also checked. Removal stops as soon as the counts match.
            if (indexEntry.Count > Tupellist.Length)
            {
                for (int i = 0; i < indexEntry.Count; i++)
                {
                    if (combiListe[indexEntry[i]].IsFree)
                    {
                        indexEntry.Remove(indexEntry[i]);
                        i--;
                        if (indexEntry.Count == Tupellist.Length)
                        {
                            break;
                        }
                    }
                }
            }


            // If too few free entries could be dropped, the counts still differ and the candidate
            // is rejected.
            if (indexEntry.Count == Tupellist.Length)
            {
                for (int i = 0; i < (indexEntry.Count); i++)
                {
                    var lMppt = combiListe[indexEntry[i]];
                    // Each slot gets a new tracker with its BezugsMPPs copied in. SetBezugsMPP
                    // below then acts on this new object and not on the entry in combiListe.
                    var lMppb = new MPPTracker(lMppt.Strings, lMppt.NumberInSeries, lMppt.ModuleAreaID, lMppt.WRID);
                    lMppb.BezugsMPPs.AddRange(lMppt.BezugsMPPs);
                    Tupellist[i] = lMppb;
                    if (Tupellist[i].IsFree)
                    {
                        Tupellist[i].SetBezugsMPP(-1, 0);
                    }

                }
                Sum = gsum;

                return true;
            }
            return false;

        }
    }
}
