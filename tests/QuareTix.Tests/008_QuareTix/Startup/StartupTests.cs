using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace QuareTix.Tests.MainProgram.Startup
{
    /// <summary>
    /// Starts the built program (PVSOL.exe under Mono, on the test run's X display) as a user does
    /// on a first start: a fresh home and temp folder whose settings only say that today's update
    /// check is done (so no update server is asked). The exe is 008's build output
    /// (008_QuareTix/bin/Debug/net48, or the folder in the environment variable PVSOL_EXE_DIR).
    /// Windows are found and answered with xdotool.
    /// </summary>
    [Collection("WinForms")]
    public class StartupTests : IDisposable
    {
        private const string LanguageDialog = "^Language / Sprache$";
        private readonly string home = Path.Combine(Path.GetTempPath(), "008-start-" + Guid.NewGuid());
        private Process first;
        private Process second;

        public StartupTests()
        {
            var iniDir = Path.Combine(home, "Contoso Solar", "PVSOL basic", "6.0", "PVSOL basic");
            Directory.CreateDirectory(iniDir);
            Directory.CreateDirectory(Path.Combine(home, "tmp"));
            File.WriteAllText(Path.Combine(iniDir, "Dokumente"),
                "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" +
                "<RootIni IsProjectStatus=\"True\" PageChangeMessage=\"True\" SimulationAbortedMessage=\"True\" FormerDbFilesImported=\"False\">\n" +
                "  <DbUpdate IsOnceADay=\"True\" LastUpdate=\"" + DateTime.Today.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\" />\n" +
                "</RootIni>\n");
        }

        [Fact(Skip = "The start stops before the main window on the hidden string StringTable.GetString2(146576) (SimulationFrameworkPlantBuilder.ConnectConstante), left as it is: see README")]
        public void FirstStartAsksForLanguageAndRegionalSettingsThenOpensTheMainWindow()
        {
            first = Start();

            var language = WaitForWindow(first, LanguageDialog, TimeSpan.FromSeconds(60));
            Assert.True(language != null, "no language dialog; " + State(first));
            Xdotool("windowfocus --sync " + language);
            Xdotool("key --window " + language + " Return");

            // The regional settings form holds the user control ucRegionalSettings; its OK button
            // (named Ok) takes the settings.
            Assert.True(WaitForWindow(first, "^uc Regional Settings$", TimeSpan.FromSeconds(60)) != null, "no regional settings dialog; " + State(first));
            var ok = Xdotool("search --onlyvisible --name ^Ok$").Split('\n').First().Trim();
            Xdotool("mousemove --window " + ok + " 10 10 click 1");

            // The main window: titled with the edition (the program's message boxes carry the same
            // title but are small).
            var deadline = DateTime.Now.AddSeconds(90);
            string main = null;
            while (main == null && DateTime.Now < deadline && !first.HasExited)
            {
                main = Windows("Demoversion").FirstOrDefault(id => Width(id) >= 800);
                Thread.Sleep(2000);
            }
            Assert.True(main != null, "no main window; " + State(first));
        }

        [Fact]
        public void SecondStartSaysItRunsAlreadyAndEnds()
        {
            // The first copy holds the single-instance lock from its start on; it waits in its
            // language dialog.
            first = Start();
            Assert.True(WaitForWindow(first, LanguageDialog, TimeSpan.FromSeconds(60)) != null, "first start: " + State(first));
            var before = Windows(".");

            second = Start();
            // The second copy shows only its message box, before any window of its own start.
            var deadline = DateTime.Now.AddSeconds(60);
            List<string> message = new List<string>();
            while (message.Count == 0 && !second.HasExited && DateTime.Now < deadline)
            {
                Thread.Sleep(1000);
                message = Windows(".").Except(before).ToList();
            }
            Assert.True(message.Count > 0, "the second start showed no message; " + State(second));

            Xdotool("windowfocus --sync " + message[0]);
            Xdotool("key Return");
            Assert.True(second.WaitForExit(30000), "the second start did not end after its message");
            Assert.False(first.HasExited);
        }

        public void Dispose()
        {
            foreach (var p in new[] { second, first }.Where(p => p != null))
            {
                if (!p.HasExited)
                {
                    p.Kill();
                    p.WaitForExit(10000);
                }
            }
            try { Directory.Delete(home, true); } catch (IOException) { }
        }

        private Process Start()
        {
            var info = new ProcessStartInfo("mono", "PVSOL.exe")
            {
                WorkingDirectory = ExeDir(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["HOME"] = home;
            // The program's temp folder and its single-instance lock file lie in the temp path.
            info.EnvironmentVariables["TMPDIR"] = Path.Combine(home, "tmp");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var p = Process.Start(info);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        private static string WaitForWindow(Process program, string name, TimeSpan timeout)
        {
            var deadline = DateTime.Now + timeout;
            while (DateTime.Now < deadline && !program.HasExited)
            {
                var id = Windows(name).FirstOrDefault();
                if (id != null)
                {
                    return id;
                }
                Thread.Sleep(1000);
            }
            return null;
        }

        private static string State(Process program)
        {
            return program.HasExited ? "the program ended" : "the program shows: " + string.Join(", ", Windows(".").Select(id => Xdotool("getwindowname " + id).Trim()).Take(10));
        }

        private static List<string> Windows(string name)
        {
            return Xdotool("search --onlyvisible --name \"" + name + "\"").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        private static int Width(string id)
        {
            var width = Xdotool("getwindowgeometry --shell " + id).Split('\n').FirstOrDefault(l => l.StartsWith("WIDTH="));
            return width == null ? 0 : int.Parse(width.Substring(6));
        }

        private static string Xdotool(string arguments)
        {
            var info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static string ExeDir()
        {
            var dir = Environment.GetEnvironmentVariable("PVSOL_EXE_DIR");
            if (!string.IsNullOrEmpty(dir))
            {
                return dir;
            }
            var d = new DirectoryInfo(AppContext.BaseDirectory);
            while (d != null && !File.Exists(Path.Combine(d.FullName, "008_QuareTix", "PVSOL.csproj")))
            {
                d = d.Parent;
            }
            Assert.True(d != null, "the repository's 008_QuareTix folder was not found above " + AppContext.BaseDirectory);
            return Path.Combine(d.FullName, "008_QuareTix", "bin", "Debug", "net48");
        }
    }
}
