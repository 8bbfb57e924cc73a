/*
 * Callback signature delivering logged simulation values, a time array and the kind of result.
 */
using System.Collections.Generic;

namespace QuareTix.Deklarationen.Simulation
{
    public delegate void ResultsDelegate(List<SimulationManagerLogging> values, double[] time,
        QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType result);
}
