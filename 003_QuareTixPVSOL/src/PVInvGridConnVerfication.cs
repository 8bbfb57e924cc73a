using System.Collections.Generic;
using System.Linq;

namespace QuareTix.PVSOL
{
    /// <summary>
    /// Checks the rated values of a grid-connected inverter before it is saved: maxima not below
    /// the ratings, each MPP tracker's voltage window inside the inverter's input voltage, the
    /// efficiency points between 0 and 1, and, where asked, all MPP trackers alike. Each failed
    /// check adds one entry, keyed by the field name, with the caption from FieldDescriptions.
    /// </summary>
    public class PVInvGridConnVerfication
    {
        private readonly PVInvGridConnVerficationModel model;

        public PVInvGridConnVerfication(PVInvGridConnVerficationModel model)
        {
            this.model = model;
        }

        /// <param name="equalMppTracker">All MPP trackers must carry the same limits.</param>
        public bool CheckModules(Dictionary<string, string> errorList, bool equalMppTracker)
        {
            int count = errorList.Count;
            CheckMin(errorList, "DC_PowerRating", model.DC_PowerRating, 0, false);
            CheckMin(errorList, "MaxDC_Power", model.MaxDC_Power, model.DC_PowerRating, true);
            CheckMin(errorList, "AC_PowerRating", model.AC_PowerRating, 0, false);
            CheckMin(errorList, "MaxAC_Power", model.MaxAC_Power, model.AC_PowerRating, true);
            CheckMin(errorList, "MaxInputVoltageDC", model.MaxInputVoltageDC, model.NominalVoltageDC, true);

            for (int i = 0; i < model.MppList.Count; i++)
            {
                VerificationMPP mpp = model.MppList[i];
                if (!(mpp.U_MPP_Min < mpp.U_MPP_Max && mpp.U_MPP_Max <= model.MaxInputVoltageDC))
                {
                    errorList["U_MPP_Max" + i] = string.Format(Errorstrings.UeberprufenMinMax, Caption("U_MPP_Max"), mpp.U_MPP_Min, model.MaxInputVoltageDC);
                }

                if (equalMppTracker && !mpp.Equals(model.MppList[0]))
                {
                    errorList["MppTracker" + i] = string.Format(Errorstrings.UeberprufenMinMax, Caption("U_MPP_Min"), model.MppList[0].U_MPP_Min, model.MppList[0].U_MPP_Max);
                }
            }

            if (model.EfficiencyPointsVerification.Any(p => !(p.EtaY > 0 && p.EtaY <= 1)))
            {
                errorList["EfficiencyPoints"] = string.Format(Errorstrings.UeberprufenMinMax, "Eta", 0, 1);
            }

            return errorList.Count == count;
        }

        private void CheckMin(Dictionary<string, string> errorList, string fieldName, double value, double min, bool minAllowed)
        {
            if (value > min || (minAllowed && value == min))
            {
                return;
            }

            errorList[fieldName] = string.Format(Errorstrings.UeberprufenMin, Caption(fieldName), min);
        }

        private string Caption(string fieldName)
        {
            FieldDescription description = model.FieldDescriptions.FirstOrDefault(f => f.FieldName == fieldName);
            if (description == null)
            {
                return fieldName;
            }

            return ((description.FieldCaption ?? description.FieldName) + " " + description.Unit).Trim();
        }
    }
}
