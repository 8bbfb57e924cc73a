/*
 * Defines one shared volume-flow context in cubic metres per hour, reachable only through
 * Instance, whose private constructor sets the name, unit and an initial value of 0.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Kontext Volumen per Stunde m^3/h
    /// </summary>
    public class VolumePerHour : ContextType
    {
        private static readonly VolumePerHour _instance = new VolumePerHour();

        private VolumePerHour()
            : base()
        {
            name = "VolumePerHour";
            unit = "m^3/h";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static VolumePerHour Instance
        {
            get { return _instance; }
        }

    }
}
