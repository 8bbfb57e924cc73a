/*
 * Imports data from the _file31 database into the _file35 database once. The conversion runs only
 * while IniObj.Instance.FormerDbFilesImported is false and _file31 exists, and the flag is set
 * afterwards so later calls do nothing. Both SQL CE connections are opened before the converter is
 * built, its progress messages go to the optional progress view, and any exception ends in an
 * error message box instead of propagating.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.Properties;

namespace QuareTix.Deklarationen.Controllers
{
    public class DbConvert31To35Presenter
    {
        private readonly IDBUpdateProgress _iDbUpdateProgress;
        private readonly string _file31;
        private readonly string _file35;
        private readonly string _sqlce40ConnectionString;

        public DbConvert31To35Presenter(string file35, string file31, IDBUpdateProgress iDbUpdateProgress)
        {
            // Connection string template from the string table; each file path is formatted into
            // it when the connections are created.
            _sqlce40ConnectionString = StringTable.StringTable.GetString2(18);
            _iDbUpdateProgress = iDbUpdateProgress;
            _file31 = file31;
            _file35 = file35;

        }

        private bool CheckPathExistence()
        {
            return (!QuareTix.Common.IniObj.Instance.FormerDbFilesImported && File.Exists(_file31));
        }

        public void ConvertDataSets()
        {
            try
            {
                QuareTix.TelriLor.ALSAVEX_UpdateEventHandler uph = MessageBoxHandler;


                if (CheckPathExistence())
                {
                    using (var connectionDB31 = new SqlCeConnection(string.Format(_sqlce40ConnectionString, _file31)))
                    {
                        using (var connectionDB35 = new SqlCeConnection(string.Format(_sqlce40ConnectionString, _file35)))
                        {
                            connectionDB31.Open();
                            connectionDB35.Open();
                            var db31Converter = new DB.PV.Db31To35Converter(connectionDB31, connectionDB35,
                                                                             uph);

                            // The progress dialog is shown only when the converter reports it can
                            // update, but ConvertAll runs in either case.
                            if (db31Converter.CanUpdateDb)
                            {
                                if (_iDbUpdateProgress != null)
                                    _iDbUpdateProgress._ShowDialog();
                            }

                            db31Converter.ConvertAll();

                            connectionDB31.Close();
                            connectionDB35.Close();

                            if (_iDbUpdateProgress != null)
                                _iDbUpdateProgress.UpdateTerminated();

                            // Reached only when the conversion finishes without an exception, so a
                            // failed import leaves the flag false and is tried again on the next
                            // call.
                            QuareTix.Common.IniObj.Instance.FormerDbFilesImported = true;
                        }
                    }

                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.RS_Fehler_beim_Import_der_Daten, Resources.RS_Fehler);
            }
        }

        /// <summary>
        /// Forwards the converter's messages to the progress view; with no view they are dropped.
        /// </summary>
        private void MessageBoxHandler(object sender,QuareTix.TelriLor.ALSAVEX_UpdateEventArgs e)
        {
            if (_iDbUpdateProgress != null)
                _iDbUpdateProgress.AddUpdateInfos(e.Messages);
        }
    }
}
