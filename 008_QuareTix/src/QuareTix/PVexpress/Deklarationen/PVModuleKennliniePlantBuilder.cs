/*
 * Builds a simulation plant with one module field, one module, a fixed temperature and a fixed
 * irradiance, so the controller can read that module's characteristic values. The caller sets
 * ModulFeldId, Temperatur and Einstrahlung first, then calls BuildPlant. BuildPlant starts a new
 * plant and adds a temperature component and a PV generator group. Into that group it puts a
 * reference module, a field with a cable whose total loss is zero, the module, an irradiance
 * component and a constant tied to the field. The result is kept in the base class's plant field
 * and also returned.
 */
namespace QuareTix.PVexpress.Deklarationen
{
	using System;
	using System.Data.SqlServerCe;
	using System.Runtime.CompilerServices;

    public class PVModuleKennliniePlantBuilder : SimulationFrameworkPlantBuilder
    {
        private double _einstrahlung;
        private Guid _modulfeldId;
        private double _temperatur;

        public double Einstrahlung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._einstrahlung;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._einstrahlung = value;
            }
        }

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

        public double Temperatur
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._temperatur;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._temperatur = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Plant BuildPlant(ModelClass model)
        {
            // The plant is replaced on every call, so components from an earlier build are not
            // reused; the base Add and Make methods below are given this plant through the base
            // field.
            base.plant = new Plant();
            CableModel cable;
            {
                CableModel newCable = new CableModel();
                {
                    CableModel withCable = newCable;
                    // The cable loss is given as one total loss, set to 0.0, so the module's
                    // values are worked out with no cable loss.
                    withCable.IsGesamtverlust = true;
                    withCable.Gesamtverlust.Value = 0.0;
                }
                cable = newCable;
            }
            // Reads the field chosen by ModulFeldId, so that property must be set before this
            // call.
            ModuleArea area = model.PVModule.GetModulfeld(this._modulfeldId);
            base.MakeTemperatureComponent(this._temperatur);
            Component groupcomponent = base.AddPVGenerator(false, 0.0);
            Part irradianceComponent = base.AddPVRefModul(groupcomponent, "", "refmodul", area);
            Part feld = base.AddPvFeld(groupcomponent, 0, 0, 0, 1, cable, 0);
            // One module in the field (the arguments 1, 1), named by the field id as a string.
            this.AddPvModules(groupcomponent, feld, 1, 1, this._modulfeldId.ToString());
            base.MakeEinstrahlungsComponent(this._einstrahlung, groupcomponent, irradianceComponent);
            // A constant of 0.0 is created and then wired between the field and the generator
            // group by ConnectConstante.
            Component konstante = this.AddKonstante(0.0);
            this.ConnectConstante(feld, groupcomponent, konstante);
            return base.plant;
        }
    }
}
