using System;
using log4net;

namespace QuareTix.Common.Logger
{
    /// <summary>IAlsavexLogger on a log4net logger.</summary>
    internal class AlsavexLogger : IAlsavexLogger
    {
        private readonly ILog log;

        internal AlsavexLogger(ILog log)
        {
            this.log = log;
        }

        public void Debug(object message) { log.Debug(message); }
        public void Debug(object message, Exception exception) { log.Debug(message, exception); }
        public void Info(object message) { log.Info(message); }
        public void Info(object message, Exception exception) { log.Info(message, exception); }
        public void Warn(object message) { log.Warn(message); }
        public void Warn(object message, Exception exception) { log.Warn(message, exception); }
        public void Error(object message) { log.Error(message); }
        public void Error(object message, Exception exception) { log.Error(message, exception); }
        public void Fatal(object message) { log.Fatal(message); }
        public void Fatal(object message, Exception exception) { log.Fatal(message, exception); }
    }
}
