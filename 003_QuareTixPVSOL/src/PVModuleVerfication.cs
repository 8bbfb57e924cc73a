using System.Collections.Generic;
using QuareTix.ViewModels;

namespace QuareTix.PVSOL
{
    /// <summary>
    /// Checks the electrical data of a PV module before it is saved or its part-load values are
    /// calculated: the STC point and the part-load point must lie on a real I-V curve (fill factor
    /// above 0 and below 1, so the MPP lies inside open-circuit voltage and short-circuit current)
    /// and the temperature coefficients must have their physical signs (voltage falls, current
    /// rises with the temperature). Each failed check adds one entry, keyed by the view model's
    /// field name.
    /// </summary>
    public class PVModuleVerfication
    {
        private readonly IPvModuleVerificationModel pvModule;

        public PVModuleVerfication(IPvModuleVerificationModel pvModule)
        {
            this.pvModule = pvModule;
        }

        public bool CheckModules(Dictionary<string, string> errorList)
        {
            bool res = CheckStcPunkt(ref errorList);
            res &= CheckFuellFaktor(ref errorList, "FillFactorPartLoad", Errorstrings.TeilFuellFaktor,
                pvModule.Umpp2, pvModule.Impp2, pvModule.Uoc2, pvModule.Isc2);
            res &= CheckTemperaturKoeffizienten(ref errorList);
            return res;
        }

        public bool CheckStcPunkt(ref Dictionary<string, string> errorList)
        {
            return CheckFuellFaktor(ref errorList, "FillFactorStc", Errorstrings.FuellFaktor,
                pvModule.MPP_Voltage, pvModule.MPP_Current, pvModule.OpenCircuitVoltage, pvModule.ShortCircuitCurrent);
        }

        public bool CheckTemperaturKoeffizienten(ref Dictionary<string, string> errorList)
        {
            bool res = true;
            if (!(pvModule.VoltageCoefficient < 0))
            {
                errorList["VoltageCoefficient"] = string.Format(Errorstrings.UeberprufenMax, "VoltageCoefficient", 0);
                res = false;
            }

            if (!(pvModule.CurrentCoefficient >= 0))
            {
                errorList["CurrentCoefficient"] = string.Format(Errorstrings.UeberprufenMin, "CurrentCoefficient", 0);
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Fill factor Umpp·Impp / (Uoc·Isc); a missing value counts as a failed check.
        /// </summary>
        private static bool CheckFuellFaktor(ref Dictionary<string, string> errorList, string key, string caption,
            double? umpp, double? impp, double? uoc, double? isc)
        {
            double? fuellFaktor = (umpp * impp) / (uoc * isc);
            if (fuellFaktor > 0 && fuellFaktor < 1)
            {
                return true;
            }

            errorList[key] = string.Format(Errorstrings.UeberprufenMinMax, caption, 0, 1);
            return false;
        }
    }
}
