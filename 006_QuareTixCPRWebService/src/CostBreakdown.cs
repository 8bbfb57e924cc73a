/*
 * Holds a system cost breakdown: cost, loan, rebate and tax-credit totals as floats, plus two
 * lists of named payments that the constructor creates empty.
 */
namespace QuareTix.CPR_WebService
{
    using System.Collections.Generic;

    public class CostBreakdown
    {
        public float CashPayment;
        public float CustomerPaymentToInstaller;
        public float GrossSystemCosts;
        public List<Payment> IncentivesToInstaller;
        public float Loan;
        public float NetCosts;
        public List<Payment> PaymentToOrByCustomer;
        public float Rebates;
        public float TaxCredits;

        public CostBreakdown()
        {
            this.IncentivesToInstaller = new List<Payment>();
            this.PaymentToOrByCustomer = new List<Payment>();
        }
    }
}
