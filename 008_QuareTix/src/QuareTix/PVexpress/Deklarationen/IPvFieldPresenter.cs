/*
 * Declares three callback signatures and the PV field presenter contract, which sizes the module
 * count, manages module areas, starts roof and photo plan import, and renders a Bitmap of the
 * generator.
 */
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// SetLabel takes an int and returns a bool; the two delegates below take and return nothing.
    /// </summary>
    public delegate bool SetLabel(int value);
    public delegate void IsFiltering();
    public delegate void IsStarting();

    public interface IPvFieldPresenter
    {
        int MaxAnzahlModule { get; }

        /// <summary>
        /// Returns a module count for the given auslegungsfenster and hands a message back through
        /// meldung.
        /// </summary>
        int ModulAnzahlAusVerbrauchBerechnen(int auslegungsfenster, out string meldung);
        List<string> GetZeitRaeume();
        void ActivateWarning(System.Guid theModulId);
        int GeneratorMaximum();
        System.Drawing.Bitmap GeneratePicture();
        void ImportPhotoplanToRoof();
        void StartRoof();
        void ModulDialog();
        void ShowDimensionerungsfaktor();
        void ModulAnzahlAusVerbrauchForm();
        string AzimutHint();

        void CopyModulArea();
        void DeleteModulArea();
        void NewModulArea();
        void ChangeModulArea(int newSelectionIdx, bool isHauptseite);
        string RenameModulArea(string newName);
    }
}
