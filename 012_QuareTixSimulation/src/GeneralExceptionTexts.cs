/*
 * Holds fixed error messages that the simulation manager throws in place of a caught exception
 * whenever exception handling asks for wrapping.
 */
using System;

namespace QuareTix.Simulation
{
    internal class GeneralExceptionTexts
    {
        public const string SystemLoadError = "The system can not be loaded for simulation!";
        public const string SystemXMLOutErrorReplace = "The system can not be converted to an XML structure!";
        public const string SystemResultsOutErrorReplace = "The simulation Results could not be returned!";
        public const string SimulationErrorReplace = "An Exception occured during Simulation!";
    }
}
