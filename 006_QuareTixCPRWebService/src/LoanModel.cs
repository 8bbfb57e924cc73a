/*
 * Holds the loan inputs together with the fixed catalogue of loan types. LoanDict builds the four
 * LoanType entries, and the constructor picks the secured loan from it and sets the remaining
 * defaults. LoanTypeName turns the selected type into the enum member name that persistence writes
 * and later matches against LoanDict on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms.Design;

namespace QuareTix.CPR_WebService
{
    public class LoanModel
    {
        /// <summary>
        /// Builds a new list of new LoanType objects on every access, so entries from separate
        /// calls are never the same instance; compare them by TypeEnum, as the constructor and Load
        /// do. Name comes from the resources, while xmlName is fixed text.
        /// </summary>
        public static List<LoanType> LoanDict
        {
            get
            {
                List<LoanType> l = new List<LoanType>() { 
                    new LoanType() { TypeEnum = LoanTypeEnum.SecuredLoan, Name = QuareTix.CPR_WebService.Properties.Resources.RS_SecuredLoan, xmlName ="Secured Loan" },
                    new LoanType() { TypeEnum = LoanTypeEnum.UnsecuredLoan, Name = QuareTix.CPR_WebService.Properties.Resources.RS_UnsecuredLoan,xmlName = "Unsecured Loan" },
                    new LoanType() { TypeEnum = LoanTypeEnum.NewHomeLoan, Name = QuareTix.CPR_WebService.Properties.Resources.RS_NewHomeLoan,xmlName = "2nd Mortgage" },
                    new LoanType() { TypeEnum = LoanTypeEnum.Refinance, Name = QuareTix.CPR_WebService.Properties.Resources.RS_Refinance,xmlName = "1st Mortgage" }
                    };
                return l;
            }
        }

        public LoanModel() 
        {
            // First would throw if nothing matched, but LoanDict always contains a SecuredLoan
            // entry. Life defaults to 20 and every numeric field to zero.
            LoanType = LoanDict.Where(o => o.TypeEnum == LoanTypeEnum.SecuredLoan).First();
            Amount = 0;
            PaymentAmountNotPercentFinanced = false;
            PaymentAmount = 0;
            PercentFinanced = 0;
            Life = 20;
            LoanRate = 0;
            ExistingLoanRate = 0;
        }

        private LoanType _loanType;
        public LoanType LoanType
        {
            get { return _loanType; }
            set { _loanType = value; }
        }

        /// <summary>
        /// Yields the enum member name, for example "SecuredLoan", not Name or xmlName. Saved files
        /// hold this text, so renaming an enum member means saved names no longer match when
        /// loaded. A null LoanType makes this throw NullReferenceException.
        /// </summary>
        public string LoanTypeName
        {
            get
            {
                return Convert.ToString(LoanType.TypeEnum);
            }
        }

        private double _amount;
        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private bool _paymentAmountNotPercentFinanced;
        public bool PaymentAmountNotPercentFinanced
        {
            get { return _paymentAmountNotPercentFinanced; }
            set { _paymentAmountNotPercentFinanced = value; }
        }

        private double _paymentAmount;
        public double PaymentAmount
        {
            get { return _paymentAmount; }
            set { _paymentAmount = value; }
        }

        private double _percentFinanced;
        public double PercentFinanced
        {
            get { return _percentFinanced; }
            set { _percentFinanced = value; }
        }

        private int _life;
        public int Life
        {
            get { return _life; }
            set { _life = value; }
        }

        private double _loanRate;
        public double LoanRate
        {
            get { return _loanRate; }
            set { _loanRate = value; }
        }

        private double _existingLoanRate;
        public double ExistingLoanRate
        {
            get { return _existingLoanRate; }
            set { _existingLoanRate = value; }
        }
    }
}
