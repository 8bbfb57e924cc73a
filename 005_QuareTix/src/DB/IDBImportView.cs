/*
 * Declares the import dialog view: a set-only filter, a settable initial directory, and calls to
 * show the dialog, an error and a message.
 */
using QuareTix.TelriLor;

namespace QuareTix.DB
{
	public interface IDBImportView
	{
		string Filter { set; }
		string InitialDirectory { get; set; }
		void ShowDialog();
		void ShowError(string errorMsg);
		void ShowMessage(string errorMsg);
	}
}
