using System;

namespace QuareTix.PVSOL {
	/// <summary>
	/// A collection of important times needed as constants in the simulation
	/// </summary>
	public static class SimTimes {
		/// <summary>
		/// One hour in seconds
		/// </summary>
		public static Int32 EineStunde;
		/// <summary>
		/// Half of an hour in seconds
		/// </summary>
		public static Int32 EinHalbeStunde;
		/// <summary>
		/// One Minute in seconds
		/// </summary>
		public static Int32 EineMinute;
		/// <summary>
		/// One year in seconds
		/// </summary>
		public static Int32 EinJahr;
		/// <summary>
		/// The starting time of the simulation
		/// </summary>
		public static Int32 Beginn0;
		/// <summary>
		/// One second
		/// </summary>
		public static Int32 EineSekunde;
		/// <summary>
		/// Initializes the time constants
		/// </summary>
		static SimTimes() {
			// Fields are public, static and not readonly, so any caller can overwrite these values
			// after this constructor runs; all simulation code then sees the changed value.
			EineStunde=3600;
			EinHalbeStunde=1800;
			EineMinute=60;
			// 365 days × 86400 s = 31536000, so leap days are not counted.
			EinJahr=31536000;
			Beginn0=0;
			EineSekunde=1;
		}
	}
}
