/*
 * Opens the about box with the session's features while the licence model reports no registration.
 * It checks that the title is the program's name-version-release string carrying the demo marker,
 * and that the registration box lists KsViewLoader's registration lines.
 */
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// Help ▸ about: FormAbout over KsViewLoader and the licence stand-in (stubs/ks), which never
    /// reports a registration: the box names the demo edition.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class AboutTests
    {
        private readonly ProgramSession _session;

        public AboutTests(ProgramSession session)
        {
            _session = session;
        }

        [Fact]
        public void TheAboutBoxShowsTheDemoEdition()
        {
            using (var about = new FormAbout(0, _session.Features))
            {
                about.Show();
                // Processes the messages queued by Show before the controls are read.
                Application.DoEvents();

                Assert.False(new KsModel(ProgramInfo.DomainPv).IsRegistered);
                string title = DialogAnswerer.Find<Label>(about, "lb_AppTitle").Text;
                Assert.Equal(ProgramInfo.ProgrammNameVersionRelease, title);
                Assert.Contains(QuareTix.Properties.Resources.RS_Demoversion, title);
                var regInfo = DialogAnswerer.Find<RichTextBox>(about, "tbRegInfo").Text;
                // Each registration line is expected with a "\n" before it; for example, lines "A"
                // and "B" give "\nA\nB". Carriage returns are stripped from the box's text so both
                // line-ending forms compare equal.
                Assert.Equal(string.Join("", new KsViewLoader(ProgramInfo.DomainPv).GetRegInfo().ConvertAll(s => "\n" + s)), regInfo.Replace("\r", ""));
                about.Close();
            }
        }
    }
}
