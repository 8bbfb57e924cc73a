/*
 * Defines an exception that logs its message at error level when created, either through its own
 * logger or through a logger the caller passes in.
 */
using System;

using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
    internal class SimulationWarning : Exception
    {
        private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<SimulationWarning>();

        internal SimulationWarning( string message ) 
            : base( message )
        {
            _logger.Error( message );
        }

        internal SimulationWarning( IAlsavexLogger otherLogger, string message ) 
            : base( message )
        {
            otherLogger.Error( message );
        }
    }
}
