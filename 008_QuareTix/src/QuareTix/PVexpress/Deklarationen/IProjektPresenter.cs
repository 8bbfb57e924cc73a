/*
 * Contract for the project page presenter with Load, Leave and MeteoAuswahl steps.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    public interface IProjektPresenter
    {
        void Load();
        void Leave();
        void MeteoAuswahl();
    }
}
