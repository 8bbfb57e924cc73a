/*
 * Runs the program's update check against a local loopback server. The constructor copies the host
 * config with its update address replaced by the server's URL and points ConfigInfo.HostPath at
 * the copy. Dispose restores the path, deletes the copy and stops the server. The test answers the
 * update dialogs through DialogAnswerer, checks that the database's last update date moves
 * forward, then checks that a second query reports nothing newer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB.PV3;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.Tests.WebServices;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// Help ▸ check for update: MainPresenter.TestForUpdate → PVDBViewLoader.UpdateProgramAndDB →
    /// UpdatePresenter → Alsavex_Updater against the update stand-in (stubs/servers/update_server.py),
    /// which offers database 3.5 of 2024-05-02 for the shipped one of 2013-06-01.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server and URL.
        /// </summary>
        private readonly LoopbackServer _server = new LoopbackServer("update_server.py");
        private readonly string _hostPath;
        /// <summary>
        /// Captured at field initialisation, before the constructor replaces HostPath.
        /// </summary>
        private readonly string _savedHostPath = ConfigInfo.HostPath;

        public UpdateTests(ProgramSession session)
        {
            // host.exe.config as shipped, pointing at this test's server.
            _hostPath = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid() + ".exe.config");
            // Plain text replacement: if the shipped config lacks this exact address, the copy
            // keeps the original address.
            File.WriteAllText(_hostPath, File.ReadAllText(ConfigInfo.HostPath).Replace("http://127.0.0.1:8096", _server.Url));
            ConfigInfo.HostPath = _hostPath;
        }

        public void Dispose()
        {
            ConfigInfo.HostPath = _savedHostPath;
            File.Delete(_hostPath);
            _server.Dispose();
        }

        [Fact]
        public void CheckForUpdateDownloadsAndImportsTheNewerDatabase()
        {
            Assert.Equal(new DateTime(2013, 6, 1, 12, 0, 0), EntitiesAdapter.Instance().GetLastUpdateDate());
            string offered = null;
            string message = null;
            using (new DialogAnswerer(form =>
            {
                if (form is FormUpdateDialog)
                {
                    offered = DialogAnswerer.Find<Label>(form, "updateInfo").Text;
                    DialogAnswerer.Find<Button>(form, "buttonAccept").PerformClick();
                    return true;
                }
                // The progress window is closed only once its close button is enabled, which marks
                // the end of the import.
                if (form is FormUpdateProgress && DialogAnswerer.Find<Button>(form, "closeButton").Enabled)
                {
                    form.Close();
                    return true;
                }
                return false;
            }))
            {
                new MainPresenter(null).TestForUpdate();
                // The progress window of the import stays until it is closed.
                for (int i = 0; i < 100 && Application.OpenForms.Count > 0; i++)
                {
                    // Pumps messages so the 200 ms timer can fire: at most 100 rounds of 50 ms
                    // (about 5 s), stopping as soon as no form is open.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }

            // The offer label reads "version (date)".
            Assert.Equal("3.5 (2024-05-02)", offered);
            Assert.Equal(new DateTime(2024, 5, 2, 8, 0, 0), EntitiesAdapter.Instance().GetLastUpdateDate());

            // Asked again, the server has nothing newer: the "up to date" message.
            var updater = new UpdatePresenter((s, e) => message = string.Join("\n", e.Messages), EntitiesAdapter.Instance(), null, null, false)
            {
                ProgramName = ProgramInfo.ProductName,
                DBVersion = ProgramInfo.DbVersion,
                TempDir = ConfigInfo.TempDir + Path.DirectorySeparatorChar
            };
            // A true result together with a non-null message shows that the message callback was
            // raised for the up-to-date case.
            Assert.True(updater.IsAlreadyUptodate());
            Assert.NotNull(message);
        }
    }
}
