/*
 * Sets up the MeteoSyn module once for a test collection and takes it down again. The constructor
 * first saves the text of the shared ini file (or notes that there is none), then makes a fresh
 * work folder under the temp path, copies the shipped database into it and points the settings at
 * that database and at a weather folder there. It then starts the Python geo-services server on
 * port 8084 and waits for it, switches the interpolation feature on, sets up the container and
 * selects a country. Dispose stops the server, puts the ini file back as it was found and deletes
 * the work folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using QuareTix.MeteoSynModul;
using Xunit;

namespace QuareTix.Tests.MeteoSynModul
{
    /// <summary>
    /// MeteoSyn as it starts: its container and database (a copy of the shipped meteosyn.sdf), the
    /// geo-services stand-in on the port its settings name, a weather folder of its own, and the
    /// shared MeteoSyn2.ini kept as it was.
    /// </summary>
    public sealed class MeteoSynFixture : IDisposable
    {
        private readonly string _iniPath = ConfigurationHelper.GetAlsavexConfigPath();
        /// <summary>
        /// Null means no ini file existed at start, so Dispose deletes the file rather than writing
        /// it back.
        /// </summary>
        private readonly string _iniBefore;
        private readonly Process _server;

        public string WorkDir { get; } = Path.Combine(Path.GetTempPath(), "meteosyn-tests-" + Guid.NewGuid().ToString("N"));

        public MeteoSynFixture()
        {
            // Read before any settings call below, so Dispose can restore the state the tests
            // found.
            _iniBefore = File.Exists(_iniPath) ? File.ReadAllText(_iniPath) : null;
            Directory.CreateDirectory(Path.Combine(WorkDir, "wbv"));

            // MeteoIoC reads hibernate.cfg.xml beside its assembly, which the test runner may have shadow-copied.
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var assemblyDir = Path.GetDirectoryName(typeof(MeteoIoC).Assembly.Location);
            // Copied only when missing: an existing file beside the assembly is never overwritten.
            if (!File.Exists(Path.Combine(assemblyDir, "hibernate.cfg.xml")))
                File.Copy(Path.Combine(baseDir, "hibernate.cfg.xml"), Path.Combine(assemblyDir, "hibernate.cfg.xml"));
            var db = Path.Combine(WorkDir, "meteosyn.sdf");
            File.Copy(Path.Combine(baseDir, "db", "meteosyn.sdf"), db);
            ConfigurationHelper.SetDbPath(db);
            new ConfigObj().SetWbvPath(Path.Combine(WorkDir, "wbv"));

            _server = StartGeoServices();

            FeatureToggle.SetOn("interpolation");
            MeteoIoC.ConfigureAndRegisterDatabaseAsync();
            MeteoIoC.Initialize();
            // As MeteoSynModul.SetSelectedCountry does before any view is shown.
            MeteoIoC.Resolve<ICountryModel>().SetSelectedCountryHolder("DEU");
        }

        /// <summary>
        /// The compiler fills in this source file's path. The loop climbs its parent folders until
        /// one holds stubs/servers/geoservices_server.py.
        /// </summary>
        private static Process StartGeoServices([CallerFilePath] string here = "")
        {
            var dir = Path.GetDirectoryName(here);
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "servers", "geoservices_server.py")))
                dir = Path.GetDirectoryName(dir);
            var server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "servers", "geoservices_server.py") + "\" 8084")
                                       { UseShellExecute = false });
            // Readiness poll: up to 50 connection tries 100 ms apart, about 5 s in all. It stops
            // at the first connection that succeeds. If none succeeds, the process is returned
            // anyway.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    // The connection only proves the port is listening. It is closed at once.
                    using (new TcpClient("127.0.0.1", 8084))
                        break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already ended. That case
            // is ignored.
            try { _server.Kill(); } catch (InvalidOperationException) { }
            if (_iniBefore == null)
                File.Delete(_iniPath);
            else
                File.WriteAllText(_iniPath, _iniBefore);
            // An IOException, such as a file still held open, leaves the folder behind instead of
            // failing teardown.
            try { Directory.Delete(WorkDir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// xUnit makes one MeteoSynFixture for all test classes in the "MeteoSyn" collection and
    /// disposes it after the last of them.
    /// </summary>
    [CollectionDefinition("MeteoSyn")]
    public class MeteoSynCollection : ICollectionFixture<MeteoSynFixture>
    {
    }
}
