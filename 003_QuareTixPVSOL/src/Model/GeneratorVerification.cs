/*
 * Wraps a generator calculation model for verification. CeckProduct returns true without reading
 * the model or adding any entry to the error list.
 */
using System.Collections.Generic;


namespace QuareTix.PVSOL.Model
{
    public class GeneratorVerification
    {
        GeneratorCalculationModel GeneratorCalculationModel { get; set; }

        public GeneratorVerification(GeneratorCalculationModel GeneratorCalculationModel)
        {
            this.GeneratorCalculationModel = GeneratorCalculationModel;
        }

        public bool CeckProduct(Dictionary<string, string> errorList)
        {
            return true;
        }
    }
}
