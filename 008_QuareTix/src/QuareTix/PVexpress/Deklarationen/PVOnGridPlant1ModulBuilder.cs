/*
 * Builds a grid-connected plant of one module from the first module field, with horizontal weather
 * data. The reference module gets radiation from that data, and the field is run by an ideal MPP
 * tracker. The cable has a total loss of 0.06, and that value is also passed to the PV generator.
 */
namespace QuareTix.PVexpress.Deklarationen
{
	using System.Data.SqlServerCe;
	using System.Runtime.CompilerServices;

    public class PVOnGridPlant1ModulBuilder : SimulationFrameworkPlantBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Plant BuildPlant(ModelClass model)
        {
            base.plant = new Plant();
            CableModel cable;
            {
                CableModel newCable = new CableModel();
                {
                    CableModel withCable = newCable;
                    withCable.IsGesamtverlust = true;
                    withCable.Gesamtverlust.Value = 0.06;
                }
                cable = newCable;
            }
            base.AddMeteoComponentsHorizontal(model.ProjectData.GetMeteoFile);
            // Only the first module field of the model is used; any other fields are ignored.
            ModuleArea area = model.PVModule.Modulfelder[0];
            // The first argument is true here, while the characteristic builder passes false and a
            // loss of 0.0.
            Component groupcomponent = this.AddPVGenerator(true, cable.Gesamtverlust.Value);
            base.AddRefModulWithRadiation(groupcomponent, 0, area, "refmodul");
            Part feld = base.AddPvFeld(groupcomponent, 0, 0, 0, 1, cable, 0);
            this.AddPvModules(groupcomponent, feld, 1, 1, area.ModulfeldId.ToString());
            base.AddIdealenMppTrackerPVFeld(groupcomponent, feld);
            return base.plant;
        }
    }
}
