/*
 * Exception that logs its message as fatal when constructed, through this class's logger or a
 * caller-supplied one, so creating it logs even if it is never thrown.
 */
using System;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
   class SimulationException : Exception
   {
      private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<SimulationException>();

      internal SimulationException(string message)
         : base(message)
      {
         _logger.Fatal(message);
      }

      internal SimulationException(IAlsavexLogger otherLogger, string message)
         : base(message)
      {
         otherLogger.Fatal(message);
      }
   }
}
