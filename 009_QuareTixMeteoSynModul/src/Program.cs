using System;
using System.Windows.Forms;

namespace QuareTix.MeteoSynModul
{
    public static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The smoke test runs instead of the UI and always exits with code 1, so the exit code
            // does not report its result.
            if (FeatureToggle.IsOn("smoketest"))
            {
                var smoke = new SmokeTester();
                smoke.Smoke();
                Environment.Exit(1);
                return;
            }
            // The calling program finds MeteoSyn through this entry of MeteoSyn2.ini.
            new ConfigurationHelper().SetAppPath(Application.ExecutablePath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MeteoSynModul());
        }
    }
}
