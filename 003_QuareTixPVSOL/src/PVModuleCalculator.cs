/*
 * Derives photovoltaic module figures from one IPvModuleCalculationModel held by the instance.
 * These figures are reference area, efficiency, fill factors and conversions between a value in
 * thousandths and a percentage of the short-circuit current or open-circuit voltage. Two static
 * helpers translate cell-type text to a Guid, and a Guid to the integer index the partial-load
 * model takes. BerechneTeilLastwerte fills the module's Isc2, Uoc2, Impp2, Umpp2 and G2 from
 * PVSolModel. GetFfTl and GetEtaTl read those fields, so they reflect the model's results only
 * after that method has succeeded.
 */
using System;
using System.Collections.Generic;
using QuareTix.ViewModels;
using QuareTix.SimulationElectricalSystems;

namespace QuareTix.PVSOL
{
    public class PVModuleCalculator
    {
        /// <summary>
        /// Module that every calculation reads at call time and that BerechneTeilLastwerte writes
        /// into; the calculator keeps the reference it was given.
        /// </summary>
        private IPvModuleCalculationModel pvModule;

        /// <summary>
        /// Maps nine known cell-type Guids to the indices 0 to 8 that BerechneTeilLastwerte passes
        /// to the partial-load model. Any other Guid falls back to 0, the same index as the first
        /// entry, so an unknown type cannot be told apart from it here.
        /// </summary>
        public static int GetIdForCellTypeGuid(Guid cellTypeId)
        {
            if (cellTypeId.Equals(new Guid("a497419e-748c-4212-ba77-5aee9de56cc8")))
            {
                return 0;
            }
            else if (cellTypeId.Equals(new Guid("ab449a45-6014-426b-8061-fdc7b4975108")))
            {
                return 1;
            }
            else if (cellTypeId.Equals(new Guid("110066ac-338f-42fa-99c6-cfba6b138364")))
            {
                return 2;
            }
            else if (cellTypeId.Equals(new Guid("898d5b94-14b4-47e7-9f84-0504e63d3f64")))
            {
                return 3;
            }
            else if (cellTypeId.Equals(new Guid("d9b11bb3-2a6c-49fe-8e7a-61ea134cdb86")))
            {
                return 4;
            }
            else if (cellTypeId.Equals(new Guid("f6ffa1e2-dd61-4666-abc9-3b15b6a284bb")))
            {
                return 5;
            }
            else if (cellTypeId.Equals(new Guid("03c99ac6-e941-4fcf-a99d-cb4bcdbbf0ef")))
            {
                return 6;
            }
            else if (cellTypeId.Equals(new Guid("ce64fa32-26c4-4b27-8783-645db0048aea")))
            {
                return 7;
            }
            else if (cellTypeId.Equals(new Guid("934dedb7-87ee-44c3-8980-0e94a34f72ea")))
            {
                return 8;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Translates a stored cell-type name into its Guid by exact, case-sensitive match. Any
        /// other text, including null, reaches the default branch and throws a plain Exception. The
        /// first nine Guids are the ones GetIdForCellTypeGuid recognises. The last four are not in
        /// its list, so it returns 0 for them.
        /// </summary>
        public static Guid GetGuidForCellType(string oldCellTypeId)
        {
            Guid newCellTypeId;
            switch (oldCellTypeId)
            {
                case "Mono-kristallin":
                    newCellTypeId = Guid.Parse("a497419e-748c-4212-ba77-5aee9de56cc8");
                    break;
                case "Multi-kristallin":
                    newCellTypeId = Guid.Parse("ab449a45-6014-426b-8061-fdc7b4975108");
                    break;
                case "1-faser-a-Si":
                    newCellTypeId = Guid.Parse("110066ac-338f-42fa-99c6-cfba6b138364");
                    break;
                case "2-faser-a-Si":
                    newCellTypeId = Guid.Parse("898d5b94-14b4-47e7-9f84-0504e63d3f64");
                    break;
                case "CIS":
                    newCellTypeId = Guid.Parse("d9b11bb3-2a6c-49fe-8e7a-61ea134cdb86");
                    break;
                case "CdTe":
                    newCellTypeId = Guid.Parse("f6ffa1e2-dd61-4666-abc9-3b15b6a284bb");
                    break;
                case "SANYO-Serie":
                    newCellTypeId = Guid.Parse("03c99ac6-e941-4fcf-a99d-cb4bcdbbf0ef");
                    break;
                case "Argus-BP":
                    newCellTypeId = Guid.Parse("ce64fa32-26c4-4b27-8783-645db0048aea");
                    break;
                case "IBC1000":
                    newCellTypeId = Guid.Parse("934dedb7-87ee-44c3-8980-0e94a34f72ea");
                    break;
                case "145M12":
                    newCellTypeId = Guid.Parse("af5ff071-1fbd-4e8f-978a-ff72ce290954");
                    break;
                case "145M10":
                    newCellTypeId = Guid.Parse("9b2612ae-178f-4268-a554-9cfcec1f19c8");
                    break;
                case "156M0":
                    newCellTypeId = Guid.Parse("77f3e878-839b-4a42-9954-d1f41f70f2be");
                    break;
                case "156P0":
                    newCellTypeId = Guid.Parse("a68f3374-cc60-4ee3-a2d4-785e20ec31f0");
                    break;
                default:
                    throw new Exception();
            }

            return newCellTypeId;
        }

        public PVModuleCalculator(IPvModuleCalculationModel pvModule)
        {
            this.pvModule = pvModule;
        }

        /// <summary>
        /// Returns Width times Height divided by 1,000,000; for example, 1000 by 2000 gives 2.
        /// </summary>
        public float CalculateBezugsflaeche()
        {
            return Convert.ToSingle((pvModule.Width * pvModule.Height) / 1000000);
        }

        /// <summary>
        /// Converts in either direction between a value in thousandths and a percentage of the
        /// short-circuit current; a non-zero mA selects the first direction and proz is then
        /// ignored. For mA 5 and a current of 8.5, the first branch gives 0.5 / 8.5 ≈ 0.0588.
        /// Passing that back as proz with mA 0 gives 0.000588 × 1000 × 8.5 ≈ 5.
        /// </summary>
        public float DIscdTBerechnen(float mA, float proz)
        {
            if (mA != 0)
            {
                // A zero short-circuit current yields 0 rather than a division by zero.
                return (pvModule.ShortCircuitCurrent == 0) ? 0 : Convert.ToSingle((mA * 100 / 1000) / pvModule.ShortCircuitCurrent);
            }
            else
            {
                return Convert.ToSingle(proz / 100 * 1000 * pvModule.ShortCircuitCurrent);
            }
        }

        /// <summary>
        /// Same two-way conversion as DIscdTBerechnen, based on the open-circuit voltage instead of
        /// the short-circuit current.
        /// </summary>
        public float DUocdTBerechnen(float mv, float proz)
        {
            if (mv != 0)
            {
                return (pvModule.OpenCircuitVoltage == 0) ? 0 : Convert.ToSingle((mv * 100 / 1000) / pvModule.OpenCircuitVoltage);
            }
            else
            {
                return Convert.ToSingle(proz / 100 * 1000 * pvModule.OpenCircuitVoltage);
            }
        }

        /// <summary>
        /// Fill factor at standard conditions as a plain ratio: MPP power over the product of
        /// short-circuit current and open-circuit voltage.
        /// </summary>
        public float GetFfStc()
        {
            return Convert.ToSingle((pvModule.MPP_Voltage * pvModule.MPP_Current) / (pvModule.ShortCircuitCurrent * pvModule.OpenCircuitVoltage));
        }
        /// <summary>
        /// Same ratio built from the partial-load fields and scaled to a percentage; those fields
        /// are set by BerechneTeilLastwerte.
        /// </summary>
        public float GetFfTl()
        {
            return Convert.ToSingle(((pvModule.Umpp2 * pvModule.Impp2) / (pvModule.Isc2 * pvModule.Uoc2)) * 100);
        }

        /// <summary>
        /// Returns MPP power per Width × Height, scaled by 100 × 1000. A non-positive width or
        /// height returns 0 without dividing.
        /// </summary>
        public float BerechneWirkungsGrad()
        {
            float wirkungsGrad = 0;

            if (pvModule.Width > 0 && pvModule.Height > 0)
            {
                wirkungsGrad =
                    Convert.ToSingle((((((pvModule.MPP_Voltage * pvModule.MPP_Current) / (pvModule.Width * pvModule.Height)) * 100) * 1000)));
            }

            return wirkungsGrad;
        }

        /// <summary>
        /// Partial-load MPP power relative to STC MPP power, normalised by 1000 / G2 and scaled by
        /// 100; returns 0 when the STC power is not positive.
        /// </summary>
        public float GetEtaTl()
        {
            float etaTl = 0;
            if ((pvModule.MPP_Voltage * pvModule.MPP_Current) > 0)
            {
                etaTl = Convert.ToSingle(((pvModule.Impp2 * pvModule.Umpp2) / (pvModule.MPP_Voltage * pvModule.MPP_Current)) * (1000 / pvModule.G2) * 100);
            }
            return etaTl;
        }

        /// <summary>
        /// Runs the partial-load model on the module's STC values and copies its results into the
        /// module. Failures are recorded, not thrown: a false return or an
        /// InvalidOperationException adds one Teillastwerte entry to errorlist, which must not be
        /// null. On a false return, the module's partial-load fields are left unchanged.
        /// </summary>
        public void BerechneTeilLastwerte(ref Dictionary<string, string> errorlist)
        {
            var moduleCellTypeId = GetIdForCellTypeGuid(pvModule.PV_CellTypeID);
            try
            {
                var uoc = (double)pvModule.OpenCircuitVoltage;
                var isc = (double)pvModule.ShortCircuitCurrent;
                var umpp = (double)pvModule.MPP_Voltage;
                var impp = (double)pvModule.MPP_Current;

                // The results are read afterwards from the static PVSolModel.ModelParameter, so
                // they are copied only when this call reports success.
                bool success = PVSolModel.CalcutateStandardParameters(uoc, isc, umpp, impp, moduleCellTypeId);
                if (success)
                {
                    pvModule.Isc2 = PVSolModel.ModelParameter.IscTL;
                    pvModule.Uoc2 = PVSolModel.ModelParameter.UocTL;
                    pvModule.Impp2 = PVSolModel.ModelParameter.ImppTL;
                    pvModule.Umpp2 = PVSolModel.ModelParameter.UmppTL;
                    pvModule.G2 = PVSolModel.ModelParameter.GTL;
                }
                else
                {
                    // A fresh Guid key keeps Dictionary.Add from throwing on a duplicate key when
                    // several failures are collected in the same list.
                    errorlist.Add(Guid.NewGuid().ToString(), Errorstrings.Teillastwerte);
                }
            }
            catch (InvalidOperationException)
            {
                errorlist.Add(Guid.NewGuid().ToString(), Errorstrings.Teillastwerte);
            }
        }
    }
}
