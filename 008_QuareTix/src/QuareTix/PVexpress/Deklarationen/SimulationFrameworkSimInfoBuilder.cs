using QuareTix.Contracts;
using QuareTix.Infrastructure;
using QuareTix.Simulation;
using QuareTix.Simulation.UI;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Collects the four timing values and turns them into a SimulationInfos.
    /// </summary>
    public class SimulationFrameworkSimInfoBuilder
    {
        /// <summary>
        /// Public fields with no validation. The caller sets them before building, and any values
        /// left unset stay 0.
        /// </summary>
        public double LogInterval;
        public double MinimalTimeStep;
        public double StartTime;
        public double StopTime;

        private SimulationInfos simInfos;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulationFrameworkSimInfoBuilder"/> class.
        /// </summary>
        public SimulationFrameworkSimInfoBuilder()
        {
            simInfos = null;
        }

        /// <summary>
        /// Gets the sim infos.
        /// </summary>
        /// <value>The sim infos.</value>
        public SimulationInfos SimInfos
        {
            get
            {
                return simInfos;
            }
        }

        /// <summary>
        /// Builds the simulation infos.
        /// </summary>
        /// <returns></returns>
        public SimulationInfos BuildSimulationInfos()
        {
            // A new object is made on every call. The arguments follow the constructor order: log
            // interval, minimal time step, start time, stop time.
            SimulationInfos simInfos = new SimulationInfos( LogInterval,
                                                            MinimalTimeStep,
                                                            StartTime,
                                                            StopTime );
            return simInfos;
        }
    }
}
