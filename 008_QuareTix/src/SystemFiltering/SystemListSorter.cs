/*
 * Scores a list of automatically generated PV systems and returns them ordered by their points.
 * GetSortedSystems runs the caller's delegate, then has the point object for the current wiring
 * mode fill and register points. In normal mode it keeps only the best system of each SortType
 * group. It then sorts each system's MPP lists and finally orders by Punkte, highest first. The
 * filtering step empties and refills the very list passed to the constructor, so the caller's list
 * changes too. The delegates are cached in static fields on first use and shared by all instances.
 */
namespace SystemFiltering
{
    using QuareTix.PVexpress.Deklarationen;
    using InverterWiring;
    using PvSystemSelection;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Rates the automatically generated PV systems and sorts them by their points
    /// </summary>
    internal class SystemListSorter
    {
        private List<AutomaticPvSystem> _systems;
        private static Func<AutomaticPvSystem, int> _pointsSelector;
        private static Action<AutomaticPvSystem> _sortMppListsAction;
        private static Func<AutomaticPvSystem, int> _sortTypeSelector;
        private static Func<AutomaticPvSystem, int> _groupPointsSelector;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SystemListSorter(List<AutomaticPvSystem> aList)
        {
            this.SetSystems(aList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSystems(List<AutomaticPvSystem> value)
        {
            this._systems = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<AutomaticPvSystem> GetSystems()
        {
            return this._systems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<AutomaticPvSystem> GetSortedSystems(IsFiltering aDelegate)
        {
            aDelegate();
            // Processes pending Windows Forms messages before the rating work continues on this
            // thread.
            Application.DoEvents();

            // Runs on the full list, before filterBestPoints shrinks it.
            this.calculateAndSetSteps();

            var anlagenWr = InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr;
            if (!anlagenWr)
            {
                this.filterBestPoints();
            }
            this.sortArrays();

            // Highest points first
            List<AutomaticPvSystem> newList = this.GetSystems();
            if (_pointsSelector == null)
                _pointsSelector = new Func<AutomaticPvSystem, int>(GetPoints);

            // OrderByDescending is stable, so systems with equal points keep the order left by the
            // earlier steps; the result is a new list.
            return newList.OrderByDescending(_pointsSelector).ToList<AutomaticPvSystem>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sortArrays()
        {
            List<AutomaticPvSystem> list = this.GetSystems();

            if (_sortMppListsAction == null)
                _sortMppListsAction = new Action<AutomaticPvSystem>(SortMppLists);

            list.ForEach(_sortMppListsAction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculateAndSetSteps()
        {
            // With no systems, nothing is filled or passed to the selector.
            if (this.GetSystems().Count != 0)
            {
                AnlagenWrPunkteObj points = null;

                var anlagenWr = InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr;
                if (anlagenWr)
                {
                    points = new AnlagenWrPunkteObj(this.GetSystems());
                }
                else
                {
                    points = new PunkteObj(this.GetSystems());
                }
                points.Fill();
                PvSystemSelector.Instance().SetInverterPoints(points);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void filterBestPoints()
        {
            try
            {
                List<AutomaticPvSystem> list = this.GetSystems();
                if (_sortTypeSelector == null)
                    _sortTypeSelector = new Func<AutomaticPvSystem, int>(GetSortType);

                // The groups are materialized with ToList before the list is cleared; GroupBy is
                // deferred, so grouping afterwards would see an empty list.
                List<IGrouping<int, AutomaticPvSystem>> groups = list.GroupBy(_sortTypeSelector).ToList<IGrouping<int, AutomaticPvSystem>>();
                this.GetSystems().Clear();
                foreach (IGrouping<int, AutomaticPvSystem> grouping in groups)
                {
                    PointsFilter filter = new PointsFilter();

                    if (_groupPointsSelector == null)
                        _groupPointsSelector = new Func<AutomaticPvSystem, int>(GetGroupPoints);

                    filter.MaxPoints = grouping.Max(_groupPointsSelector);

                    // Keeps the first system that reaches its group's highest points; for example,
                    // of 40, 55 and 55 it takes the first 55.
                    AutomaticPvSystem item = grouping.First<AutomaticPvSystem>(new Func<AutomaticPvSystem, bool>(filter.MatchesMaxPoints));
                    this.GetSystems().Add(item);
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetPoints(AutomaticPvSystem asv_1)
        {
            return asv_1.Punkte;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SortMppLists(AutomaticPvSystem asv_1)
        {
            asv_1.SortMppListen();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetSortType(AutomaticPvSystem asv_1)
        {
            return asv_1.SortType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetGroupPoints(AutomaticPvSystem asv_1)
        {
            return asv_1.Punkte;
        }

        private sealed class PointsFilter
        {
            public int MaxPoints;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PointsFilter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool MatchesMaxPoints(AutomaticPvSystem aVS)
            {
                // Used as the predicate for First; a match always exists because MaxPoints came
                // from the same group.
                return (aVS.Punkte == this.MaxPoints);
            }
        }
    }
}
