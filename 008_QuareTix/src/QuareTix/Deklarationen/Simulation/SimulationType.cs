/*
 * Simulation modes; only OnGrid is pinned to 0, the rest count up from it to 5.
 */
namespace QuareTix.Deklarationen.Simulation
{
    public enum SimulationType { OnGrid = 0, OnGridEigenverbrauch, OnGrid1Modul, PVModuleKennlinie, RadiationPerSquareMeter, OffGrid }
}
