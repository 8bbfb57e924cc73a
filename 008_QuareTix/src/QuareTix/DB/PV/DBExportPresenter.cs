/*
 * Copies the user database file into an export directory and reports the outcome through the view.
 * The directory starts at the documents folder from ConfigInfo and may be changed. The view must
 * be assigned before ExportFile runs, because every path through ExportFile calls it.
 */
namespace QuareTix.DB.PV
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using QuareTix.Common;
    using QuareTix.PVSOL.Configuration;

    public class DBExportPresenter : IDBExportPresenter
    {
        private IDBExportView _iDBExportView;

        public DBExportPresenter()
        {
            Directory = ConfigInfo.MyDocumentsDir;
        }

        #region Properties

        private String _directory;
        public String Directory
        {
            get { return _directory; }
            set { _directory = value; }
        }

        public IDBExportView IDBExportView
        {
            set { _iDBExportView = value; }
        }
        #endregion

        #region methods
        public void ExportFile()
        {
            String fileToExport = Path.Combine(Directory, ConfigInfo.DbFile);
            String userDB = ConfigInfo.DbUserPath;

            // Prüfung
            if (File.Exists(fileToExport))
            {
                // Any answer other than Cancel counts as consent, so the existing file is
                // overwritten. On Cancel nothing is copied and no message appears.
                if (_iDBExportView.OverrideConfirmation(fileToExport) != (int)DialogResult.Cancel)
                {
                    File.Copy(userDB, fileToExport, true);
                }
                else
                    return;
            }
            else
            {
                try
                {
                    // Without the overwrite flag this copy fails if the target exists. Any
                    // exception shows the error and skips the success message.
                    File.Copy(userDB, fileToExport);
                }
                catch (Exception)
                {
                    _iDBExportView.ShowError();
                    return;
                }
            }

            _iDBExportView.ShowMessage(Properties.Resources.RS_Datei + " : " + fileToExport + " " + Properties.Resources.RS_ErfolgreichErstellt);
        }
        #endregion
    }
}
