/*
 * Declares five charging phases, BulkPhase (0, the default) through Float (4).
 */
namespace QuareTix.SimulationElectricalSystems
{
    public enum Ladestrategie
    {
        BulkPhase,
        Boost, 
        Full,
        Equalizing,
        Float
    }
}
