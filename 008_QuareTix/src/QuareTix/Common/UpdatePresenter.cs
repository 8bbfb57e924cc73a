/*
 * Checks for program and database updates and runs them for the host application.
 * IsAlreadyUptodate builds a new updater from the host configuration file and program data, asks
 * the update server for a status code, and reports the result through the event handler.
 * UpdateReleaseAndDB must follow that check, because it reuses the updater the check created.
 * While data is imported, OnUpdateItem filters each item by the constraint manager's company lists
 * and the feature switches before passing its messages to the progress dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using QuareTix.Contracts;
using QuareTix.Contracts.Infrastructure;
using QuareTix.DB;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;

namespace QuareTix.Common
{
    public class UpdatePresenter : IUpdatePresenter
    {
        private readonly IConstraintManager constraintManager;
        /// <summary>
        /// At startup, an up-to-date result is not reported; a missing internet connection is
        /// reported either way.
        /// </summary>
        private bool isStartUp;
        private IVESDataBase dataBase;
        private ALSAVEX_EventHandler eventHandler;
        private IFeaturesManager featuresManager;
        /// <summary>
        /// Replaced on every IsAlreadyUptodate call; it is null until the first call.
        /// </summary>
        private Alsavex_Updater updater;
        private IDBUpdateProgress updateProgress;
        private static Alsavex_ShowHelp showHelp;

        public IDBUpdateProgress iDBUpdateProgress
        {
            get { return updateProgress; }
            set { updateProgress = value; }
        }

        public UpdatePresenter(ALSAVEX_EventHandler alsavex_EventHandler, IVESDataBase iALSAVEXDataBase, IConstraintManager iConstraintManager, IFeaturesManager iFeaturesManager, bool isStartUp)
        {
            this.isStartUp = isStartUp;
            eventHandler = alsavex_EventHandler;
            constraintManager = iConstraintManager;
            featuresManager = iFeaturesManager;
            dataBase = iALSAVEXDataBase;
        }

        private string programName;

        public string ProgramName
        {
            get
            {
                string result = programName;
                return result;
            }
            set { programName = value; }
        }

        private double dbVersion;

        public double DBVersion
        {
            get
            {
                double result = dbVersion;
                return result;
            }
            set { dbVersion = value; }
        }

        private string tempDir;

        public string TempDir
        {
            get
            {
                string result = tempDir;
                return result;
            }
            set { tempDir = value; }
        }

        /// <summary>
        /// Asks the update server for a newer release or database and, when one is offered, lets
        /// the updater show its dialogs, download it and import a database into the user database.
        /// </summary>
        public void UpdateReleaseAndDB()
        {
            // This call also creates and configures updater, so the assignments below work on the
            // updater built for this check.
            if (IsAlreadyUptodate())
            {
                return;
            }
            showHelp = ShowInternetUpdateHelp;
            updater.FormUpdateDialog = new FormUpdateDialog { OnShowHelp = showHelp };
            updater.IVESDataBase = dataBase;
            updater.iIDBUpdateProgress = iDBUpdateProgress;
            updater.UpdateProgressEvent = OnUpdateItem;
            updater.ProgramName = ProgramName;
            updater.DoUpdate();
        }

        /// <summary>
        /// Imports a database file from the config directory, using the same item filtering as the
        /// online update.
        /// </summary>
        public void UpdateDBFromConfigDir(string configDatabaseName)
        {
            try
            {
                dataBase.Import(configDatabaseName, false, OnUpdateItem, null);
            }
            catch (Exception)
            {
            }

            // Reached even if Import throws, because the exception is caught and ignored, so the
            // progress dialog is always told the update ended.
            iDBUpdateProgress.UpdateTerminated();
        }

        public bool IsAlreadyUptodate()
        {
            updater = new Alsavex_Updater();
            // Proxy and status URL come from the host file when it exists and holds both elements;
            // otherwise fixed built-in values are used.
            if (File.Exists(ConfigInfo.HostPath))
            {
                try
                {
                    updater.IsDebugMode = true;
                    var xmlTpHolder = XElement.Load(ConfigInfo.HostPath);
                    // The child element names match the updater property names, WebProxyURI and
                    // XMLStatusURL.
                    updater.WebProxyURI = xmlTpHolder.Element("WebProxy").Element(nameof(updater.WebProxyURI)).Value;
                    updater.XMLStatusURL = xmlTpHolder.Element("StatusURL").Element(nameof(updater.XMLStatusURL)).Value;
                }
                catch (Exception)
                {
                    // A missing element makes Element(...) return null, and the following .Value
                    // then throws into this catch, so any malformed file also leads to the
                    // built-in values.
                    updater.WebProxyURI = "http://proxy.example:8080";
                    updater.XMLStatusURL = "http://proxy.example:8080";
                }
            }
            else
            {
                updater.WebProxyURI = "http://proxy.example:8080";
                updater.XMLStatusURL = "http://proxy.example:8080";
            }
            updater.ProgamURL_ID = ProgramInfo.ProgrammServerUpdateName;
            updater.ProgramVersion = ProgramInfo.ProgrammVersion;
            updater.DatabaseVersion = DBVersion.ToInvString();
            updater.DatabaseDate = dataBase.GetLastUpdateDate();
            updater.TempDir = TempDir;
            updater.IsStartUp = isStartUp;
            // ShowCheckResult treats 0 as up to date and 3 as no internet connection; any other
            // code shows no message here and makes this method return false.
            var updateCheck = updater.ReadWebFile();

            ShowCheckResult(updateCheck);
            return updateCheck == 0;
        }

        /// <summary>
        /// Example: status 0 with isStartUp false raises one message that has the program name put
        /// into the resource text; status 3 raises two messages; status 0 at startup raises
        /// nothing.
        /// </summary>
        private void ShowCheckResult(int checkStatus)
        {
            if (checkStatus == 0 && !isStartUp)
            {
                var alsavexMessages = new List<string>();
                var alsavexEventArgs = Resources.RS_DieInstallierteVersionVonPVSOLUndDieDatenbankSindAufDemAktuellenStand.Replace("PVSOL", ProgramName);
                alsavexMessages.Add(alsavexEventArgs);
                eventHandler(this, new ALSAVEX_EventArgs(alsavexMessages));
                return;
            }
            if (!(checkStatus == 3))
            {
                return;
            }
            var alsavexMessages1 = new List<string>();
            alsavexMessages1.Add(Resources.RS_KeineVerbindungZumInternetVorhanden + "\n");
            alsavexMessages1.Add(Resources.RS_ProgrammDatenbankUpdateNichtMoeglich);
            eventHandler(this, new ALSAVEX_EventArgs(alsavexMessages1));
        }

        /// <summary>
        /// Called for each imported item; an item that fails any check below is skipped without
        /// being added to the progress dialog.
        /// </summary>
        private void OnUpdateItem(object sender, ALSAVEX_UpdateEventArgs e)
        {
            // The dialog is opened by the first item reported, even if that item is then filtered
            // out.
            if (iDBUpdateProgress.IsDialogVisible == false)
            {
                iDBUpdateProgress._ShowDialog();
            }

            var constraintItem = constraintManager.GetItem(e.ProductTypeID);
            // With a constraint entry, the item passes this check only if its company is on the
            // allowed list, or if the allowed list is empty. A non-empty allowed list blocks every
            // company not on it.
            if (constraintItem != null
                && !(constraintItem.AllowedCompanyList.Exists(g => g.Equals(e.CompanyID))
                    || constraintItem.AllowedCompanyList.Count == 0))
            {
                // DoEvents keeps the UI responsive while rejected items are skipped.
                Application.DoEvents();
                return;
            }
            // A company is rejected if it is on the forbidden list, even when the allowed-list
            // check above let it pass.
            if (constraintItem != null && constraintItem.ForbiddenCompanyList.Exists(g => g.Equals(e.CompanyID)))
            {
                Application.DoEvents();
                return;
            }

            // Tariff, utility company, battery, bidirectional inverter and generator items are
            // only shown when the matching feature is enabled.
            if ((e.ProductTypeID.Equals(DBProductTypeInfo.ProductionTariffID) ||
                    e.ProductTypeID.Equals(DBProductTypeInfo.DemandTariffID) ||
                    e.ProductTypeID.Equals(DBProductTypeInfo.UtilityCompanyID)) &&
                !featuresManager.WithTariffUpdate)
            {
                return;
            }
            if (e.ProductTypeID.Equals(DBProductTypeInfo.PVBatterieID) && !featuresManager.WithBatterieUpdate)
            {
                return;
            }
            if (e.ProductTypeID.Equals(DBProductTypeInfo.PVInvBidirectionalID) && !featuresManager.WithBatterieInvUpdate)
            {
                return;
            }
            if (e.ProductTypeID.Equals(DBProductTypeInfo.GeneratorID) && !featuresManager.WithGeneratorUpdate)
            {
                return;
            }
            iDBUpdateProgress.AddUpdateInfos(e.Messages);
        }

        /// <summary>
        /// Set as the update dialog's help handler; it opens the help topic for internet updates.
        /// </summary>
        private static void ShowInternetUpdateHelp(object sender)
        {
            var configController = new ConfigController();
            configController.ShowHelp(HelpIDs.InternetUpdate);
        }
    }
}
