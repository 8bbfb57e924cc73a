/*
 * Declares three inverter operating states, normal, ueberlast and nachUeberlast, valued 0 to 2.
 */
namespace QuareTix.SimulationElectricalSystems
{
    public enum Batteriewechselrichterbetrieb
    {
        normal,
        ueberlast,
        nachUeberlast
     }
}
