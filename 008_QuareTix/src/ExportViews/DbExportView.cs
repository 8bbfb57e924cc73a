/*
 * ShowDialog drives the export: it offers the presenter's current folder, writes the chosen folder
 * back into the presenter and only then calls ExportFile. The remaining methods only put up
 * message boxes with the export's title or the error title.
 */
using System.Windows.Forms;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.Properties;

namespace ExportViews
{
    /// <summary>
    /// The database export: the user picks the folder, the presenter copies the user database
    /// there; questions and results are shown in message boxes.
    /// </summary>
    public class DbExportView : IDBExportView
    {
        private readonly DBExportPresenter presenter;

        public DbExportView(DBExportPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = presenter.Directory, Description = Resources.RS_Export })
            {
                // Cancelling the folder dialog returns before ExportFile, so nothing is exported
                // and the presenter's folder stays as it was.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                presenter.Directory = dialog.SelectedPath;
            }
            presenter.ExportFile();
        }

        public int OverrideConfirmation(string filename)
        {
            // The box's DialogResult is returned as its integer value: OK gives OK's number, while
            // Cancel or closing the box gives Cancel's.
            return (int)MessageBox.Show(string.Format("{0}\n{1}", filename, Resources.RS_DieDateiExistiertBereits), Resources.RS_Export, MessageBoxButtons.OKCancel);
        }

        public void ShowError()
        {
            MessageBox.Show(Resources.RS_FehlerBeimEreugenDerDatei, Resources.RS_Fehler);
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Resources.RS_Export);
        }
    }
}
