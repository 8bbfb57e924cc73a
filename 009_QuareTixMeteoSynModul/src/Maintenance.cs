/*
 * Static startup and repair helpers. They check for the locations' weather files, the database
 * file and a new-installation marker. When the configured database is missing, they copy a bundled
 * .sdf database from the db folder beside the assembly into the common application data folder.
 * They also rebuild the database from the Meteo folder through WbvLocationModel, and find that
 * folder in the configuration or beside the install path. Paths come from ConfigurationHelper, and
 * failures are mostly logged through log4net instead of thrown.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using log4net;
using Microsoft.Win32;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
	/// Summary description for Maintenance.
	/// </summary>
	public class Maintenance
	{
        private static string _meteosynmodulSdf;
        private static string _meteosynmodul2Sdf;
	    private static readonly ILog log = LogManager.GetLogger(typeof(Maintenance));

        /// <summary>
        /// Stops at the first missing file; an empty list returns true.
        /// </summary>
        public static bool AllFilesExists(List<ILocation> locations)
        {
            foreach (ILocation location in locations)
            {
                if (!File.Exists(location.FileName)) 
                    return false;
            }
            return true;
        }

        public static bool CheckDbFile()
        {
            string dbFile = ConfigurationHelper.GetDbPath();
            return File.Exists(dbFile);
        }

        public static bool IsNewInstallation()
        {
            string indicatorfile = ConfigurationHelper.GetNewIndicatorFilePath();
            return File.Exists(indicatorfile);
        }

        public static void RemoveNewFileIndikator()
        {
            // Any exception, such as a missing folder, is logged as a warning and swallowed, so
            // the caller never sees it.
            try
            {
                // Lösche Datei, die anzeigt, dass es eine Neuinstallation ist
                File.Delete(ConfigurationHelper.GetNewIndicatorFilePath());
            }
            catch
            {
                log.Warn("remove NewFileIndikator: path not exist");
            }
        }

        public static void CopyMasterDBIfNecessary()
        {
            try
            {
                // Copies only when the configured database file does not exist, so this method
                // does not overwrite an existing configured database.
                if (!CheckDbFile())
                {
                    // Copy original db (option: deliver empty database)
                    string locationDll = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    string sqlCErelpath = Path.GetDirectoryName(locationDll);
                    sqlCErelpath = Path.Combine(sqlCErelpath, "db");
                    string allAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    // File.Copy does not create this folder; if it is missing the copy throws, and
                    // the catch below only logs it.
                    string Db = Path.Combine(allAppData, @"Gardazo DalreRel\MeteoSynModul");
                    _meteosynmodulSdf = "meteosyn.sdf";

                    if (File.Exists(Path.Combine(sqlCErelpath, _meteosynmodulSdf)))
                    {
                        // Overwrites any file of the same name. It also leaves a second copy named
                        // _new in the same folder before the configured path is pointed at the
                        // copy.
                        File.Copy(Path.Combine(sqlCErelpath, _meteosynmodulSdf), Path.Combine(Db, _meteosynmodulSdf), true);
                        File.Copy(Path.Combine(sqlCErelpath, _meteosynmodulSdf), Path.Combine(Db, "_new"), true);
                        ConfigurationHelper.SetDbPath(Path.Combine(Db, _meteosynmodulSdf));
                    }
                    _meteosynmodul2Sdf = "meteosyn.sdf";
                    if (File.Exists(Path.Combine(sqlCErelpath, _meteosynmodul2Sdf)))
                    {
                        File.Copy(Path.Combine(sqlCErelpath, _meteosynmodul2Sdf), Path.Combine(Db, _meteosynmodulSdf), true);
                        File.Copy(Path.Combine(sqlCErelpath, _meteosynmodul2Sdf), Path.Combine(Db, "_new2"), true);
                        ConfigurationHelper.SetDbPath2(Path.Combine(Db, _meteosynmodul2Sdf));
                    }
                }
            }
            catch (System.Exception e)
            {
                log.Warn(e.ToString());
                log.Warn(e.Message);
            }
        }

        public static void RepairDb()
        {
            string path = ConfigurationHelper.GetMeteoPath(@"Meteo");
            // RefillDatabase is an iterator, so its work runs only while it is enumerated; the
            // empty loop drives it to the end and discards the messages.
            foreach (string message in RefillDatabase(path))
            {
            }
        }


        public static IEnumerable<string> RefillDatabase(string meteoFolder)
        {
            // Because this is an iterator, the check and the message box run on the first
            // MoveNext, not at the call; a null folder throws there too.
            if (meteoFolder.Length == 0)
            {
                MessageBox.Show(Properties.Resources.MeteoSynModul_initializeApplication_Es_sind_keine_Klimadaten_installiert_);
                yield break;
            }
            WbvLocationModel wbvLocationModel = new WbvLocationModel();
            foreach (string message in wbvLocationModel.ReCreateDatabase(meteoFolder))
            {
                yield return message;
            }
        }

        /// <summary>
        /// Check if Meteo-Path in Registry is valid or not. 
        /// </summary>
        /// <return>true if metronorm is installed; false, otherwise</return>
        public static bool CheckMeteoInstallation()
        {
            string path = ConfigurationHelper.GetMeteoPath(@"Meteo");
            // A non-empty configured path counts as installed without checking that it exists; an
            // empty one falls back to guessing.
            return path != string.Empty ? true : GuessMeteoPath();
        }

        private static bool GuessMeteoPath()
        {
            string gardazoPath = ConfigurationHelper.GetGardazoPath();
            string poss = Path.Combine(gardazoPath, @"Meteo");
            // Returns what WriteMeteoPath returns when the Meteo folder exists, and false
            // otherwise.
            return Directory.Exists(poss) ? ConfigurationHelper.WriteMeteoPath(poss) : false;
        }

        public static bool CheckForRegistryEntry(string entry)
        {
            // OpenSubKey opens the HKLM key read-only and returns null when it does not exist.
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(entry);
            if (reg != null)
            { 
                return true; 
            }
            return false;
        }

        public static bool CheckForCscRegistryEntries()
        {
            const string entryCsc = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Image File Execution Options\csc.exe";
            bool retVal = false;
            retVal = Maintenance.CheckForRegistryEntry(entryCsc);

            if (retVal)
            { 
                log.Warn("\n\n" +
                          " ############ Warning: Registry entry for CSC in Image File Execution Options #################" +
                          "\n\n");
            }
            
            return retVal;
        }
	}
}
