/*
 * Derives current figures for one inverter object from its DC current limit, the current delivered
 * to it and the global limit factors. Most results are measured from GetMin, which takes 70 % of
 * the smaller of the delivered current and the limit.
 */
using System;
using System.Linq;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Forms
{
    public class ValidI
    {
        #region Fields

        private WrObj _wrObj;
        private VerschaltungsGrenzen Grenzen;
        #endregion

        #region Constructor
        public ValidI(WrObj anObj)
        {
            _wrObj = anObj;
            Grenzen = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
        }
        #endregion


        #region Public methods

        public double GetAbsMax()
        {
            // The limit is raised by the factor; for example, a limit of 10 and a factor of 0.1
            // give 11.
            double ret = (1 + Grenzen.AbsMax_I_WR.Value) * GetGrenze();
            return ret;
        }

        public double GetDiffGrenze()
        {
            double ret = GetGrenze() - GetMin();

            return ret;
        }

        public double GetDiffRealWert()
        {
            double ret = GetLieferStrom() - GetMin();

            return ret;
        }

        public double GetDiffRelMax()
        {
            double ret = GetRelMax() - GetMin();

            return ret;
        }

        public double GetDiffStrom()
        {
            double ret = GetAbsMax() - GetMin();
            return ret;
        }

        public double GetGrenze()
        {
            double ret = _wrObj.Inverter.MaxCurrentDc;

            return ret;
        }

        public double GetLieferStrom()
        {
            // A new ValidationWr is built on every call, so the value is worked out afresh each
            // time.
            double ret = new ValidationWr(_wrObj).StromWr;
            return ret;
        }

        public double GetMin()
        {
            // For example, a delivered current of 12 and a limit of 10 give 0.7 × 10 = 7, so
            // GetDiffStrom with an absolute maximum of 11 is 4.
            double ret = 0.7 * Math.Min(GetLieferStrom(), GetGrenze());
            return ret;
        }

        public double GetRelMax()
        {
            double ret = (1 + Grenzen.RelMax_I_WR.Value) * GetGrenze();
            return ret;
        }

        #endregion

    }
}
