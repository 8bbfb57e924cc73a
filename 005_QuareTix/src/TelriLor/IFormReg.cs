/*
 * Contract for a dialog view that can be shown and closed.
 */
namespace QuareTix.TelriLor
{
    public interface IFormReg
    {
        void CloseDlg();
        void ShowDlg();
    }
}
