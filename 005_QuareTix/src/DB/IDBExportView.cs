/*
 * Declares the export dialog view; OverrideConfirmation takes a file name and returns an int.
 */
using QuareTix.TelriLor;
using QuareTix.ViewModels;

namespace QuareTix.DB
{
    public interface IDBExportView
    {
        int OverrideConfirmation(string filename);
        void ShowDialog();
        void ShowError();
        void ShowMessage(string message);
    }
}
