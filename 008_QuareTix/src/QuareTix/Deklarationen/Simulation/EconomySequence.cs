/*
 * Holds one value per month over a time frame; FirstYear adds the first twelve months and gives 0
 * when fewer than twelve exist.
 */
using System;
using System.Linq;

namespace QuareTix.Deklarationen.Simulation
{
    public class EconomySequence
    {
        public double[] Monthly { get; set; }
        public double FirstYear => (Monthly == null || Monthly.Length < 12)
                                        ? 0 : Enumerable.Range(0, 12).Sum(index => Monthly[index]);      

        public EconomySequence(int timeFrameInMonths)
        {
            Monthly = new double[timeFrameInMonths];
        }
    }
}
