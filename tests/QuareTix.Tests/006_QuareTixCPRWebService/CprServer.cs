/*
 * Starts the python cpr server on a loopback port and creates an application domain that reads a
 * temporary configuration file holding the server's URL. xunit creates one instance for the
 * collection and disposes it after the collection's last test.
 */
using System;
using System.IO;
using QuareTix.Tests.WebServices;
using Xunit;

namespace QuareTix.Tests.CPR_WebService
{
    /// <summary>
    /// The rate-and-finance stand-in (stubs/servers/cpr_server.py) and an application domain whose
    /// configuration file points CprProxy at it through the appSetting CprServiceUrl.
    /// </summary>
    public sealed class CprServer : IDisposable
    {
        public LoopbackServer Server { get; } = new LoopbackServer("cpr_server.py");
        public AppDomain Program { get; }

        public CprServer()
        {
            // Server is already running here, because property initialisers run before the
            // constructor body, so Server.Url is known.
            var configFile = Path.GetTempFileName();
            File.WriteAllText(configFile, $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings>
    <add key=""CprServiceUrl"" value=""{Server.Url}/nlpenterprise/webservice/webservice.aspx"" />
  </appSettings>
</configuration>");
            Program = AppDomain.CreateDomain("006 client", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
            });
        }

        public void Dispose()
        {
            // The file's path is read back from the domain's setup, so no extra field is needed.
            // The file is deleted before the domain is unloaded.
            File.Delete(Program.SetupInformation.ConfigurationFile);
            AppDomain.Unload(Program);
            Server.Dispose();
        }
    }

    [CollectionDefinition("006 rate service stand-in")]
    public class CprServerCollection : ICollectionFixture<CprServer>
    {
    }
}
