/*
 * Generates candidate automatic PV wirings for the selected module field and reports progress
 * through a SetLabel callback that can stop the work early. BuildAutomaticSystems resets the
 * shared state and then takes one of two paths. The module-area path collects possible module
 * counts per inverter and area, adds their multiples, picks count triples that add up to the used
 * module count, and combines the matching entries. The system-inverter path treats each module
 * area as one digit of a mixed-radix number and walks every value to build single-inverter
 * wirings. Both paths share the singleton's fields, so each helper depends on the calls before it
 * having filled them.
 */
using QuareTix.Contracts.Model;
using QuareTix.PVexpress.Deklarationen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InverterWiring;
using PvSystemChecks;
using InverterSelection;
using Calculation;

namespace PvSystemData
{
    internal class WiringCombinationCalculator
    {
        /// <summary>
        /// One calculation object per inverter, area and parallel entry that has combinations;
        /// module counts refer to it by position, and in the system-inverter path it is rebuilt for
        /// each parallel entry with one object per module area.
        /// </summary>
        private readonly List<WrBerechnungsObj> _Wrs = new List<WrBerechnungsObj>();
        /// <summary>
        /// Candidate module counts: their WRIndex points into _Wrs, multiples share the index of
        /// their source, and a count-0 entry with WRIndex -1 is added whenever any candidate
        /// exists.
        /// </summary>
        private readonly List<ModulObj> _Modulanzahlen = new List<ModulObj>();
        /// <summary>
        /// Each entry holds three module counts whose sum equals _usedModuleCount;
        /// CombineModuleGroups uses them as group keys.
        /// </summary>
        private readonly List<int[]> _triples = new List<int[]>();
        private static WiringCombinationCalculator _instance;
        /// <summary>
        /// Set from ParallelEintrag.Count in WRR; the MPP trackers gathered for one wiring are cut
        /// down to this many.
        /// </summary>
        private int Anzahl;
        /// <summary>
        /// Number of digit positions in FillK, equal to _Wrs.Count after WRR.
        /// </summary>
        private int total;
        /// <summary>
        /// Mixed-radix weights per position, with the last position weighing 1; filled by
        /// berechneStellenwerte.
        /// </summary>
        private int[] _placeValues;
        private InverterWrapper inv;
        private int _usedModuleCount;
        /// <summary>
        /// Product of every area's MppListen count, so 0 when any area has no option;
        /// WRKombinationen enumerates 0 to this value minus one.
        /// </summary>
        private int numberOfCombinations;
        /// <summary>
        /// Distinct candidate counts in ascending order, so index 0 holds the smallest count.
        /// </summary>
        private List<int> _distinctCounts = new List<int>();
        private PvSystemSummary Versch2;
        private List<AutomaticPvSystem> Versch;

        protected WiringCombinationCalculator()
        {
        }

        /// <summary>
        /// Creates the single instance on first use, so every caller shares the fields above.
        /// </summary>
        public static WiringCombinationCalculator GetInstance()
        {
            if (_instance == null)
            {
                _instance = new WiringCombinationCalculator();
            }
            return _instance;
        }

        private List<int[]> Kombinationen { get; set; }

        /// <summary>
        /// Reads the wrapper that WRR sets, so it is only valid once WRR has run.
        /// </summary>
        private bool MppAreEqual
        {
            get { return this.inv.MppAreEqual; }
        }

        /// <summary>
        /// Start offset of each _Wrs block inside Kombinationen, e.g. blocks of 2, 3 and 4 give {0,
        /// 2, 5}.
        /// </summary>
        private List<int> StringNumber { get; set; }

        public List<AutomaticPvSystem> BuildAutomaticSystems(SetLabel setLabel)
        {
            // Clears the lists left from an earlier run and reloads the used module count before
            // either path runs.
            this.Reset();
            List<AutomaticPvSystem> result;
            if (!InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr)
            {
                result = this.BuildModuleAreaSystems(setLabel);
            }
            else
            {
                result = this.BuildSystemInverterSystems(setLabel);
            }
            return result;
        }

        /// <summary>
        /// Builds one system for every choice of a member from each of the three count groups in
        /// every triple, and skips pairs that come from the same WRIndex and KombiIndex. Groups
        /// with key 0 add nothing, so a triple such as {12, 8, 0} gives two-part systems.
        /// </summary>
        private List<AutomaticPvSystem> CombineModuleGroups(SetLabel setLabel)
        {
            GC.Collect();
            List<AutomaticPvSystem> result = new List<AutomaticPvSystem>();
            if (this._triples.Count == 0)
            {
                return result;
            }
            PvSystemSummary summary = new PvSystemSummary(new PvSystem());
            // Every triple value comes from _distinctCounts, which comes from these counts, so
            // each Find below finds a group.
            List<IGrouping<int, ModulObj>> groups = this._Modulanzahlen.GroupBy(m => m.Count).ToList();
            foreach (int[] triple in this._triples)
            {
                IGrouping<int, ModulObj> first = groups.Find(modul => modul.Key == triple[0]);
                IGrouping<int, ModulObj> second = groups.Find(modul => modul.Key == triple[1]);
                IGrouping<int, ModulObj> third = groups.Find(modul => modul.Key == triple[2]);
                try
                {
                    foreach (ModulObj m in first)
                    {
                        foreach (ModulObj o in second)
                        {
                            // Members sharing a non-negative WRIndex and KombiIndex come from the
                            // same source combination (multiples keep their source's indices), so
                            // they are never paired; the zero entry's -1 never matches.
                            if (m.WRIndex != -1 && m.WRIndex == o.WRIndex && m.KombiIndex == o.KombiIndex)
                            {
                                continue;
                            }
                            foreach (ModulObj p in third)
                            {
                                if (o.WRIndex != -1 && o.WRIndex == p.WRIndex && o.KombiIndex == p.KombiIndex)
                                {
                                    continue;
                                }
                                if (p.WRIndex != -1 && p.WRIndex == m.WRIndex && p.KombiIndex == m.KombiIndex)
                                {
                                    continue;
                                }
                                AutomaticPvSystem system = new AutomaticPvSystem();
                                if (first.Key != 0)
                                {
                                    system.Add(m.ErgObj);
                                }
                                if (second.Key != 0)
                                {
                                    system.Add(o.ErgObj);
                                }
                                if (third.Key != 0)
                                {
                                    system.Add(p.ErgObj);
                                }
                                summary.Verschaltung = system;
                                summary.UpdateAutomaticTotals(system);
                                result.Add(system);
                            }
                        }
                    }
                    // The checks run after each whole triple, so one triple can push the count
                    // well past the cap before work stops.
                    Application.DoEvents();
                    // A true return from the callback stops the work and returns the systems built
                    // so far.
                    if (setLabel(result.Count))
                    {
                        return result;
                    }
                    if (result.Count > 5000000)
                    {
                        return result;
                    }
                }
                catch (OutOfMemoryException)
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits v into one digit per position using _placeValues and stores each position's
        /// global index into Kombinationen in k. Example with place values {12, 4, 1} and offsets
        /// {0, 2, 5}: v = 17 gives digits 1, 1, 1 and k = {1, 3, 6}. It returns false when equal
        /// MPPs require non-decreasing indices and that order breaks, or when a non -1 value in any
        /// combination but its last slot repeats across positions.
        /// </summary>
        private bool FillK(int[] k, long v)
        {
            long rest = v;
            List<int> queue = new List<int>();
            for (int i = 0; i < this.total; ++i)
            {
                int digit = Convert.ToInt32(rest / this._placeValues[i]);
                int index = digit + this.StringNumber[i];
                // k[i - 1] has already been written in this call, because positions fill in order.
                if (i != 0 && this.MppAreEqual && k[i - 1] > index)
                {
                    return false;
                }
                int[] combination = this.Kombinationen[index];
                // The last slot is left out because it is passed to GetMpp in WRKombinationen.
                for (int j = 0; j < combination.Length - 1; ++j)
                {
                    if (combination[j] == -1)
                    {
                        continue;
                    }
                    if (queue.Contains(combination[j]))
                    {
                        return false;
                    }
                    queue.Add(combination[j]);
                }
                k[i] = index;
                // The same k array is reused across calls, so a rejected call leaves partly
                // overwritten entries that the next accepted call replaces.
                rest = rest - digit * this._placeValues[i];
            }
            return true;
        }

        private List<AutomaticPvSystem> BuildModuleAreaSystems(SetLabel setLabel)
        {
            // The order matters: multiples need the collected counts, the distinct list needs the
            // multiples, and the triples need the sorted distinct list.
            this.CollectModuleNumbers();
            this.ExpandModuleMultiples();
            this.CollectDistinctCounts();
            this.BuildCountTriples();
            return this.CombineModuleGroups(setLabel);
        }

        private List<AutomaticPvSystem> BuildSystemInverterSystems(SetLabel setLabel)
        {
            return this.WRCombinations(setLabel);
        }

        private void Reset()
        {
            this._Modulanzahlen.Clear();
            this._Wrs.Clear();
            this._triples.Clear();
            this._distinctCounts.Clear();
            // Reads the used module count of the currently selected module field.
            this._usedModuleCount = ModelClass.Instance.PVModule.ModulfeldSelected.UsedModulAnzahl;
        }

        private void CollectDistinctCounts()
        {
            this._distinctCounts = this._Modulanzahlen.Select(m => m.Count).Distinct().ToList();
            this._distinctCounts.Sort();
        }

        private void WRKombinationen()
        {
            if (this.numberOfCombinations == 0)
            {
                return;
            }
            // Walks every mixed-radix value; for each accepted digit set, it merges the chosen
            // options' MPP trackers into one inverter, trims them to Anzahl, and keeps the wiring
            // when its validation passes.
            int[] k = new int[this.total];
            this.berechneStellenwerte();
            long v = 0;
            while (v < this.numberOfCombinations)
            {
                if (this.FillK(k, v))
                {
                    AutomaticPvSystem Versschaltungn = new AutomaticPvSystem();
                    WrObj lok = new WrObj() { Haeufigkeit = 1 };
                    List<MPPTracker> ver = new List<MPPTracker>();
                    for (int j = 0; j < k.Length; ++j)
                    {
                        int value = k[j];
                        int[] kq = this.Kombinationen[value];
                        // Every _Wrs entry in this path was built for the same inverter product,
                        // so overwriting Inverter at each position leaves that product.
                        int index = this.getIndex(value);
                        lok.Inverter = this._Wrs[index].GetInverter;
                        ver.AddRange(this._Wrs[index].GetMpp(kq[kq.Length - 1]));
                    }
                    // Removes the first free tracker each pass until at most Anzahl remain; this
                    // needs a free tracker to be left whenever the count is still too high.
                    while (ver.Count > this.Anzahl)
                    {
                        ver.Remove(ver.First((MPPTracker b) => b.IsFree));
                    }
                    // Unless free MPPs are allowed, a wiring with a free tracker left after
                    // trimming is dropped.
                    if (ModelClass.Instance.InverterData.Verschaltungskriterien.IsFreeMPP || !ver.Any((MPPTracker b) => b.IsFree))
                    {
                        foreach (MPPTracker mp in ver)
                        {
                            // Copies each tracker and binds the copy to this inverter's WrGuid
                            // while keeping its BezugsMPPs.
                            MPPTracker sp = new MPPTracker(mp.Strings, mp.NumberInSeries, mp.ModuleAreaID, lok.WrGuid) { BezugsMPPs = mp.BezugsMPPs };
                            lok.MppListe.Add(sp);
                            lok.RemoveEmptyMpPs();
                        }
                        Versschaltungn.Add(lok);
                        this.Versch2.Verschaltung = Versschaltungn;
                        this.Versch2.UpdateAutomaticTotals(Versschaltungn);
                        // Totals are updated for every built wiring, but it is added to the result
                        // only when IsWrOrange returns true.
                        if (new ValidationWr(lok).IsWrOrange()) this.Versch.Add(Versschaltungn);
                    }
                }
                v = v + 1L;
            }
        }

        /// <summary>
        /// Weights run right to left: option counts {2, 3, 4} give {12, 4, 1}, so the first
        /// position changes slowest.
        /// </summary>
        private void berechneStellenwerte()
        {
            this._placeValues = new int[this._Wrs.Count];
            int factor = 1;
            for (int i = 0; i < this._Wrs.Count; ++i)
            {
                this._placeValues[this._Wrs.Count - 1 - i] = factor;
                factor = factor * this._Wrs[this._Wrs.Count - 1 - i].MppListen().Count;
            }
        }

        /// <summary>
        /// Flattens all areas' option lists into Kombinationen, notes each block's offset and
        /// multiplies the counts, e.g. 2, 3 and 4 options give 24 values. It must run after _Wrs
        /// holds one object per area.
        /// </summary>
        private void WRR(ParallelEintrag para, Products_PVInvGridConn inv)
        {
            int modulanzahl = 0;
            this.numberOfCombinations = 1;
            this.Kombinationen = new List<int[]>();
            this.StringNumber = new List<int>();
            this.total = this._Wrs.Count;
            this.Anzahl = para.Count;
            foreach (WrBerechnungsObj w in this._Wrs)
            {
                List<int[]> k = w.MppListen();
                this.Kombinationen.AddRange(k);
                this.StringNumber.Add(modulanzahl);
                modulanzahl = modulanzahl + k.Count;
                this.numberOfCombinations = this.numberOfCombinations * k.Count;
            }
            this.inv = new InverterWrapper(inv, para);
            this.WRKombinationen();
        }

        /// <summary>
        /// For every filtered inverter and module area it tries each parallel entry, or only the
        /// first when ParalellOperating is 0, and keeps the objects that have combinations.
        /// </summary>
        private void CollectModuleNumbers()
        {
            PvSystemSummary summary = new PvSystemSummary(InverterWiringController.GetInstance().Verschaltung);
            foreach (Products_PVInvGridConn inverter in InverterSelector.Instance.GetFilteredProducts())
            {
                foreach (ModuleArea area in summary.ModuleAreas())
                {
                    int mppCount = Convert.ToInt32(inverter.Anzahl_MPP_Tracker);
                    InverterWrapper.Parallelbetrieb mode = (InverterWrapper.Parallelbetrieb)inverter.ParalellOperating.Value;
                    ParallelConfigurator Eingang = new ParallelConfigurator(mppCount, summary.ModuleAreas().Count, mode);
                    List<ParallelEintrag> parallelEintraege = Eingang.GetParallelEntries();
                    int ipass = 1;
                    if (inverter.ParalellOperating != 0) ipass = parallelEintraege.Count;
                    for (int j = 0; j < ipass; ++j)
                    {
                        ParallelEintrag parallelEintrag = parallelEintraege[j];
                        WrBerechnungsObj o = new WrBerechnungsObj(inverter, area, summary.ModuleAreas().Count, parallelEintrag);
                        if (o.FillCombinations())
                        {
                            this._Wrs.Add(o);
                            // The index passed is the position just added, which later lets
                            // CombineModuleGroups tell which candidates come from the same source.
                            this._Modulanzahlen.AddRange(o.GetPossibleModulNumbers(this._Wrs.Count - 1));
                        }
                    }
                }
            }
            if (this._Modulanzahlen.Count > 0)
            {
                // The count-0 placeholder lets a triple stand for a wiring of fewer than three
                // parts.
                this._Modulanzahlen.Add(new ModulObj(0, -1, -1));
            }
        }

        /// <summary>
        /// For each inverter and parallel entry, it builds one calculation object per module area
        /// and enumerates wirings only when every area has combinations.
        /// </summary>
        private List<AutomaticPvSystem> WRCombinations(SetLabel setLabel)
        {
            PvSystemSummary summary = new PvSystemSummary(InverterWiringController.GetInstance().Verschaltung);
            this.Versch2 = new PvSystemSummary(new PvSystem());
            this.Versch = new List<AutomaticPvSystem>();
            foreach (Products_PVInvGridConn inverter in InverterSelector.Instance.GetFilteredProducts())
            {
                // Takes the MPP count from InvMPP here, while CollectModuleNumbers uses
                // Anzahl_MPP_Tracker.
                int mppCount = inverter.InvMPP.Count();
                InverterWrapper.Parallelbetrieb mode = (InverterWrapper.Parallelbetrieb)inverter.ParalellOperating.Value;
                ParallelConfigurator Eingang = new ParallelConfigurator(mppCount, summary.ModuleAreas().Count, mode);
                List<ParallelEintrag> parallelEintraege = Eingang.GetParallelEntries();
                int ipass = 1;
                if (inverter.ParalellOperating != 0) ipass = parallelEintraege.Count;
                for (int j = 0; j < ipass; ++j)
                {
                    bool Met = true;
                    this._Wrs.Clear();
                    ParallelEintrag parallelEintrag = parallelEintraege[j];
                    foreach (ModuleArea area in summary.ModuleAreas())
                    {
                        // Once one area fails, the rest are skipped and this parallel entry yields
                        // nothing.
                        if (!Met)
                        {
                            continue;
                        }
                        WrBerechnungsObj o = new WrBerechnungsObj(inverter, area, summary.ModuleAreas().Count, parallelEintrag);
                        if (!o.FillCombinations())
                        {
                            Met = false;
                        }
                        else
                        {
                            this._Wrs.Add(o);
                        }
                    }
                    if (Met)
                    {
                        this.WRR(parallelEintrag, inverter);
                    }
                    Application.DoEvents();
                    if (setLabel(this.Versch.Count))
                    {
                        return this.Versch;
                    }
                }
            }
            return this.Versch;
        }

        /// <summary>
        /// Returns the last block whose start offset is at or below k. With offsets {0, 2, 5}, k =
        /// 3 gives 1 and k = 6 gives 2.
        /// </summary>
        private int getIndex(int k)
        {
            int i = 0;
            for (int j = 0; j < this.StringNumber.Count; ++j)
            {
                if (this.StringNumber[j] > k)
                {
                    return j - 1;
                }
                i = j;
            }
            return i;
        }

        /// <summary>
        /// Adds every multiple of each nonzero count up to the used module count, e.g. a used count
        /// of 24 and a count of 8 add 16 and 24. Looping downward from the original end means the
        /// appended multiples are never expanded again.
        /// </summary>
        private void ExpandModuleMultiples()
        {
            for (int i = this._Modulanzahlen.Count - 1; i >= 0; --i)
            {
                if (this._Modulanzahlen[i].Count == 0)
                {
                    continue;
                }
                int maxFactor = Convert.ToInt32(Math.Floor(this._usedModuleCount * 1d / this._Modulanzahlen[i].Count));
                for (int factor = 2; factor <= maxFactor; ++factor)
                {
                    this._Modulanzahlen.Add(new ModulObj(this._Modulanzahlen[i].Count * factor, this._Modulanzahlen[i].WRIndex, this._Modulanzahlen[i].KombiIndex));
                }
            }
            foreach (ModulObj m in this._Modulanzahlen)
            {
                // Runs after expansion so that the multiples are filled as well.
                m.Fill(this._Wrs);
            }
        }

        /// <summary>
        /// Picks counts that add up exactly to the used module count. A single exact count is
        /// padded with the smallest count twice. Otherwise indices f &gt; g &gt; k must hold, with
        /// k allowed to be 0. With counts {0, 4, 8, 12, 16, 20} and 20 used: {0, 0, 20}, {12, 8, 0}
        /// and {16, 4, 0}.
        /// </summary>
        private void BuildCountTriples()
        {
            List<int> exact = this._distinctCounts.Where(c => c == this._usedModuleCount).ToList();
            foreach (int count in exact)
            {
                this._triples.Add(new int[] { this._distinctCounts[0], this._distinctCounts[0], count });
            }
            for (int f = 2; f < this._distinctCounts.Count; ++f)
            {
                for (int g = 1; g < this._distinctCounts.Count - 1; ++g)
                {
                    if (f <= g)
                    {
                        continue;
                    }
                    int sum = this._distinctCounts[f] + this._distinctCounts[g];
                    // Counts are sorted, so a larger g only raises the sum and the inner loop can
                    // stop.
                    if (sum > this._usedModuleCount)
                    {
                        break;
                    }
                    int k = this._distinctCounts.IndexOf(this._usedModuleCount - sum);
                    // Requiring g > k keeps each set of three indices in one order, so no triple
                    // is added twice.
                    if (k != -1 && g > k)
                    {
                        this._triples.Add(new int[] { this._distinctCounts[f], this._distinctCounts[g], this._distinctCounts[k] });
                    }
                }
            }
        }
    }
}
