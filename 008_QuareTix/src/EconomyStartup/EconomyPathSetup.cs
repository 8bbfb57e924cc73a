/*
 * Copies the configured database, help, root, config, ini, project and temp paths from ConfigInfo
 * onto an EconomyPersistierung instance.
 */
using QuareTix.PVSOL.Configuration;
using System.ServiceModel;

namespace EconomyStartup
{
    internal class EconomyPathSetup
    {
        /// <summary>
        /// The seven properties are only assigned, never read back or checked, so a null argument
        /// throws at the first assignment.
        /// </summary>
        public static void ApplyConfigPaths(QuareTix.PVSOL.EconomyPersistierung persistierung)
        {
            persistierung.DBDir = ConfigInfo.DbUserDir;
            persistierung.Helpfile = ConfigInfo.HelpPath;
            persistierung.RootDir = ConfigInfo.StartUpDir;
            persistierung.ConfigDir = ConfigInfo.ConfigDir;
            persistierung.IniFileName = ConfigInfo.IniPath;
            persistierung.ProjectDir = ConfigInfo.UserProjectsDir;
            persistierung.TempDir = ConfigInfo.TempDir;
        }
    }
}
