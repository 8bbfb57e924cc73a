/*
 * Two exception types that log their message as soon as they are created: the warning at Error
 * level and the exception at Fatal level. Each uses its own static logger unless the caller passes
 * another one.
 */
using System;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
    internal class SimulationFrameworkWarning : Exception
    {
        private static readonly IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<SimulationFrameworkWarning>();
        internal SimulationFrameworkWarning(string message):base(message)
        {
            // Because logging happens here, merely creating the object writes the entry, even if
            // it is never thrown.
            logger.Error(message);
        }
        internal SimulationFrameworkWarning(IAlsavexLogger otherLogger, string message) : base(message)
        {
            otherLogger.Error(message);
        }
    }

    internal class SimulationFrameworkException : Exception
    {
        private static readonly IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<SimulationFrameworkException>();
        internal SimulationFrameworkException(string message)
            : base(message)
        {
            logger.Fatal(message);
        }
        internal SimulationFrameworkException(IAlsavexLogger otherLogger, string message)
            : base(message)
        {
            otherLogger.Fatal(message);
        }
    }
}
