/*
 * Builds the off-grid plant from the model. It adds a main distributor, horizontal weather data
 * and the PV system, then an island grid fed by the distributor. The island grid takes its
 * voltage, maximum current and total loss from the cable data and the cluster setup. A backup
 * generator is attached or left out according to the system data. The three consumer groups (no
 * priority, Prio1, Prio2) are wired to grid inputs 0, 1 and 2. Last, the battery cluster setup is
 * added, given the average state-of-charge value taken from the backup generator data.
 */
namespace QuareTix.PVexpress.Deklarationen
{
	using System.Data.SqlServerCe;
	using System.Runtime.CompilerServices;

    public class PVOffGridPlantBuilder : SimulationFrameworkPlantBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Plant BuildPlant(ModelClass model)
        {
            base.plant = new Plant();
            Component gesamtverteiler = this.AddGesamtverteiler();
            base.AddMeteoComponentsHorizontal(model.ProjectData.GetMeteoFile);
            base.BuildPVSytem(model, gesamtverteiler);
            double netzSpannung = model.KabelData.NetzSpannung.Value;
            double maxCurrent = model.Clusterkonfiguration.MaxCurrent;
            double gesamtverlust = model.KabelData.Gesamtverlust.Value;
            Component inselnetz = base.AddInselnetz(gesamtverteiler, model.VerbrauchData, maxCurrent, netzSpannung, gesamtverlust);
            // With a backup generator, the generator is first registered on the island grid and
            // then built. Without one, the grid is told there is none.
            if (model.SystemData.HasBackUpGenerator)
            {
                base.AddBackUpGeneratorToInselnetz(model.ZusatzgeneratorData, inselnetz);
                base.BuildZusatzgenerator(inselnetz, model.ZusatzgeneratorData);
            }
            else
            {
                base.AddNoBackUpGeneratorToInselnetz(inselnetz);
            }
            Component controlComponentFromVerbrauchNoPrio = this.AddVerbraucher("keinPrio", model.VerbrauchData.KeinPrio);
            // The first argument is the grid's consumer slot: 0 for no priority, 1 for Prio1, 2
            // for Prio2.
            base.ConnectVerbraucherInselnetz(0, controlComponentFromVerbrauchNoPrio, inselnetz);
            Component controlComponentFromVerbrauch = this.AddVerbraucher("Prio1", model.VerbrauchData.Prio1);
            base.ConnectVerbraucherInselnetz(1, controlComponentFromVerbrauch, inselnetz);
            Component prio2Verbraucher = this.AddVerbraucher("Prio2", model.VerbrauchData.Prio2);
            base.ConnectVerbraucherInselnetz(2, prio2Verbraucher, inselnetz);
            // The clusters come after the grid and consumers because they attach to the island
            // grid built above.
            base.BuildClusterkonfiguration(inselnetz, model.Clusterkonfiguration, base.GetAverageSocValue(model.ZusatzgeneratorData));
            return base.plant;
        }
    }
}
