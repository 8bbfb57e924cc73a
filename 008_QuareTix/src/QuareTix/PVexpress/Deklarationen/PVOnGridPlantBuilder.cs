/*
 * Builds the grid-connected plant. It adds a main distributor and a grid connection at the cable
 * data's grid voltage, then horizontal weather data and the full PV system.
 */
namespace QuareTix.PVexpress.Deklarationen
{
	using System.Data.SqlServerCe;
	using System.Runtime.CompilerServices;

    public class PVOnGridPlantBuilder : SimulationFrameworkPlantBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Plant BuildPlant(ModelClass model)
        {
            base.plant = new Plant();
            Component gesamtverteiler = this.AddGesamtverteiler();
            // With consumption, the grid is built with self-use, fed by the no-priority consumer
            // data; otherwise a plain grid is built.
            if (model.SystemData.HasConsumption)
            {
                base.BuildNetzEigenverbrauch(gesamtverteiler, model.KabelData.NetzSpannung.Value, model.VerbrauchData.KeinPrio);
            }
            else
            {
                base.BuildNetz(gesamtverteiler, model.KabelData.NetzSpannung.Value);
            }
            base.AddMeteoComponentsHorizontal(model.ProjectData.GetMeteoFile);
            base.BuildPVSytem(model, gesamtverteiler);
            return base.plant;
        }
    }
}
