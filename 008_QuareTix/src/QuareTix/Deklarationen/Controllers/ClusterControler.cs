/*
 * Builds product filters for choosing cluster components. Each public method returns a predicate
 * that passes every product when the filter is inactive or the product is not of the checked type,
 * and otherwise defers to a private suitability check. Inverters are matched against the phase and
 * grid-voltage data in ModelClass.Instance.KabelData, which is read again on each call of the
 * predicate. Batteries are matched by whether their series voltage divides the inverter's battery
 * input voltage.
 */
using System;
using System.Collections.Generic;
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.Deklarationen.Controllers
{
    public class ClusterControler : IClusterControler
    {
        #region IClusterControler Members

        public Func<IProduct, bool> GetFilter(bool isActive)
        {
            return p =>
            {
                if (!isActive)
                    return true;

                if (!(p is Products_PVInvBidirectional))
                    return true;

                var b = p as Products_PVInvBidirectional;

                return IsInverterSuitable(b);
            };
        }

        public Func<IProduct, bool> GetBatterieFilter(bool IsActive, ClusterModel selectedCluster)
        {
            return p =>
            {
                if (!IsActive)
                    return true;

                if (!(p is Products_PVBattery))
                    return true;

                var b = p as Products_PVBattery;

                return IsBatterySuitable(b, selectedCluster);
            };
        }

        public Func<IProduct, bool> GetBatterieFilterForAllClusters(bool IsActive, System.Collections.Generic.List<QuareTix.Source.Deklarationen.Entities.Cluster> cluster)
        {
            return p =>
            {
                if (!IsActive)
                    return true;

                if (!(p is Products_PVBattery))
                    return true;

                var b = p as Products_PVBattery;

                return IsBatterySuitableForAllClusters(b, cluster);
            };
        }

        #endregion

        private bool IsInverterSuitable(Products_PVInvBidirectional b)
        {
            // A phase check fails only when the system uses that phase count and the inverter
            // lacks it: with Can3PhaseSystems false and IsDreiPhasig true the test is false ==
            // true, so the inverter is rejected; with both false it passes.
            if (!(b.Can3PhaseSystems || b.Can3PhaseSystems == ModelClass.Instance.KabelData.IsDreiPhasig))
                return false;

            if (!(b.Can2PhaseSystems || b.Can2PhaseSystems == ModelClass.Instance.KabelData.IsZweiPhasig))
                return false;

            if (!(b.Can1PhaseSystems || b.Can1PhaseSystems == ModelClass.Instance.KabelData.IsEinPhasig))
                return false;

            // For two-phase systems the rated AC voltage may equal the grid voltage or twice it,
            // so with NetzSpannung 230 both 230 and 460 pass; otherwise only an exact match
            // passes.
            if (ModelClass.Instance.KabelData.IsZweiPhasig)
            {
                if (!(b.AC_RatedVoltage == ModelClass.Instance.KabelData.NetzSpannung.Value ||
                      b.AC_RatedVoltage == (ModelClass.Instance.KabelData.NetzSpannung.Value*2)))
                    return false;
            }
            else
            {
                if (!(b.AC_RatedVoltage == ModelClass.Instance.KabelData.NetzSpannung.Value))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Suitable when the rounded battery input voltage is a whole multiple of the string
        /// voltage (cell voltage times series cells, rounded): input 48 with 2.0 × 12 gives 24 and
        /// remainder 0, so it passes; 10 cells give 20 and remainder 8, so it fails.
        /// </summary>
        private bool IsBatterySuitable(Products_PVBattery b, ClusterModel selectedCluster)
        {
            var inputVoltage = (int) Math.Round(selectedCluster.BattWechselrichter.Parameter.Batt_RatedInputVoltage, 0);

            var value = Convert.ToDouble(b.RatedVoltage)*Convert.ToDouble(b.NumberOfCellsSerie);

            var stringVoltage = (int) Math.Round(value, 0);
            // A zero string voltage is rejected here, before DivRem would divide by zero.
            if (stringVoltage == 0)
                return false;

            int remainder;
            Math.DivRem(inputVoltage, stringVoltage, out remainder);
            if (remainder != 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Applies the same divisibility test to each cluster's inverter type and returns false at
        /// the first mismatch; an empty list yields true.
        /// </summary>
        private bool IsBatterySuitableForAllClusters(Products_PVBattery b, List<QuareTix.Source.Deklarationen.Entities.Cluster> cluster)
        {
            foreach (var item in cluster)
            {
                var inputVoltage = (int)Math.Round(item.WRType.Batt_RatedInputVoltage, 0);

                var value = Convert.ToDouble(b.RatedVoltage) * Convert.ToDouble(b.NumberOfCellsSerie);

                var stringVoltage = (int)Math.Round(value, 0);
                if (stringVoltage == 0)
                    return false;

                int remainder;
                Math.DivRem(inputVoltage, stringVoltage, out remainder);
                if (remainder != 0)
                    return false;
            }

            return true;
        }
    }
}
