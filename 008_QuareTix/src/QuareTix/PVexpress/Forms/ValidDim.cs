/*
 * Derives the dimensioning-factor figures for one inverter object. The limits come from the global
 * ModelClass inverter data and are read when the object is built. Factors are turned into percent,
 * and the Diff methods give distances between these values, most of them measured from the
 * absolute minimum.
 */
using System;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Forms
{
    public class ValidDim
    {
        #region Fields

        WrObj _wrObj;
        VerschaltungsGrenzen Grenzen;
        #endregion

        #region Constructor        
        /// <summary>
        /// Later changes to the global limits are seen, because Grenzen keeps a reference to the
        /// limits object taken from the global model.
        /// </summary>
        public ValidDim(WrObj anObj)
        {
            _wrObj = anObj;
            Grenzen = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
        }
        #endregion

        public double Scheinleistung
        {
            get { return Math.Round(_wrObj.Inverter.AcPowerRating, 2); }
        }

        public double Verschiebefaktor
        {
            get { return Grenzen.Verschiebefaktor.Value; }
        }

        /// <summary>
        /// Apparent rating times the displacement factor, rounded to 2 places; for example, 10 ×
        /// 0.95 gives 9.5.
        /// </summary>
        public double Wirkleistung
        {
            get { return Math.Round(Scheinleistung * Verschiebefaktor, 2); }
        }


        #region Public methods

        public double GetAbsMax()
        {
            double ret = Grenzen.AbsMaxDimFaktor.Value * 100;
            return ret;
        }

        public double GetAbsMin()
        {
            double ret = Grenzen.AbsMinDimFaktor.Value * 100;
            return ret;
        }

        public double GetDiffDim()
        {
            // For example, an absolute maximum of 1.2 and minimum of 0.8 give 120 − 80 = 40.
            double ret = GetAbsMax() - GetAbsMin();
            return ret;
        }

        public double GetDiffRealWert()
        {
            // A dimensioning factor of 1.05 against an absolute minimum of 0.8 gives 105 − 80 =
            // 25.
            double ret = GetRealWert() - GetAbsMin();
            return ret;
        }

        public double GetDiffRel()
        {
            double ret = GetRelMax() - GetRelMin();
            return ret;
        }

        public double GetDiffRelMin()
        {
            double ret = GetRelMin() - GetAbsMin();
            return ret;
        }

        public double GetNennleistung()
        {
            double ret = new ValidationWr(_wrObj).GeneratorleistungWr;
            return ret;
        }

        public double GetRealWert()
        {
            double ret = _wrObj.Dimensionierungsfaktor * 100;
            return ret;
        }

        public double GetRelMax()
        {
            double ret = Grenzen.RelMaxDimFaktor.Value * 100;
            return ret;
        }

        public double GetRelMin()
        {
            double ret = Grenzen.RelMinDimFaktor.Value * 100;
            return ret;
        }

        #endregion
    }
}
