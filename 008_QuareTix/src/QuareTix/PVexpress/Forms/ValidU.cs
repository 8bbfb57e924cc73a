/*
 * Collects the open-circuit voltages of an inverter's MPP trackers and compares them with the
 * lower of the inverter and module maximum voltages. The constructor fills the two lists, and
 * every later figure depends on them. The module limit is always taken from the first tracker, so
 * MppListe must not be empty; an empty voltage list would also make GetMin throw, because Min
 * fails on an empty sequence. Diff values are measured from GetCalcMin, which is 80 % of the
 * lowest voltage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// Gibt die Ergebnis Liste für die Spannungsprüfung zurück
    /// </summary>
    public class ValidU
    {

        #region Fields

        string systemspannungModul = Properties.Resources.RS_SystemspannungModul;
        string systemspannungWechselrichter = Properties.Resources.RS_SystemspannungWechselrichter;
        WrObj wrObj;
        /// <summary>
        /// Index-aligned with UTextList: entry i of UTextList names the trackers that give voltage
        /// i.
        /// </summary>
        public List<double> ULeerList;
        public List<string> UTextList;
        VerschaltungsGrenzen Grenzen;
        #endregion

        #region Constructor
        public ValidU(WrObj anObj)
        {
            wrObj = anObj;
            ULeerList = new List<double>();
            UTextList = new List<String>();
            Grenzen = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
            BerechneULeerList();
        }
        #endregion

        #region Public methods

        public double DiffSpannung()
        {
            double ret = GetCalcMinMax() - GetCalcMin();
            return ret;
        }


        public double GetCalcMin()
        {
            // For example, a lowest voltage of 500 gives 400.
            double ret = GetMin() * 0.8;
            return ret;
        }

        public double GetCalcMinMax()
        {
            // For example, with a lower maximum of 1000 this is 1200, and DiffSpannung with a
            // lowest voltage of 500 is 1200 − 400 = 800.
            double ret = GetMinMax() * 1.2;
            return ret;
        }

        public double GetDiffMax()
        {
            double ret = GetMax() - GetCalcMin();
            return ret;
        }

        public double GetDiffMinMax()
        {
            double ret = GetMinMax() - GetCalcMin();
            return ret;
        }

        public double GetMax()
        {
            double ret = Math.Max(wrObj.Inverter.MaxInputVoltageDc, new ValidationMppTracker(wrObj.MppListe[0]).RespondingModulfeld.Modul.MaxSystemspannung());
            return ret;
        }


        public string GetMaxText()
        {
            // On equal limits this picks the inverter text, while GetMinMaxText picks the module
            // text, so the two labels always differ.
            string ret = wrObj.Inverter.MaxInputVoltageDc >= new ValidationMppTracker(wrObj.MppListe[0]).RespondingModulfeld.Modul.MaxSystemspannung() ? systemspannungWechselrichter : systemspannungModul;
            return ret;
        }

        public double GetMin()
        {
            double ret = ULeerList.Min();
            return ret;
        }

        public double GetMinMax()
        {
            double ret = Math.Min(wrObj.Inverter.MaxInputVoltageDc, new ValidationMppTracker(wrObj.MppListe[0]).RespondingModulfeld.Modul.MaxSystemspannung());
            return ret;
        }

        public string GetMinMaxText()
        {
            string ret = wrObj.Inverter.MaxInputVoltageDc < new ValidationMppTracker(wrObj.MppListe[0]).RespondingModulfeld.Modul.MaxSystemspannung() ? systemspannungWechselrichter : systemspannungModul;
            return ret;
        }
        /// <summary>
        /// The TLeerU value is passed through UnitExtension with gradC, shown with no decimals in
        /// its own unit group, and then placed with GLeerU into the format string from StringTable.
        /// </summary>
        public string GetPruefstellen()
        {
            double temp = UnitExtension.Instance.GetBasicValue(Grenzen.TLeerU.Value, ALSAVEX_Units.gradC);
            string tempText = UnitExtension.Instance.ValueAndUnit(temp, 0, new Guid(Grenzen.TLeerU.UnitGroupID));
            string ret = String.Format(StringTable.StringTable.GetString2(235040), Properties.Resources.RS_PruefstellenBei, tempText, Grenzen.GLeerU.ValueAndUnit);

            return ret;
        }

        #endregion

        #region Private methods

        private void BerechneULeerList()
        {
            foreach (MPPTracker mppTr in wrObj.MppListe)
            {
                // Voltage per tracker is the per-module value times the number of modules in
                // series.
                double dm = GrenzenFactory.CreateGrenzenMpp(mppTr).GetULeer() * mppTr.NumberInSeries;

                // Matching is by exact double equality, so two trackers whose voltages are both 40
                // × 10 = 400 share one entry and their reference texts are joined with a comma.
                int indx = ULeerList.IndexOf(dm);
                if (indx == -1)
                {
                    ULeerList.Add(dm);
                    // Only the first tracker of an entry carries the RS_MP prefix.
                    UTextList.Add(Properties.Resources.RS_MP + mppTr.BezugsText);
                }
                else
                {
                    UTextList[indx] = UTextList[indx] + ", " + mppTr.BezugsText;
                }
            }
        }
        #endregion


    }
}
