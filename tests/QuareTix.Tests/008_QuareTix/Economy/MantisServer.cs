using System;
using System.IO;
using System.Runtime.CompilerServices;
using QuareTix.Tests.WebServices;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>The Mantis stand-in (stubs/servers/mantis_server.py) that the crash report goes to.</summary>
    public sealed class MantisServer : IDisposable
    {
        public LoopbackServer Server { get; } = new LoopbackServer("mantis_server.py");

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

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
