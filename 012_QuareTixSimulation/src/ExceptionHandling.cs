/*
 * Decides from one process-wide policy whether a condition of a given type should be thrown. The
 * two warning types are thrown only under the Debug policy, and every other type is thrown. Wrap
 * returns false for every type.
 */
namespace QuareTix.Simulation
{
    using System;

    public static class ExceptionHandling
    {
        public static ExceptionPolicy CurrentPolicy
        {
            get
            {
                return currentPolicy;
            }

            set
            {
                currentPolicy = value;
            }
        }

        internal static bool Throw(Type ExceptionType)
        {
            if (ExceptionType.Equals(typeof(SimulationFrameworkWarning)) || ExceptionType.Equals(typeof(SimulationWarning)))
            {
                if (currentPolicy != ExceptionPolicy.Debug)
                {
                    return false;
                }
            }

            return true;
        }

        internal static bool Wrap(Type ExceptionType)
        {
            return false;
        }

        /// <summary>
        /// Starts at Release, so Throw returns false for the warning types until some caller sets
        /// CurrentPolicy to Debug. The field is static, so that change applies to all callers.
        /// </summary>
        private static ExceptionPolicy currentPolicy = ExceptionPolicy.Release;
    }
}
