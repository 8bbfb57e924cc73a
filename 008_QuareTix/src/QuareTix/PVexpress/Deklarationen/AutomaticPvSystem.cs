/*
 * Holds a PV system's ranking figures and derives two of them from its elements: the average
 * change in sizing factor between neighbouring elements, and an integer sort key built from the
 * automatic-inverter total and the first three elements' WrId values.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    public class AutomaticPvSystem : PvSystem
    {
        //Sorting criteria for AutomaticPvSystem Comparer via
        //number of points
        public int Punkte { get; set; }
        //Number of different inverter types
        public int AnzahlWrTypen { get; set; }
        //Sum of all automatic inverters
        public int GesAnzahlAutomatic { get; set; }
        //Average difference of the "Teildimensionierungen"
        public double DiffTeilDim { get; set; }
        //Sum of the sizing factors
        public double GesDimensionierungsfaktor { get; set; }
        public double Wirkungsgradverlust { get; set; }
        public int SortType { get; set; }
   
        public void SetDiffTeilDim()
        {
            DiffTeilDim = 0;

            if (this.Count != 1)
            {
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    if (i != 0)
                    {
                        DiffTeilDim =DiffTeilDim + this[i].Dimensionierungsfaktor - this[i - 1].Dimensionierungsfaktor;
                    }
                }
                // The summed neighbour differences cancel to last minus first, so factors 1.0,
                // 1.2, 1.5 give |1.5 − 1.0| / 2 = 0.25; a single element keeps 0.
                DiffTeilDim = Math.Abs(DiffTeilDim / (this.Count - 1));
            }
        }

        public void SetSortType()
        {
            // Adds to the current value rather than resetting it, and needs at least one element;
            // total 2 with WrIds 5, 3, 7 gives 205,070,300.
            SortType = SortType + GesAnzahlAutomatic * 100000000;
            SortType = SortType + this[0].WrId * 1000000;
            if (this.Count > 1)
            {
                SortType = SortType + this[1].WrId * 100;
            }
            if (this.Count > 2)
            {
                SortType = SortType + this[2].WrId * 10000;
            }
        }

        public void SortMppListen()
        {
            // Sorts each element's own MPP list.
            this.ForEach(b => b.SortMppList());
        }
    }
}
