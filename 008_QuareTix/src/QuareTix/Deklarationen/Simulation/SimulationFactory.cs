/*
 * Picks the plant builder, simulation-settings builder and results manager that belong together
 * for one SimulationType, and hands all three back through out parameters. Each case builds the
 * same three-part bundle. Five of the six named cases share one timing set: SimTimes.EineStunde
 * logging, a SimTimes.EineMinute minimum step, and a run from SimTimes.Beginn0 to
 * SimTimes.EinJahr. Some results-manager constructors, PVExpressResultsManager among them, read
 * ModelClass.Instance while they build their logging lists. So the model data must be filled in
 * before this method is called for those types.
 */
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;

namespace QuareTix.Deklarationen.Simulation
{
    public class SimulationFactory
    {
        /// <summary>
        /// Every path, default included, assigns all three out parameters, as C# requires. Each
        /// call returns fresh instances, so callers never share builders or results managers
        /// between runs.
        /// </summary>
        public void MakeSimulationClasses(SimulationType type, out SimulationFrameworkPlantBuilder plantBuilder, out SimulationFrameworkSimInfoBuilder simInfoBuilder, out SimulationFrameworkResultsManager resultsManager)
        {
            switch (type)
            {
                // OnGrid and OnGridEigenverbrauch produce identical objects here. Any difference
                // in consumption handling comes from the results manager reading
                // ModelClass.Instance.SystemData.HasConsumption, not from this switch.
                case SimulationType.OnGrid:
                    plantBuilder =new PVOnGridPlantBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineStunde,
                        MinimalTimeStep = SimTimes.EineMinute,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EinJahr
                    };
                    resultsManager =new PVExpressResultsManager();
                    break;
                case SimulationType.OnGridEigenverbrauch:
                    plantBuilder =new PVOnGridPlantBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineStunde,
                        MinimalTimeStep = SimTimes.EineMinute,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EinJahr
                    };
                    resultsManager=new PVExpressResultsManager();
                    break;
                case SimulationType.OnGrid1Modul:
                    plantBuilder=new PVOnGridPlant1ModulBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineStunde,
                        MinimalTimeStep = SimTimes.EineMinute,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EinJahr
                    };
                    resultsManager=new PVExpress1ModulResultsManager();
                    break;
                // The module-curve case runs one SimTimes.EineSekunde step with logging at the
                // same interval. PVModuleKennlinieResultsManager relies on this and reads only the
                // first logged sample.
                case SimulationType.PVModuleKennlinie:
                    plantBuilder = new PVModuleKennliniePlantBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineSekunde,
                        MinimalTimeStep = SimTimes.EineSekunde,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EineSekunde
                    };
                    resultsManager=new PVModuleKennlinieResultsManager();
                    break;
                case SimulationType.RadiationPerSquareMeter:
                    plantBuilder = new RadiationPerSMPlantBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineStunde,
                        MinimalTimeStep = SimTimes.EineMinute,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EinJahr
                    };
                    resultsManager = new RadiationPerSquareMeterResultsManager();
                    break;
                case SimulationType.OffGrid:
                    plantBuilder = new PVOffGridPlantBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineStunde,
                        MinimalTimeStep = SimTimes.EineMinute,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EinJahr
                    };
                    resultsManager = new OffGridResultsManager();
                    break;
                // Any SimulationType value without its own case falls back to the plain on-grid
                // bundle instead of throwing.
                default:
                    plantBuilder =new PVOnGridPlantBuilder();
                    simInfoBuilder = new SimulationFrameworkSimInfoBuilder
                    {
                        // Einstellungen für das Simulationsstudio
                        LogInterval = SimTimes.EineStunde,
                        MinimalTimeStep = SimTimes.EineMinute,
                        StartTime = SimTimes.Beginn0,
                        StopTime = SimTimes.EinJahr
                    };
                    resultsManager=new PVExpressResultsManager();
                    break;
            }


        }
    }
}
