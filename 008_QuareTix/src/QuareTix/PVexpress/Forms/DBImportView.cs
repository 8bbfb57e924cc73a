/*
 * Shows a file-open dialog for a database import and gives the chosen file to the presenter, which
 * does the import; message and error boxes are also routed through this view.
 */
using QuareTix.DB;
using System.Windows.Forms;

namespace QuareTix.PVexpress.Forms
{
    public class DBImportView : IDBImportView
    {
  
        #region Fields

        IDBImportPresenter _dBImportPresenter;

        string _initialDirectory;
        string _filter;

        #endregion
        #region Properties

       
        public string InitialDirectory
        {
            get { return _initialDirectory; }
            set { _initialDirectory = value; }
        }

        #endregion
        #region Constructor

        public DBImportView(IDBImportPresenter iDBImportPresenter)
        {
            _dBImportPresenter = iDBImportPresenter;
        }

        #endregion

        public void ShowMessage(string errorMsg)
        {
            MessageBox.Show(errorMsg, Properties.Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowError(string errorMsg)
        {
            MessageBox.Show(errorMsg, Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Write-only; it must be set before ShowDialog, which copies it into the dialog.
        /// </summary>
        public string Filter
        {
            set { _filter = value; }
        }

        public void ShowDialog()
        {
            OpenFileDialog dlg = new OpenFileDialog();
          
            dlg.InitialDirectory = InitialDirectory;
            dlg.Filter = _filter;
            // Filter indexes are 1-based, so the first filter entry is selected.
            dlg.FilterIndex = 1;
            // Restores the process's current directory after the dialog closes.
            dlg.RestoreDirectory = true;


            // On cancel the presenter is not touched at all.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileName must be set before ImportFile, because the import works on the name
                // held by the presenter.
                _dBImportPresenter.FileName = dlg.FileName;

                _dBImportPresenter.ImportFile();
            }
        }
    }
}
