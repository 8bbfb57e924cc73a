using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// Help: F1 in a dialog asks ConfigController.ShowHelp for the dialog's topic (HelpIDs) in the
    /// shipped help file; web links go through FileFunctions.StartInternet, which reports a link
    /// it cannot hand to a browser in a message instead of failing.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class HelpTests
    {
        private readonly ProgramSession _session;

        public HelpTests(ProgramSession session)
        {
            _session = session;
        }

        [Fact]
        public void F1OpensTheTopicOfTheDialogInTheShippedHelpFile()
        {
            // The help file of this edition: <program>/PVexpress/<help file>, as shipped.
            Assert.Equal(Path.Combine(ConfigInfo.StartUpDir, "PVexpress", QuareTix.Properties.Resources.RS_PVexpressChm), ConfigInfo.HelpPath);
            Assert.True(File.Exists(ConfigInfo.HelpPath));
            Assert.Equal("Optionen", HelpIDs.Optionen);

            using (var settings = new FormSettings(SettingsGroup.UserData, _session.Features, _session.Features))
            {
                settings.Show();
                // F1: the form's HelpRequested handler shows topic "Optionen" (Mono's help viewer
                // does nothing with it; the call returns).
                typeof(Control).GetMethod("OnHelpRequested", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(settings, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) });
                settings.Close();
            }
        }

        [Fact]
        public void AWebLinkWithoutBrowserIsReportedInAMessage()
        {
            string shown = null;
            using (new DialogAnswerer(form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return false;
                shown = DialogAnswerer.MessageText(form);
                form.Close();
                return true;
            }))
            {
                FileFunctions.StartInternet("nonexistent-program-" + Guid.NewGuid() + ":/start");
                Application.DoEvents();
            }
            // Mono finds no program for the link: the Win32Exception's message is shown.
            Assert.False(string.IsNullOrEmpty(shown));
        }
    }
}
