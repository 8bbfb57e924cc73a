/*
 * Points logging at a fresh temporary file, logs an error with an exception, and checks that the
 * level, the logger's type name with the message, and the exception text all reach the file. The
 * static LogFile setting and the configuration are put back afterwards, so later tests are
 * unaffected.
 */
using System;
using System.IO;
using QuareTix.Common.Logger;
using Xunit;

namespace QuareTix.Tests.Common
{
    public class LoggingTests
    {
        [Fact]
        public void ConfiguredLoggingWritesToItsLogFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "qt-log-" + Guid.NewGuid(), "QuareTix.log");
            string before = AlsavexLoggingConfiguration.LogFile;
            try
            {
                AlsavexLoggingConfiguration.LogFile = file;
                AlsavexLoggingConfiguration.Configure(true);
                AlsavexLoggingConfiguration.GetLogger<LoggingTests>().Error("simulation failed", new InvalidOperationException("no weather file"));

                string log = File.ReadAllText(file);
                Assert.Contains("ERROR", log);
                Assert.Contains(typeof(LoggingTests).FullName + " - simulation failed", log);
                Assert.Contains("no weather file", log);
            }
            finally
            {
                AlsavexLoggingConfiguration.Configure(false);
                AlsavexLoggingConfiguration.LogFile = before;
                // The whole random directory is removed, since the log file was created inside it.
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }
    }
}
