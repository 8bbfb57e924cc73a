/*
 * Holds the list of PV module areas for one generator and the index of the area currently
 * selected, and recomputes totals from that list on every read: area, power, module count, the
 * module ids in use and a grouping by module. The constructor starts with one area. The add and
 * copy methods append numbered areas. Delete never removes the last area and pulls the selection
 * back when it would point past the end. ChangeSelection moves the selection by area id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Properties;
using QuareTix.ViewModels;
using QuareTix.ViewModels.Forms.ucModules;
using QuareTix.ViewModels.Forms.ucPvGenerator;
using QuareTix.Contracts.Model;
using QuareTix.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    // Hält die Modellebene des besonderen UseCases bereit
    public class PvGeneratorModel
    {
        #region Eigenschaften

        private List<ModuleArea> _moduleAreas;
        private int _selectedIdx;

        public List<System.Guid> ModulIDliste
        {
            get
            {
                // Zusammenfassung: Liste aller verwendeten Modul-Typen

                return Modulfelder.Select(b => b.ModulId).ToList();
            }
        }

        // Gesamtzahl der PV-Felder

        public int NumberOfPvFields
        {
            get
            {

                return Modulfelder.Count;
            }
        }

        // Die Liste der bisher definierten PV-Felder

        public List<ModuleArea> Modulfelder
        {
            get
            {
                return _moduleAreas;
            }
            set
            {
                _moduleAreas = value;
            }
        }

        public List<IGrouping<Guid, ModuleArea>> Modulliste
        {
            get
            {

                // Groups by the ID of each area's Modul object, so each group holds every area
                // that uses the same module.
                return Modulfelder.GroupBy(b => b.Modul.ID).ToList();
            }
        }

        // Das PV-Feld, welchem gerade der Assistent "dient"

        public ModuleArea ModulfeldSelected
        {
            get
            {
                // Indexes the list directly, so a SelectedIdx outside the list throws
                // ArgumentOutOfRangeException.
                return Modulfelder[SelectedIdx];
            }
        }

        //Die Nummer des PV-Feldes, welches gerade fokussiert ist.

        public int SelectedIdx
        {
            get
            {
                return _selectedIdx;
            }
            set
            {
                _selectedIdx = value;
            }
        }

        public double GesamtGeneratorflaeche
        {
            get
            {

                return Modulfelder.Sum(b => b.GetGeneratorfläche());
            }
        }

        public string GeneratorflaecheText
        {
            get
            {
                return ValueFormat(GesamtGeneratorflaeche);
            }
        }

        public double GesamtGeneratorleistung
        {
            get
            {

                return Modulfelder.Sum(b => b.Generatorleistung);
            }
        }

        public string GeneratorleistungText
        {
            get
            {
                // Rounds to one decimal with midpoints away from zero, e.g. 4.25 becomes 4.3, then
                // joins the number between the two resource texts using the current culture's
                // number format.
                return Resources.RS_Generatorleistung + Math.Round(GesamtGeneratorleistung, 1, MidpointRounding.AwayFromZero) + Resources.RS_kWp;
            }
        }

        public int AnzahlModuleGesamt
        {
            get
            {

                return Modulfelder.Sum(b => b.UsedModulAnzahl);
            }
        }
        #endregion

        public PvGeneratorModel()
        {
            SelectedIdx = 0;
            Modulfelder = new List<ModuleArea>();

            // The default name is the resource text followed by the list size plus one, so this
            // first area is number 1.
            ModuleArea pvModulflaeche = new ModuleArea(Guid.NewGuid(), String.Format("{0} {1}", global::QuareTix.Properties.Resources.RS_Modulflaeche, (Modulfelder.Count + 1)));
            Modulfelder.Add(pvModulflaeche);

        }

        #region Methods

        public Guid CopyFlaeche(ModuleArea flaeche)
        {

            // With three areas present the new one is named with number 4; it is only added to the
            // list after Assign has copied the given area into it.
            ModuleArea pvModulflaeche = new ModuleArea(Guid.NewGuid(), String.Format("{0} {1}", global::QuareTix.Properties.Resources.RS_Modulflaeche, (Modulfelder.Count + 1)));

            pvModulflaeche.Assign(flaeche);
            Modulfelder.Add(pvModulflaeche);
            return pvModulflaeche.ModulfeldId;
        }

        // Diese Methode fügt ein Feld in die Liste der bestehenden Felder hinzu.

        public Guid AddFlaeche()
        {

            ModuleArea pvModulflaeche = new ModuleArea(Guid.NewGuid(), String.Format("{0} {1}", global::QuareTix.Properties.Resources.RS_Modulflaeche, (Modulfelder.Count + 1)));

            Guid gModulfeldID = pvModulflaeche.ModulfeldId;
            string strName = pvModulflaeche.ModulflaechenName;
            // The id and name are saved before LoadDefault and written back afterwards, so the new
            // area keeps the id and numbered name made here whatever the defaults contain.
            pvModulflaeche.LoadDefault();

            pvModulflaeche.ModulfeldId = gModulfeldID;
            pvModulflaeche.ModulflaechenName = strName;

            Modulfelder.Add(pvModulflaeche);
            return pvModulflaeche.ModulfeldId;
        }

        //Diese Methode löscht ein Modulfeld aus der Liste der Felder heraus.
        //Der Parameter idx enthält die Nummer des zu löschenden Feldes in der Feldliste.

        public void DeleteFlaeche(Int32 idx)
        {
            // The last remaining area is never removed; such a call returns without any change.
            if (Modulfelder.Count == 1)
                return;
            Modulfelder.RemoveAt(idx);

            // Only a selection that pointed past the new end is pulled back. For example, with
            // three areas and index 2 selected, deleting any one leaves two areas and the
            // selection moves to 1.
            if (SelectedIdx == Modulfelder.Count)
                SelectedIdx = Modulfelder.Count - 1;
        }

        public ModuleArea GetModulfeld(Guid aModulfeldId)
        {
            // First throws InvalidOperationException when no area has the given id.
            return Modulfelder.First(aFeld => aFeld.ModulfeldId == aModulfeldId);
        }
        #endregion

        // Methode, welcher auf dem UI den Focus verschiebt.

        public void ChangeSelection(Guid otherModulfeldId)
        {
            // An unknown id throws inside GetModulfeld before the assignment, so the selection
            // stays unchanged.
            SelectedIdx = Modulfelder.IndexOf(GetModulfeld(otherModulfeldId));
        }

        #region Private Methods

        private string ValueFormat(Double value)
        {
            // Passes the number as text formatted in the current culture, with zero decimals, in
            // the area unit group.
            return QuareTix.Common.UnitExtension.Instance.ValueAndUnit(value.ToString(), 0, ALSAVEX_UnitGroups.Flaeche);
        }
        #endregion
    }
}
