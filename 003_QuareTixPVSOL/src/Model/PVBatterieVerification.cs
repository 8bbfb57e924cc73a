/*
 * Validates a battery calculation model and writes failures into a caller-supplied dictionary
 * keyed by field name. CeckProduct runs the resistance check, then the capacity check.
 */
using System.Collections.Generic;


namespace QuareTix.PVSOL.Model
{
    public class PVBatterieVerification
    {
        PVBatterieCalculationModel PVBatterieCalculationModel { get; set; }

        public PVBatterieVerification(PVBatterieCalculationModel PVBatterieCalculationModel)
        {
            this.PVBatterieCalculationModel = PVBatterieCalculationModel;
        }

        public bool CheckResistence(Dictionary<string, string> errorList)
        {
            return true;
        }

        /// <summary>
        /// Collects every capacity equal to exactly zero; for example, [5, 0, 0] gives two matches
        /// but adds a single "Capacity" entry. Dictionary.Add throws if that key is already
        /// present.
        /// </summary>
        public bool CheckCapacities(Dictionary<string, string> errorList)
        {
            var found = PVBatterieCalculationModel.Capacities.FindAll(delegate(double s)
            {
                return s == 0;
            });

            if (found.Count > 0)
            {
                errorList.Add("Capacity", PVSOL.Properties.Resource.RS_DieBatteriekapazitaetenKoennenNicht0Sein);
                return false;
            }

            return true;
        }

        public bool CeckProduct(Dictionary<string, string> errorList)
        {
            bool res = CheckResistence(errorList);
            // The && skips CheckCapacities when res is false; CheckResistence returns true, so the
            // capacity check runs.
            res = res && CheckCapacities(errorList);

            return res;
        }
    }
}
