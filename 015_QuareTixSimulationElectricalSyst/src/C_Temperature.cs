/*
 * Defines one shared temperature context in degrees Celsius, reachable only through Instance,
 * whose private constructor sets the name, unit and an initial value of 10.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Kontext Temperatur
    /// </summary>
    public class C_Temperature : ContextType
    {
        private static readonly C_Temperature _instance = new C_Temperature();

        private C_Temperature()
            : base()
        {
            name = "Temperature";
            unit = "°C";
            minValue = "";
            maxValue = "";
            initialValue = "10";
        }

        public static C_Temperature Instance
        {
            get { return _instance; }
        }

    }
}
