/*
 * Contract for the project view holding project data and the TbKlimadatenText value.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    public interface IProjektView
    {
        ProjectdataModel Data { get; set; }
        string TbKlimadatenText { get; set; }
    }
}
