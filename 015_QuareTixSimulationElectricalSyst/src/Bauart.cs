/*
 * Declares three construction kinds; an unset field defaults to Geschlossen (0).
 */
namespace QuareTix.SimulationElectricalSystems
{
    public enum Bauart
    {
        Geschlossen,
        VerschlossenGel,
        VerschlossenAGM
    }
}
