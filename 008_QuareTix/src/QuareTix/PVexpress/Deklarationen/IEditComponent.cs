/*
 * Contract for a component editor loaded with a selected cluster number.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    public interface IEditComponent
    {
        void Load(int SelectedCluster);
    }
}
