/*
 * Holds the computed economic figures of one calculation, together with a payment series as a list
 * of floats.
 */
using System.Collections.Generic;

namespace QuareTix.PVSOL
{
    public class EconomyResult
    {
        public float Amortisationszeit;

        public float Mindestlaufzeit;

        public float Kapitalwert;

        public float Rendite;

        public float Stromgestehungskosten;

        public List<float> Zahlungsfolgen;

        public EconomyResult()
        {
            // Starts as an empty list rather than null.
            Zahlungsfolgen = new List<float>();
        }
    }
}
