/*
 * Computes current limits and margins for one MPP tracker of an inverter object, using limits read
 * from the model singleton at construction. MaxMPPIGrenze is the base: the tracker's own maximum
 * current when the inverter has several trackers, otherwise the inverter's DC maximum. The
 * relative and absolute maxima and MinStrom build on it, and each Diff method subtracts MinStrom
 * from one of those values. Every call recomputes from the stored inverter and index.
 */
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.Common
{
    public class ValidateMPP_I_Obj
    {
        private readonly VerschaltungsGrenzen limits;
        private readonly int mppIndex;
        private readonly WrObj inverterObj;

        public ValidateMPP_I_Obj(WrObj anObj, int anIdx)
        {
            inverterObj = anObj;
            limits = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
            mppIndex = anIdx;
        }

        public double DiffStromGesamt()
        {
            double result = GetAbsMaxMPPStrom() - MinStrom();
            return result;
        }

        public double DiffRelStrom()
        {
            double result = GetRelMaxMPPStrom() - MinStrom();
            return result;
        }
        public double DiffObereGrenze()
        {
            double result = MaxMPPIGrenze() - MinStrom();
            return result;
        }
        public double DiffOberePruefung()
        {
            double result = GetOberePruefung() - MinStrom();
            return result;
        }

        public double MinStrom()
        {
            // Takes 60% of the smaller of the inverter limit and the module-side current; e.g. a
            // 20 A limit with 8 A × 2 strings = 16 A gives 9.6 A.
            double result = 0.6*(System.Math.Min(MaxMPPIGrenze(),GetOberePruefung()));
            return result;
        }

        public double MaxMPPIGrenze()
        {
            double result;
            if (inverterObj.MppListe.Count > 1)
            {
                result = inverterObj.Inverter.MppWrapperListe[mppIndex].MaxCurrent;
            }
            else
            {
                result = inverterObj.Inverter.MaxCurrentDc;
            }
            return result;
        }

        public double GetRelMaxMPPStrom()
        {
            // The tolerance is a fraction; e.g. 20 A with 0.1 gives 22 A.
            var result = MaxMPPIGrenze()*(1 + limits.RelMax_I_WR.Value);
            return result;
        }
        public double GetAbsMaxMPPStrom()
        {
            var result = MaxMPPIGrenze()*(1 + limits.AbsMax_I_WR.Value);
            return result;
        }

        public double GetOberePruefung()
        {
            var wert = new ValidationMppTracker(inverterObj.MppListe[mppIndex]).RespondingModulfeld.Modul;
            var result = wert.StromImMpp()*inverterObj.MppListe[mppIndex].Strings;
            return result;
        }

        public double GetLeistung()
        {
            var result = new ValidationMppTracker(inverterObj.MppListe[mppIndex]).RespondingModulfeld.Modul.CalcGeneratorleistung(inverterObj.MppListe[mppIndex].GetProd());
            return result;
        }
    }
}
