/*
 * Holds one year of a cash-flow table: a fixed set of per-year amounts as public floats, plus a
 * variable set of extra values that are paired by index with their names.
 */
namespace QuareTix.CPR_WebService
{
    using System.Collections.Generic;

    public class CashFlowYear
    {
        public float AnnualBillTaxSavings;
        public float CumulativeCashFlow;
        public float Depreciation;
        public float LoanPayment;
        public float LoanTaxSavings;
        public float RECIncentive;
        public float RECTax;
        public float Incentive;
        public float OMCosts;
        public float OMCostTaxSavings;
        public float SystemCosts;
        public float TotalCashFlow;
        public float UtilitySavings;
        public List<float> OtherValues;
        public List<string> OtherValuesNames;

        /// <summary>
        /// Both lists start empty, so callers and Load can add entries without checking for null
        /// first.
        /// </summary>
        public CashFlowYear()
        {
            this.OtherValues = new List<float>();
            this.OtherValuesNames = new List<string>();
        }
    }
}
