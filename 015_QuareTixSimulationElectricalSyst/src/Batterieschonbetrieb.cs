/*
 * Declares four battery-saving levels, KeinSchonbetreib through Stufe3, valued 0 to 3.
 */
namespace QuareTix.SimulationElectricalSystems
{
    public enum Batterieschonbetrieb
    {
        KeinSchonbetreib,
        Stufe1,
        Stufe2, 
        Stufe3
    }

}
