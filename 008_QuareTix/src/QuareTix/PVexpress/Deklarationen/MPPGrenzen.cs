/*
 * Computes, for one MPP tracker of an inverter, module counts per MPP, per string and per number
 * of strings, each under the Abs and the Rel limit factors. The constructor writes module field
 * IDs and six values from the model's Verschaltungsgrenzen into the SimulationCache, then keeps
 * three voltages read back from it in readonly fields. The public counts use only those stored
 * values, the inverter wrapper, the module and the limit factors. Each count comes from one of
 * four private helpers that floor or ceil the ratio of an inverter limit to a module value, scaled
 * by a factor.
 */
using QuareTix.Contracts.Model;
using PvSimulation;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuareTix.PVexpress.Deklarationen
{
    public class MppGrenzen
    {
        private readonly InverterWrapper _mInverter;
        private readonly VerschaltungsGrenzen _mGrenzen;
        private readonly QuareTix.Contracts.Model.Products_PVModule mModule;
        private readonly double mULeer;
        private readonly double mNennLeistung;
        private readonly double mUmppMin;
        /// <summary>
        /// Index of this tracker in the inverter's MPP list. It selects the MppWrapperListe entry
        /// whose MaxPower, UmppMax, UmppMin and MaxCurrent the helpers read.
        /// </summary>
        private int MppIndex { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MppGrenzen(InverterWrapper inverter, ModuleArea anArea, int aMpPidx)
        {
            mModule = anArea.Modul;
            MppIndex = aMpPidx;
            // All setters run before the three getters below. The results are copied into readonly
            // doubles, so later changes to the cache do not alter this object.
            SimulationCache.GetInstance().SetModuleId(anArea.ModulfeldId);
            SimulationCache.GetInstance().SetInverterId(anArea.ModulId);

            VerschaltungsGrenzen tVerschaltung = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
            SimulationCache.GetInstance().SetTemperature(tVerschaltung.TLeerU.Value);
            SimulationCache.GetInstance().SetIrradiance(tVerschaltung.GLeerU.Value);
            SimulationCache.GetInstance().SetVoltage(tVerschaltung.TMaxMPP_U.Value);
            SimulationCache.GetInstance().SetCurrent(tVerschaltung.GMaxMPP_U.Value);
            SimulationCache.GetInstance().SetDiodeCurrent(tVerschaltung.GMinMPP_U.Value);
            SimulationCache.GetInstance().SetDiodeVoltage(tVerschaltung.TMinMPP_U.Value);
            mULeer = SimulationCache.GetInstance().GetU0();
            mNennLeistung = SimulationCache.GetInstance().GetUmpp();
            mUmppMin = SimulationCache.GetInstance().GetUmppDiode();

            _mInverter = inverter;
            _mGrenzen = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
        }

        public int AbsMaxAnzahlModuleProMpp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CalcAnzahlModuleFz(_mGrenzen.AbsMaxDimFaktor.Value);
            }
        }

        public int AbsMaxInReihe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CalcAnzahlModuleMaxU((1 + _mGrenzen.AbsMaxMPP_U_Faktor.Value));
            }
        }

        public int AbsMaxStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Takes the smaller of two counts: the current-based count, and how many strings
                // of AbsMinInReihe modules fit into AbsMaxAnzahlModuleProMpp. For example, min(3,
                // floor(20 / 8) = 2) gives 2. If AbsMinInReihe is 0, the division gives infinity
                // and Convert.ToInt32 throws OverflowException.
                return Math.Min(CalcAnzahlModuleMaxI((1 + _mGrenzen.AbsMax_I_WR.Value)), Convert.ToInt32(Math.Floor(AbsMaxAnzahlModuleProMpp * 1d / AbsMinInReihe)));
            }
        }

        public int AbsMinInReihe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CalcAnzahlModuleMinU((1 - _mGrenzen.AbsMinMPP_U_Faktor.Value));
            }
        }

        public int OptInReihe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Math.Round uses banker's rounding, so 12.5 gives 12 and 13.5 gives 14.
                return Convert.ToInt32(Math.Round(OptInReiheDouble));
            }
        }

        public double OptInReiheDouble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Ratio of the inverter's nominal DC voltage to the module's MPP voltage, for
                // example 600 / 31.5 ≈ 19.05.
                return _mInverter.NominalVoltageDc / mModule.SpannungImMpp();
            }
        }

        public int RelMaxAnzahlModuleProMpp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CalcAnzahlModuleFz(_mGrenzen.RelMaxDimFaktor.Value);
            }
        }

        public int RelMaxInReihe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CalcAnzahlModuleMaxU((1 + _mGrenzen.RelMaxMPP_U_Faktor.Value));
            }
        }

        public int RelMaxStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int anzahlStrings = CalcAnzahlModuleMaxI((1 + _mGrenzen.RelMax_I_WR.Value));
                // Only the current-based count uses the Rel factor. The second cap uses
                // AbsMaxAnzahlModuleProMpp and AbsMinInReihe, exactly as in AbsMaxStrings.
                int anzStrings = Math.Min(anzahlStrings, Convert.ToInt32(Math.Floor(AbsMaxAnzahlModuleProMpp * 1d / AbsMinInReihe)));
                return anzStrings;
            }
        }

        public int RelMinInReihe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CalcAnzahlModuleMinU((1 - _mGrenzen.RelMinMPP_U_Faktor.Value));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsToleranceAreaMpp(int anzahlModule)
        {
            bool returnValue = anzahlModule <= this.AbsMaxAnzahlModuleProMpp;

            // Only single-MPP inverters also get a lower bound of ceil(AbsMinLeistung /
            // NennleistungInKw()) modules, for example 2.0 / 0.3 = 6.67 gives 7. With several
            // MPPs, only the upper limit applies.
            return _mInverter.NumberOfMpPs == 1 ? (returnValue && anzahlModule >= Convert.ToInt32(Math.Ceiling(new WRGrenzen(_mInverter).AbsMinLeistung / mModule.NennleistungInKw()))) : returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsToleranceAreaRelMpp(int anzahlModule)
        {
            bool returnValue = anzahlModule <= this.RelMaxAnzahlModuleProMpp;

            return _mInverter.NumberOfMpPs == 1 ? (returnValue && anzahlModule >= Convert.ToInt32(Math.Ceiling(new WRGrenzen(_mInverter).RelMinLeistung / mModule.NennleistungInKw()))) : returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetULeer()
        {
            // Scales the stored voltage by 1 + ErhoehungU0(), for example 40 × 1.1 = 44.
            return this.mULeer * (1 + mModule.ErhoehungU0());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalcUmax()
        {
            double sysSpannung;
            // Zero means no limit here. When both limits are nonzero the smaller is returned, when
            // only one is nonzero that one is returned, and when neither is set the result is 0.
            // For example, module 1000 and system 600 give 600.
            if (!_mGrenzen.IstMaxSystemSpannung)
            {
                sysSpannung = 0;
            }
            else
            {
                sysSpannung = _mGrenzen.MaxSystemSpannung.Value;
            }

            if (mModule.MaxSystemspannung() != 0)
            {
                if (sysSpannung != 0)
                {
                    return Math.Min(mModule.MaxSystemspannung(), sysSpannung);
                }
                return mModule.MaxSystemspannung();
            }
            return sysSpannung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalcAnzahlModuleFz(double b)
        {
            // Floors this MPP's MaxPower times the factor over the module's NennleistungInKw(),
            // for example 5 × 1.1 / 0.4 = 13.75 gives 13.
            return Convert.ToInt32(Math.Floor(_mInverter.MppWrapperListe[MppIndex].MaxPower * b / mModule.NennleistungInKw()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalcAnzahlModuleMaxU(double b)
        {
            // Three caps apply, and the smallest wins: MaxInputVoltageDc over GetULeer(); the
            // scaled UmppMax over mNennLeistung; and, only when CalcUmax() is above 0, that limit
            // over GetULeer(). For example, 1000 / 44 gives 22 and 1.05 × 800 / 36 = 23.3 gives
            // 23, so the result is 22.
            int anzGrenze = Convert.ToInt32(Math.Floor(_mInverter.MaxInputVoltageDc / GetULeer()));
            int anzMpp = Convert.ToInt32(Math.Floor((b * _mInverter.MppWrapperListe[MppIndex].UmppMax) / this.mNennLeistung));
            if (CalcUmax() > 0)
            {
                int anzSysMax = Convert.ToInt32(Math.Floor(CalcUmax() / GetULeer()));

                anzMpp = Math.Min(anzMpp, anzSysMax);
            }
            return Math.Min(anzGrenze, anzMpp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalcAnzahlModuleMaxI(double b)
        {
            // The per-MPP MaxCurrent is used only when the inverter has more than one MPP.
            // Otherwise the inverter-wide MaxCurrentDc is used. For example, 12 × 1.1 / 9 = 1.47
            // gives 1.
            double dc = _mInverter.NumberOfMpPs > 1 ? _mInverter.MppWrapperListe[MppIndex].MaxCurrent : _mInverter.MaxCurrentDc;

            return Convert.ToInt32(Math.Floor(dc * b / mModule.StromImMpp()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalcAnzahlModuleMinU(double b)
        {
            // Rounds up rather than down, because the result serves as a minimum count. For
            // example, 200 / 30 × 0.95 = 6.33 gives 7.
            double min = _mInverter.MppWrapperListe[MppIndex].UmppMin / this.mUmppMin * b;

            return Convert.ToInt32(Math.Ceiling(min));
        }
    }
}
