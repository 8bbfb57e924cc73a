using System;

namespace QuareTix.Common.Logger
{
    /// <summary>The program's logger (hands on to log4net); get one from AlsavexLoggingConfiguration.GetLogger&lt;T&gt;().</summary>
    public interface IAlsavexLogger
    {
        void Debug(object message);
        void Debug(object message, Exception exception);
        void Info(object message);
        void Info(object message, Exception exception);
        void Warn(object message);
        void Warn(object message, Exception exception);
        void Error(object message);
        void Error(object message, Exception exception);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
    }
}
