using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using QuareTix.Deklarationen;
using QuareTix.MeteoSynModul;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;

namespace QuareTix.Tests.MainProgram.Climate
{
    /// <summary>
    /// The climate button of the system page (ucSystem): MeteoSynPresenter starts MeteoSyn.exe as a
    /// child process through MeteoSynWrapper, the user picks a station in MeteoSyn's window (driven
    /// with xdotool on the test's X display), and the wrapper reads the choice back from
    /// MeteoSyn2.ini into the project.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class ClimateTests
    {
        public ClimateTests(ProgramSession session)
        {
        }

        [Fact]
        public async Task TheClimateButtonTakesTheStationPickedInMeteoSyn()
        {
            var ini = ConfigurationHelper.GetAlsavexConfigPath();
            var iniBefore = File.Exists(ini) ? File.ReadAllText(ini) : null;
            var work = Path.Combine(Path.GetTempPath(), "008-climate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "wbv"));
            try
            {
                // MeteoSyn as installed beside the program, on a fresh ini: its own copy of its
                // database, its weather folder, and its path as it enters it at each start.
                File.Delete(ini);
                var baseDir = AppDomain.CurrentDomain.BaseDirectory;
                File.Copy(Path.Combine(baseDir, "db", "meteosyn.sdf"), Path.Combine(work, "meteosyn.sdf"));
                ConfigurationHelper.SetDbPath(Path.Combine(work, "meteosyn.sdf"));
                new ConfigObj().SetWbvPath(Path.Combine(work, "wbv"));
                new ConfigurationHelper().SetAppPath(Path.Combine(baseDir, "MeteoSyn.exe"));

                QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
                var project = ModelClass.Instance.ProjectData;

                // The user: the list tab, Hamburg (Germany's fifth station), OK.
                var user = Task.Run(() => PickInMeteoSyn());
                var messages = new List<string>();
                bool found;
                string meteoFile;
                using (new DialogAnswerer(form =>
                {
                    var text = DialogAnswerer.MessageText(form);
                    if (text == null) return false;
                    messages.Add(text);
                    form.Close();
                    return true;
                }))
                {
                    found = new MeteoSynPresenter().ShowMeteoSyn(project.GetMeteoFile, out meteoFile);
                }
                await user;

                Assert.Empty(messages);
                Assert.True(found);
                Assert.Equal(Path.Combine(work, "wbv", "_userfiles", "DEU", "22335_Hamburg.wbv"), meteoFile);

                // What the page does with it behind the demo edition's climate check (KsViewLoader).
                project.SetMeteoFile(meteoFile);
                Assert.Equal("Hamburg", project.MeteoName);
                Assert.Equal(File.ReadAllText(meteoFile), File.ReadAllText(project.GetMeteoFile));
            }
            finally
            {
                if (iniBefore == null)
                    File.Delete(ini);
                else
                    File.WriteAllText(ini, iniBefore);
                try { Directory.Delete(work, true); } catch (IOException) { }
            }
        }

        /// <summary>Clicks through MeteoSyn's window; on failure ends MeteoSyn so the wrapper returns.</summary>
        private static void PickInMeteoSyn()
        {
            var window = WaitForWindow("^MeteoSyn$");
            try
            {
                // Its start is done when the last choice (on a fresh ini: Berlin) is shown.
                WaitForWindow("^Berlin$");
                Xdotool("mousemove --window " + window + " 67 16 click 1");
                Thread.Sleep(1000);
                Xdotool("mousemove --window " + window + " 40 219 click 1");
                WaitForWindow("^Hamburg$");
                Xdotool("mousemove --window " + window + " 587 572 click 1");
            }
            catch
            {
                Process.GetProcessById(int.Parse(Xdotool("getwindowpid " + window))).Kill();
                throw;
            }
        }

        private static string WaitForWindow(string name)
        {
            for (int i = 0; i < 120; i++)
            {
                var found = Xdotool("search --name " + name);
                if (found.Length > 0) return found.Split('\n')[0];
                Thread.Sleep(1000);
            }
            throw new TimeoutException("no window " + name);
        }

        private static string Xdotool(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }
    }
}
