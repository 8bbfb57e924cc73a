/*
 * LoopbackServer gets a free port by binding a listener to port 0 and releasing it. It starts the
 * named python script with that port and waits until the port accepts connections.
 * WebServiceServers starts two such servers and creates an application domain whose configuration
 * file sends 007's clients to them. xunit creates it once for its collection and disposes it
 * afterwards, which unloads the domain and stops both processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Xunit;

namespace QuareTix.Tests.WebServices
{
    /// <summary>
    /// One stand-in server of stubs/servers (a python3 script), started on a free loopback port
    /// and stopped again on Dispose.
    /// </summary>
    public sealed class LoopbackServer : IDisposable
    {
        private readonly Process _process;
        /// <summary>
        /// Collects the script's standard error for the start-up failure message.
        /// </summary>
        private readonly StringBuilder _log = new StringBuilder();

        public LoopbackServer(string script)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the operating system choose; the listener is stopped so the script can
            // bind the port itself.
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The path is quoted so a folder with spaces stays one argument.
            _process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(ServersFolder(), script)}\" {Port}")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });
            // Output lines arrive on another thread, hence the lock.
            _process.ErrorDataReceived += (sender, e) => { lock (_log) _log.AppendLine(e.Data); };
            _process.BeginErrorReadLine();
            // Up to 100 tries 100 ms apart, about 10 seconds, ending early if the script has
            // already exited.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // The first connection that succeeds ends the constructor; the client is
                    // closed at once.
                    using (new TcpClient("127.0.0.1", Port)) return;
                }
                catch (SocketException)
                {
                    if (_process.HasExited) break;
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException(script + " did not start: " + _log);
        }

        public int Port { get; }

        public string Url => "http://127.0.0.1:" + Port;

        public void Dispose()
        {
            // Kills only a running process; one that has already exited is just released.
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time. The search walks up
        /// from the output folder first, then from the source folder, and returns the first
        /// stubs/servers directory found.
        /// </summary>
        private static string ServersFolder([CallerFilePath] string sourceFile = "")
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(sourceFile) })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var candidate = Path.Combine(dir.FullName, "stubs", "servers");
                    if (Directory.Exists(candidate)) return candidate;
                }
            }
            throw new DirectoryNotFoundException("stubs/servers");
        }
    }

    /// <summary>
    /// The GeoNames and CleanPowerFinance stand-ins, and an application domain whose
    /// configuration file points 007's clients at them, as the program's app.config does.
    /// </summary>
    public sealed class WebServiceServers : IDisposable
    {
        public LoopbackServer GeoNames { get; } = new LoopbackServer("geonames_server.py");
        /// <summary>
        /// Both servers are started by property initialisers, before the constructor body uses
        /// their URLs.
        /// </summary>
        public LoopbackServer CleanPowerFinance { get; } = new LoopbackServer("cleanpowerfinance_server.py");
        public AppDomain Program { get; }

        public WebServiceServers()
        {
            // The second endpoint is the server's base URL with the service's asmx path appended.
            Program = CreateProgramDomain(GeoNames.Url, CleanPowerFinance.Url + "/EstimatorWebService.asmx");
        }

        /// <summary>
        /// An application domain with its own configuration file holding the two settings.
        /// </summary>
        public static AppDomain CreateProgramDomain(string geoNamesUrl, string cleanPowerFinanceUrl)
        {
            var configFile = Path.GetTempFileName();
            // The first server is given as an appSetting; the second is given as a WCF client
            // endpoint with basicHttpBinding, under the endpoint name and contract the client
            // looks up.
            File.WriteAllText(configFile, $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings>
    <add key=""GeoNamesServiceUrl"" value=""{geoNamesUrl}"" />
  </appSettings>
  <system.serviceModel>
    <client>
      <endpoint name=""ENDPOINT_CONFIGURATION_NAME"" address=""{cleanPowerFinanceUrl}""
                binding=""basicHttpBinding"" contract=""CleanPowerFinance.EstimatorWebServiceSoap"" />
    </client>
  </system.serviceModel>
</configuration>");
            return AppDomain.CreateDomain("007 clients", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
            });
        }

        public void Dispose()
        {
            // The configuration file is deleted and the domain unloaded before the two server
            // processes are stopped.
            File.Delete(Program.SetupInformation.ConfigurationFile);
            AppDomain.Unload(Program);
            GeoNames.Dispose();
            CleanPowerFinance.Dispose();
        }
    }

    [CollectionDefinition("007 web service stand-ins")]
    public class WebServiceServersCollection : ICollectionFixture<WebServiceServers>
    {
    }
}
