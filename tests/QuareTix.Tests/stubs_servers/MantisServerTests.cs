using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using QuareTix.Interfaces;
using QuareTix.Tests.WebServices;
using Xunit;

namespace QuareTix.Tests.StubsServers
{
    /// <summary>
    /// The Mantis stand-in (stubs/servers/mantis_server.py) and an application domain in which 005's
    /// MantisServerURL setting points at it. (Mono's settings provider does not read an application
    /// domain's own configuration file, so the domain gets the value the program's config file
    /// would hold through the settings object.)
    /// </summary>
    public sealed class MantisServer : IDisposable
    {
        public MantisServer()
        {
            Server = new LoopbackServer("mantis_server.py");
            Program = AppDomain.CreateDomain("crash report", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            Program.SetData("url", Server.Url + "/api/soap/mantisconnect.php");
            Program.DoCallBack(PointAtServer);
        }

        public LoopbackServer Server { get; }

        public AppDomain Program { get; }

        /// <summary>The folder the server stores in when none is given: mantis_store beside the script.</summary>
        public string Store { get; } = StoreFolder();

        private static string StoreFolder([CallerFilePath] string sourceFile = "")
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(sourceFile) })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var candidate = Path.Combine(dir.FullName, "stubs", "servers");
                    if (File.Exists(Path.Combine(candidate, "mantis_server.py"))) return Path.Combine(candidate, "mantis_store");
                }
            }
            throw new DirectoryNotFoundException("stubs/servers");
        }

        private static void PointAtServer()
        {
            var settings = (ApplicationSettingsBase)typeof(ALSAVEX_Mantis).Assembly
                .GetType("QuareTix.Contracts.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["MantisServerURL"] = AppDomain.CurrentDomain.GetData("url");
        }

        public void Dispose()
        {
            AppDomain.Unload(Program);
            Server.Dispose();
        }
    }

    /// <summary>
    /// The crash report as the program files it: ALSAVEX_Mantis (005) over MantisConnectPortTypeClient.
    /// Each test deletes its issue again through ALSAVEX_Mantis.DeleteIssue.
    /// </summary>
    public class MantisServerTests : IClassFixture<MantisServer>
    {
        private readonly MantisServer _mantis;

        public MantisServerTests(MantisServer mantis)
        {
            _mantis = mantis;
        }

        [Fact]
        public void ACrashReportIsStoredWithItsAttachment()
        {
            var attachment = Path.Combine(Path.GetTempPath(), "crashlog-" + Guid.NewGuid() + ".txt");
            File.WriteAllText(attachment, "log of the crash");
            _mantis.Program.SetData("attachment", attachment);
            try
            {
                _mantis.Program.DoCallBack(FileCrashReport);

                var id = (string)_mantis.Program.GetData("id");
                var issue = File.ReadAllText(Path.Combine(_mantis.Store, "issue_" + id + ".json"));
                Assert.Contains("\"summary\": \"fault injected by the test\"", issue);
                Assert.Contains("Context: while testing", issue);
                Assert.Contains("\"name\": \"crash\"", issue);
                var stored = Directory.GetFiles(Path.Combine(_mantis.Store, "issue_" + id)).Single();
                Assert.EndsWith("_" + Path.GetFileName(attachment), stored);
                Assert.Equal("log of the crash", File.ReadAllText(stored));
            }
            finally
            {
                _mantis.Program.DoCallBack(DeleteIssue);
                File.Delete(attachment);
            }
            Assert.False(File.Exists(Path.Combine(_mantis.Store, "issue_" + _mantis.Program.GetData("id") + ".json")));
        }

        [Fact]
        public void AnUnreadableAttachmentIsReplacedByANote()
        {
            _mantis.Program.SetData("attachment", "/nonexistent/crash.log");
            try
            {
                _mantis.Program.DoCallBack(FileCrashReport);

                var stored = Directory.GetFiles(Path.Combine(_mantis.Store, "issue_" + _mantis.Program.GetData("id"))).Single();
                Assert.EndsWith("_errorreport.txt", stored);
                Assert.Equal("Couldn't attach file: /nonexistent/crash.log Check permissions and file.", File.ReadAllText(stored));
            }
            finally
            {
                _mantis.Program.DoCallBack(DeleteIssue);
            }
        }

        private static void FileCrashReport()
        {
            Exception fault;
            try
            {
                throw new InvalidOperationException("fault injected by the test");
            }
            catch (Exception e)
            {
                fault = e;
            }
            var mantis = new ALSAVEX_Mantis(fault, "while testing");
            var id = mantis.ReportIssue();
            mantis.AddAttachment((string)AppDomain.CurrentDomain.GetData("attachment"), id);
            AppDomain.CurrentDomain.SetData("id", id);
        }

        private static void DeleteIssue()
        {
            var id = (string)AppDomain.CurrentDomain.GetData("id");
            if (id != null)
                new ALSAVEX_Mantis(new Exception(), null).DeleteIssue(id);
        }
    }
}
