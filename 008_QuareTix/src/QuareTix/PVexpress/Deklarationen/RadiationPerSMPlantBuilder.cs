/*
 * Builds a plant that only holds weather components: horizontal data from the project's weather
 * file and inclined data for the module field chosen by ModulFeldId. The controller uses it to get
 * radiation per square metre on that field. ModulFeldId must be set before BuildPlant.
 */
namespace QuareTix.PVexpress.Deklarationen
{
	using System;
	using System.Data.SqlServerCe;
	using System.Runtime.CompilerServices;

    public class RadiationPerSMPlantBuilder : SimulationFrameworkPlantBuilder
    {
        private Guid _modulfeldId;

        public Guid ModulFeldId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._modulfeldId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._modulfeldId = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Plant BuildPlant(ModelClass model)
        {
            base.plant = new Plant();
            base.AddMeteoComponentsHorizontal(model.ProjectData.GetMeteoFile);
            // The inclined components are placed after the horizontal ones and get an empty name
            // prefix.
            base.AddMeteoComponentsInclined("", model.PVModule.GetModulfeld(this._modulfeldId));
            return base.plant;
        }
    }
}
