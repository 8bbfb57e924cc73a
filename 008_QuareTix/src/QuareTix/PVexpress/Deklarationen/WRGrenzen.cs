/*
 * Turns an inverter's DC current and AC power ratings into absolute and relative upper and lower
 * limits. It multiplies them with factors from the model's shared Verschaltungsgrenzen. Each
 * property is computed anew on every read rather than stored.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Calculates the limits for a Wr
    /// </summary>
    public class WRGrenzen
    {
        private readonly InverterWrapper _inverter;
        private readonly VerschaltungsGrenzen _limits;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WRGrenzen(InverterWrapper Inverter)
        {
            this._inverter = Inverter;
            // Captured once here, while GetMaxPower and GetMinPower read Verschiebefaktor through
            // ModelClass on each call.
            this._limits = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
        }

        public double AbsMaxLeistung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetMaxPower(this._limits.AbsMaxDimFaktor.Value);
            }
        }

        public double AbsMaxStromWR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // The setting is a surcharge added to 1, so MaxCurrentDc 20 with a setting of 0.1
                // gives 20 × 1.1 = 22.
                return this.GetCurrent(1.0 + this._limits.AbsMax_I_WR.Value);
            }
        }

        public double RelMaxStromWR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetCurrent(1.0 + this._limits.RelMax_I_WR.Value);
            }
        }

        public double AbsMinLeistung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetMinPower(this._limits.AbsMinDimFaktor.Value);
            }
        }

        public double RelMaxLeistung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetMaxPower(this._limits.RelMaxDimFaktor.Value);
            }
        }

        public double RelMinLeistung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetMinPower(this._limits.RelMinDimFaktor.Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetCurrent(double value)
        {
            // Multiplies the rating directly; the callers have already added 1 to their settings.
            return (this._inverter.MaxCurrentDc * value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetMaxPower(double value)
        {
            // For example, AcPowerRating 5000, Verschiebefaktor 1.0 and a factor of 1.2 give 6000.
            return (this._inverter.AcPowerRating * ModelClass.Instance.InverterData.Verschaltungsgrenzen.Verschiebefaktor.Value * value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetMinPower(double value)
        {
            return (this._inverter.AcPowerRating * ModelClass.Instance.InverterData.Verschaltungsgrenzen.Verschiebefaktor.Value * value);
        }


    }
}
