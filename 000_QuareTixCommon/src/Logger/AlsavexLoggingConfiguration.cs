using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace QuareTix.Common.Logger
{
    /// <summary>
    /// Sets up log4net for the program and hands out loggers. Configure(true) writes the log to a
    /// file (LogFile); Configure(false) and Configure() write to the console.
    /// </summary>
    public static class AlsavexLoggingConfiguration
    {
        private const string Pattern = "%date [%thread] %-5level %logger - %message%newline%exception";

        /// <summary>The file the log goes to after Configure(true).</summary>
        public static string LogFile { get; set; } =
            Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareTix"), "QuareTix.log");

        public static void Configure()
        {
            Configure(false);
        }

        public static void Configure(bool logToFile)
        {
            var repository = (Hierarchy)LogManager.GetRepository(typeof(AlsavexLoggingConfiguration).Assembly);
            repository.ResetConfiguration();
            var layout = new PatternLayout(Pattern);
            layout.ActivateOptions();
            AppenderSkeleton appender;
            if (logToFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(LogFile)));
                appender = new RollingFileAppender
                {
                    File = LogFile,
                    AppendToFile = true,
                    MaxSizeRollBackups = 5,
                    MaximumFileSize = "10MB",
                    RollingStyle = RollingFileAppender.RollingMode.Size,
                    StaticLogFileName = true,
                    LockingModel = new FileAppender.MinimalLock(),
                    Layout = layout
                };
            }
            else
            {
                appender = new ConsoleAppender { Layout = layout };
            }
            appender.ActivateOptions();
            BasicConfigurator.Configure(repository, appender);
        }

        public static IAlsavexLogger GetLogger<T>()
        {
            return new AlsavexLogger(LogManager.GetLogger(typeof(T)));
        }
    }
}
