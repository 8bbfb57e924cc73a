using System.Collections.Generic;

namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// Timing of a run in seconds, and options ("Pause", "Stop") as text.
    /// </summary>
    public interface ISimulationInfos
    {
        Dictionary<string, string> Options { get; }

        double logInterval { get; }

        double? minimalTimeStep { get; }

        double startTime { get; }

        double stopTime { get; }
    }
}
