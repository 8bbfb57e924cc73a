using System;
using System.Collections.Generic;
using System.Linq;
using PvSystemChecks;
using QuareTix.Contracts.Model;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.TelriLor;

namespace InverterWiring
{
    /// <summary>
    /// Keeps the project's inverter systems (ModelClass.Instance.InverterData.Verschaltungen) and the
    /// one selected for editing, and recalculates and checks their wiring. One instance serves the
    /// whole program; it always works on the current project's model.
    /// </summary>
    public class InverterWiringController
    {
        private static InverterWiringController instance;
        private int selectedIndex;

        private InverterWiringController()
        {
        }

        public static InverterWiringController GetInstance()
        {
            return instance ?? (instance = new InverterWiringController());
        }

        private static InverterModel Model
        {
            get { return ModelClass.Instance.InverterData; }
        }

        /// <summary>
        /// The selected system; setting it replaces the selected system in the list.
        /// </summary>
        public PvSystem Verschaltung
        {
            get { return GetSystems()[selectedIndex]; }
            set { GetSystems()[selectedIndex] = value; }
        }

        public List<PvSystem> GetSystems()
        {
            return Model.Verschaltungen;
        }

        public void SetSelectedIndex(int index)
        {
            selectedIndex = index;
            ClampSelectedIndex();
        }

        /// <summary>
        /// Keeps the selection inside the list after systems were removed.
        /// </summary>
        public void ClampSelectedIndex()
        {
            selectedIndex = Math.Max(0, Math.Min(selectedIndex, GetSystems().Count - 1));
        }

        /// <summary>
        /// Selects the system that wires the given module area.
        /// </summary>
        public void SelectSystemByArea(ModuleArea area)
        {
            int index = GetSystems().FindIndex(s => s.ConnectedModulAreaIDs.Contains(area.ModulfeldId));
            if (index >= 0)
            {
                selectedIndex = index;
            }
        }

        /// <summary>
        /// A copied module area gets a copy of the system of the area it was copied from, and that
        /// copy becomes the selected system.
        /// </summary>
        public void AddSystemForArea(Guid sourceAreaId, Guid newAreaId)
        {
            PvSystem source = GetSystems().FirstOrDefault(s => s.ConnectedModulAreaIDs.Contains(sourceAreaId));
            if (source == null || source.IsAnlagenWr)
            {
                CreateSingleAreaSystem(newAreaId);
                return;
            }
            PvSystem copy = new PvSystem();
            copy.Assign(source, newAreaId);
            GetSystems().Add(copy);
            selectedIndex = GetSystems().Count - 1;
        }

        /// <summary>
        /// Removes the wiring of a deleted module area: its own system goes; in a system that wires
        /// several areas only the area's trackers go.
        /// </summary>
        public void RemoveSystemForArea(Guid areaId)
        {
            foreach (PvSystem system in GetSystems().ToList())
            {
                if (!system.ConnectedModulAreaIDs.Contains(areaId))
                {
                    continue;
                }
                if (!system.IsAnlagenWr)
                {
                    GetSystems().Remove(system);
                    continue;
                }
                foreach (WrObj wr in system)
                {
                    wr.MppListe.RemoveAll(mpp => mpp.ModuleAreaID == areaId);
                    wr.AdaptMpPs();
                }
                system.RemoveAll(wr => wr.MppListe.Count == 0);
            }
            ClampSelectedIndex();
        }

        /// <summary>
        /// Adds a system for one module area with one inverter of the type the selected system uses
        /// first, and selects it.
        /// </summary>
        public void CreateSingleAreaSystem(Guid areaId)
        {
            WrObj wr = new WrObj(areaId);
            WrObj template = GetSystems().SelectMany(s => s).FirstOrDefault(w => w.Inverter != null);
            if (template != null)
            {
                wr.Inverter = new InverterWrapper(template.Inverter.DbInverter);
                wr.AdaptMpPs();
            }
            GetSystems().Add(new PvSystem { wr });
            selectedIndex = GetSystems().Count - 1;
        }

        /// <summary>
        /// Joins single-area systems into one system with one inverter of the given type, fed by a
        /// tracker per module area; the joined systems are removed and the new one is selected.
        /// </summary>
        public void MergeSystems(List<PvSystem> systems, Products_PVInvGridConn inverter)
        {
            if (systems.Count == 0)
            {
                return;
            }
            WrObj wr = new WrObj { Haeufigkeit = 1 };
            wr.Inverter = new InverterWrapper(inverter);
            foreach (Guid areaId in systems.SelectMany(s => s.ConnectedModulAreaIDs).Distinct())
            {
                wr.MppListe.Add(new MPPTracker(1, 9, areaId, wr.WrGuid));
            }
            wr.AdaptMpPs();
            foreach (PvSystem system in systems)
            {
                GetSystems().Remove(system);
            }
            GetSystems().Add(new PvSystem { wr });
            selectedIndex = GetSystems().Count - 1;
            RecalculateWr(true, wr);
        }

        /// <summary>
        /// The inverters of every other system; the wiring dialog judges the phase imbalance of the
        /// whole plant with them.
        /// </summary>
        public List<WrObj> GetUnusedInverters()
        {
            return Model.UsedInvertersWithoutActualArea(selectedIndex);
        }

        public void AddWrToCurrentSystem(WrObj wr)
        {
            Verschaltung.Add(wr);
        }

        /// <summary>
        /// The last inverter of a system stays.
        /// </summary>
        public void RemoveWrFromCurrentSystem(WrObj wr)
        {
            if (Verschaltung.Count > 1)
            {
                Verschaltung.Remove(wr);
            }
        }

        /// <summary>
        /// Takes over the edited systems when the inverter page is left: systems left without an
        /// inverter are dropped and the selection stays inside the list.
        /// </summary>
        public void SaveSystems()
        {
            GetSystems().RemoveAll(s => s.Count == 0);
            ClampSelectedIndex();
        }

        /// <summary>
        /// Checks one inverter against its limits and adapts its trackers (isNewInverter: the
        /// inverter type or its wiring was changed).
        /// </summary>
        public void RecalculateWr(bool isNewInverter, WrObj wr)
        {
            new ValidationWr(wr).ReCalculate(isNewInverter);
        }

        public void RecalculateCurrentSystem(bool isNewInverter)
        {
            if (GetSystems().Count == 0)
            {
                return;
            }
            foreach (WrObj wr in Verschaltung)
            {
                RecalculateWr(isNewInverter, wr);
            }
        }

        public void RecalculateAllSystems(bool isNewInverter)
        {
            foreach (WrObj wr in GetSystems().SelectMany(s => s))
            {
                RecalculateWr(isNewInverter, wr);
            }
        }

        /// <summary>
        /// The wiring's messages for the error bar: each inverter's limits, the module count of each
        /// system against its module areas, the transformer the modules need and the phase
        /// imbalance of the plant.
        /// </summary>
        public List<ErrorObj> GetValidationErrors()
        {
            List<ErrorObj> errors = new List<ErrorObj>();
            foreach (PvSystem system in GetSystems())
            {
                PvSystemSummary summary = new PvSystemSummary(system);
                for (int i = 1; i <= system.Count; i++)
                {
                    errors.AddRange(summary.ValidateInverter(i));
                }
                if (!summary.ModuleCountMatches())
                {
                    errors.Add(new ErrorObj(string.Format(ErrorMessages.ModulabgleichNotwendig, summary.Bezeichnung), ErrorType.Warnung));
                }
                if (!summary.AllInvertersHaveTrafo())
                {
                    errors.Add(new ErrorObj(string.Format(ErrorMessages.TrafoNotwendig, summary.Bezeichnung), ErrorType.Fehler));
                }
            }
            if (Model.SchieflastIstVerletzt)
            {
                errors.Add(new ErrorObj(ErrorMessages.SchieflastUeberschritten, ErrorType.Warnung));
            }
            return errors;
        }
    }
}
