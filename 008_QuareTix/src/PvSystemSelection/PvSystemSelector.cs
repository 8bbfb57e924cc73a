/*
 * Keeps one shared list of automatically built PV wiring systems and a visible subset that the UI
 * pages through. LoadSystemsWithProgress opens a message form whose callbacks report progress. It
 * then builds, filters and sorts the systems through LoadFilteredSystems and chooses what is shown
 * with UpdateVisibleSystems. GetSystemRange hands out pages of the visible list, and the page size
 * and tolerance flag are read from the ini settings when the single instance is created.
 */
using System;
using system = System;
using System.Collections.Generic;
using System.Linq;
using _bool = System.Boolean;
using Modelclass = QuareTix.PVexpress.Deklarationen.ModelClass;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;

namespace PvSystemSelection {
    internal class PvSystemSelector {
        private readonly PvSystemData.WiringCombinationCalculator serviceBerechnung;
        private static PvSystemSelector instance = null;
        private system.Collections.Generic.List<AutomaticPvSystem> visibleSystems;
        private system.Collections.Generic.List<AutomaticPvSystem> allSystems;
        private QuareTix.PVexpress.Forms.FormMessage messageForm;
        private AnlagenWrPunkteObj inverterPoints;
        private int systemsPerPage;
        private bool visibleTolerance;
        /// <summary>
        /// Both lists start empty, so counts and ranges are zero until systems are loaded; the
        /// settings are read only here.
        /// </summary>
        protected PvSystemSelector() {
            serviceBerechnung = PvSystemData.WiringCombinationCalculator.GetInstance();
            allSystems = new system.Collections.Generic.List<AutomaticPvSystem>();
            visibleSystems = new system.Collections.Generic.List<AutomaticPvSystem>();
            LoadSettings();
        }
        /// <summary>
        /// Creates the selector on the first call and returns that same object on every later call.
        /// </summary>
        public static PvSystemSelector Instance() {
            PvSystemSelector selector = instance;
            if (selector == null)
                instance = selector = new PvSystemSelector();
            return selector;
        }
        public AnlagenWrPunkteObj GetInverterPoints() {
            return inverterPoints;
        }
        public void SetInverterPoints(AnlagenWrPunkteObj points) {
            inverterPoints = points;
        }
        public int GetSystemsPerPage() {
            return systemsPerPage;
        }
        public void SetSystemsPerPage(int count) {
            systemsPerPage = count;
        }
        public bool VisibleToleranz {
            get {
                return visibleTolerance;
            }
            set {
                visibleTolerance = value;
            }
        }
        /// <summary>
        /// The order matters: inverter products are rebuilt before the systems are built, and the
        /// inverter-type filter runs before the filter and sort in ApplyFilter.
        /// </summary>
        public void LoadFilteredSystems(SetLabel setLabel, IsFiltering isFiltering) {
            InverterSelection.InverterSelector.Instance.RebuildFilteredProducts();
            allSystems = serviceBerechnung.BuildAutomaticSystems(setLabel);
            FilterByInverterTypes();
            ApplyFilter(isFiltering);
        }
        public void ClearVisibleSystems() {
            visibleSystems.Clear();
        }
        public void ApplyFilter(IsFiltering isFiltering) {
            if (allSystems.Count == 0) {
                return;
            }
            else if (Modelclass.Instance.PVModule.Modulfelder.Count == 1) {
                // The Schieflast filter runs only when the model has exactly one module field;
                // otherwise the list is only sorted.
                allSystems = new Schieflast().FilterList(allSystems);
            }
            SystemFiltering.SystemListSorter sorter = new SystemFiltering.SystemListSorter(allSystems);
            allSystems = sorter.GetSortedSystems(isFiltering);
        }
        public void FilterByInverterTypes() {
            try {
                int anzahlWRTypen = Modelclass.Instance.InverterData.Verschaltungskriterien.AnzahlWRTypen.Value;
                // Keeps the systems that use no more inverter types than the configured limit; if
                // reading the limit or filtering throws, allSystems stays unchanged.
                allSystems = allSystems.Where(new Func<AutomaticPvSystem, bool>((aVs) => aVs.AnzahlWrTypen <= anzahlWRTypen)).ToList<AutomaticPvSystem>();
            }
            catch { }
        }
        public void UpdateVisibleSystems(_bool includeAll) {
            // When includeAll is false, the full list is first stored in
            // GrenzenFactory.TempVerschaltung, and only systems that pass IsToleranceMatch are
            // shown.
            if (!includeAll) {
                GrenzenFactory.TempVerschaltung = allSystems;
                visibleSystems = allSystems.Where(IsToleranceMatch).ToList<AutomaticPvSystem>();
            }
            else {
                // Here visibleSystems becomes the same list object as allSystems, so a later
                // ClearVisibleSystems empties allSystems too.
                visibleSystems = allSystems;
            }
        }
        public int GetVisibleCount() {
            return visibleSystems.Count;
        }
        public void LoadSystemsWithProgress(Cursor cursor) {
            cursor = Cursors.WaitCursor;
            messageForm = new QuareTix.PVexpress.Forms.FormMessage();
            SetLabel setLabel = messageForm.SetLabelMethod;
            IsFiltering isFiltering = messageForm.IsFiltering;
            IsStarting isStarting = messageForm.IsStarting;
            isStarting();
            Application.DoEvents();
            LoadFilteredSystems(setLabel, isFiltering);
            // VisibleToleranz is passed as includeAll: true shows every system, and false shows
            // only tolerance matches.
            UpdateVisibleSystems(VisibleToleranz);
            cursor = Cursors.Default;
            messageForm.Close();
        }
        /// <summary>
        /// Takes 1-based inclusive bounds: with 25 visible systems, von 11 and bis 20 call
        /// GetRange(10, 10) and return items 11 to 20. If bis is past the end, the whole visible
        /// list is returned.
        /// </summary>
        public system.Collections.Generic.List<AutomaticPvSystem> GetSystemRange(int von, int bis) {
            if (bis > visibleSystems.Count) {
                return visibleSystems;
            }
            else {
                system.Collections.Generic.List<AutomaticPvSystem> range;
                if (visibleSystems.Count == 0) {
                    range = visibleSystems;
                }
                else {
                    range = visibleSystems.GetRange(von - 1, bis - von + 1);
                }
                return range;
            }
        }
        private void LoadSettings() {
            SetSystemsPerPage(QuareTix.Common.IniObj.Instance.AnzahlVsProSeite);
            VisibleToleranz = QuareTix.Common.IniObj.Instance.IsToleranz;
        }
        private static _bool IsToleranceMatch(AutomaticPvSystem pvSystem) {
            // A system counts as a match only when its summary's minimum tolerance value is
            // exactly 2.
            return new PvSystemChecks.PvSystemSummary(pvSystem).MinToleranceValue() == 2;
        }
    }
}
