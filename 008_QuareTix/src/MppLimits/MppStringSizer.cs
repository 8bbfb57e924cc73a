/*
 * Converts between an MPP tracker's modules-per-string and string counts and zero-based offsets
 * measured from limits built for that tracker. GetSeriesSpareCount and GetFreeStrings turn the
 * tracker's current counts into offsets. ApplyLayout turns such offsets back through ToSeriesCount
 * and ToStringCount, writes them to the tracker and recalculates it. The string offset runs
 * backwards, so offset 0 means the maximum string count.
 */
namespace MppLimits
{
    using QuareTix.PVexpress.Deklarationen;
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Uses the MPP limits (MppGrenzen) to derive the number of modules per string and the number of strings of a tracker
    /// </summary>
    internal class MppStringSizer
    {
        /// <summary>
        /// Built once in the constructor; replacing the tracker later through SetTracker does not
        /// rebuild these limits.
        /// </summary>
        public MppGrenzen Limits;
        private MPPTracker _tracker;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MppStringSizer(MPPTracker mpp)
        {
            // The tracker is stored first because the limits factory reads it back through
            // GetTracker.
            this.SetTracker(mpp);
            this.Limits = GrenzenFactory.CreateGrenzenMpp(this.GetTracker());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MPPTracker GetTracker()
        {
            return this._tracker;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTracker(MPPTracker value)
        {
            this._tracker = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSeriesSpareCount()
        {
            return (this.GetTracker().NumberInSeries - this.GetMinSeries());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMaxSeriesCount()
        {
            return (this.Limits.AbsMaxInReihe + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMaxStrings()
        {
            return Math.Max(this.Limits.AbsMaxStrings, 5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetFreeStrings()
        {
            return (this.GetMaxStrings() - this.GetTracker().Strings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMinSeries()
        {
            // Clamped to at least 1: AbsMinInReihe 8 and AbsMaxInReihe 20 give min(7, 16) = 7,
            // while AbsMinInReihe 0 gives min(-1, 16) and so 1.
            return Math.Max(Math.Min((this.Limits.AbsMinInReihe - 1), (this.GetMaxSeriesCount() - 5)), 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ResetIfOnlyOneMpp()
        {
            WrObj wr = GrenzenFactory.GetWr(this.GetTracker());


            // Zeroes both counts, recalculates and returns true only when the inverter does not
            // report a single used MPP and the tracker's module area is not matched by exactly one
            // MPP of that inverter.
            if (!wr.IsOnlyOneUsedMpp() && wr.MppListe.Where(aMpp => aMpp.ModuleAreaID == GetTracker().ModuleAreaID).Count() != 1)
            {
                this.GetTracker().NumberInSeries = 0;
                this.GetTracker().Strings = 0;
                this.GetTracker().Recalculate();
                return true;

            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToSeriesCount(int aValue)
        {
            return (aValue + this.GetMinSeries());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToStringCount(int aValue)
        {
            // Inverse of GetFreeStrings: with a maximum of 5 strings, offset 2 yields 3 strings
            // and offset 0 yields 5.
            return (this.GetMaxStrings() - aValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyLayout(int strings, int modsInRow)
        {
            this.GetTracker().NumberInSeries = this.ToSeriesCount(modsInRow);
            this.GetTracker().Strings = this.ToStringCount(strings);
            this.GetTracker().Recalculate();
        }
    }
}
