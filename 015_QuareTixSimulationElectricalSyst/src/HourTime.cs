/*
 * Singleton context type for time in hours, with empty minimum and maximum and an initial value of
 * zero.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
	public class HourTime : ContextType
	{
		private static readonly HourTime theHourTime = new HourTime();
		public static HourTime Instance
		{
			get
			{
				return theHourTime;
			}
		}

		private HourTime()
		{
			name = "HourTime";

			unit = "h";
			minValue = "";	
            maxValue = "";
            initialValue = "0.0";
		}
	}
}
