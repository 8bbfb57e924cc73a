using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuareTix.Interfaces;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// A crash: the program's handler of a UI thread's exception (Program.OnThreadException, which
    /// Main registers) shows FormError; "send" files the report with the project through
    /// ALSAVEX_Mantis to the tracker stand-in (stubs/servers/mantis_server.py).
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class CrashReportTests : IDisposable
    {
        private readonly MantisServer _mantis = new MantisServer();
        private readonly ApplicationSettingsBase _settings = (ApplicationSettingsBase)typeof(ALSAVEX_Mantis).Assembly
            .GetType("QuareTix.Contracts.Properties.Settings").GetProperty("Default").GetValue(null);
        private readonly object _savedUrl;

        public CrashReportTests(ProgramSession session)
        {
            _savedUrl = _settings["MantisServerURL"];
            _settings["MantisServerURL"] = _mantis.Server.Url + "/api/soap/mantisconnect.php";
        }

        public void Dispose()
        {
            _settings["MantisServerURL"] = _savedUrl;
            _mantis.Dispose();
        }

        [Fact]
        public void ACrashIsFiledWithTheProjectAttached()
        {
            // A fault of its own, told apart from other tests' issues in the same store.
            string fault = "fault injected by the test " + Guid.NewGuid();
            // The open project, saved under a file name: that file goes with the report.
            string project = Path.Combine(Path.GetTempPath(), "crash-" + Guid.NewGuid() + "-Kunde.wbproj");
            File.Copy(ConfigInfo.ProjectDefaultValuesPath, project);
            ModelClass.Instance.FileName = project;
            string shownText = null;
            // FormError would install WinForms' synchronization context on this thread; Mono's HTTP
            // client may post the reply's continuation to it while the thread waits for that reply.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (new DialogAnswerer(form =>
            {
                if (!(form is FormError)) return false;
                shownText = DialogAnswerer.Find<TextBox>(form, "textBoxException").Text;
                DialogAnswerer.Find<CheckBox>(form, "checkBox1").Checked = true;
                DialogAnswerer.Find<Button>(form, "buttonSend").PerformClick();
                return true;
            }))
            {
                var onThreadException = typeof(FormError).Assembly.GetType("App.Startup.Program")
                    .GetMethod("OnThreadException", BindingFlags.Static | BindingFlags.NonPublic);
                try
                {
                    onThreadException.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException(fault)) });
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            }

            Assert.True(MainPresenter.IsCrashed);
            Assert.Contains(fault, shownText);
            var issueFile = Directory.GetFiles(_mantis.Store, "issue_*.json").Single(f => File.ReadAllText(f).Contains(fault));
            string id = Path.GetFileNameWithoutExtension(issueFile).Substring("issue_".Length);
            try
            {
                string issue = File.ReadAllText(issueFile);
                Assert.Contains(ProgramInfo.ProgramNameLong + " crashed. Summary: ", issue);
                Assert.Contains("Summary: " + fault, issue);
                var stored = Directory.GetFiles(Path.Combine(_mantis.Store, "issue_" + id)).Single();
                Assert.EndsWith("_" + Path.GetFileName(project), stored);
                Assert.Equal(File.ReadAllBytes(project), File.ReadAllBytes(stored));
            }
            finally
            {
                new ALSAVEX_Mantis(new Exception(), null).DeleteIssue(id);
                MainPresenter.IsCrashed = false;
                ModelClass.Instance.FileName = null;
                File.Delete(project);
            }
        }
    }
}
