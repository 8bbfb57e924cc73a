/*
 * Declares shared contracts: a progress view shown modally and closed, two delegate signatures,
 * and loan kinds.
 */
using QuareTix.Serialization;


namespace QuareTix.CPR_WebService
{
    public interface IProgressView
    {
        System.Windows.Forms.DialogResult ShowDialog();
        void Close();
    }
    public delegate bool NotAvailableDlg();
    /// <summary>
    /// Input and result are untyped objects, so callers must cast both.
    /// </summary>
    public delegate object BackgroundProcess(object input);
    public enum LoanTypeEnum
    {
        SecuredLoan, UnsecuredLoan, NewHomeLoan, Refinance
    }
}
