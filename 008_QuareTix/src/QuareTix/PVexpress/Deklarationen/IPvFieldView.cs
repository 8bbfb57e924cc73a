/*
 * Contract for the PV field view: refresh data, set info text, roof check and page update.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    public interface IPvFieldView
    {
        void RefreshData();
        void SetInformationText();
        void CheckIfRoofAndLoad();
        void UpdatePage();
    }
}
