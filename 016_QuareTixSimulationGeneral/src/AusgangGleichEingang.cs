using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
	/// <summary>
	/// Der Baustein gibt den Wert am Eingang unverändert am Ausgang aus, sobald am Eingang ein neuer Wert vorliegt.
	/// </summary>
	public class AusgangGleichEingang : Component
	{
		/// <summary>
		/// Eingang
		/// </summary>
		public Port<double> wertIn;
		/// <summary>
		/// Ausgang
		/// </summary>
		public Port<double> wertOut;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">Name des Bausteins</param>
		/// <param name="info">SimulationInfo</param>
		public AusgangGleichEingang(string name, SimulationInfo info)
			: base(name, info)
		{
			wertIn = new Port<double>(this, "WertIn", info, UnspecificContext.Instance, PortClassification.Input);
			wertOut = new Port<double>(this, "WertOut", info, UnspecificContext.Instance, PortClassification.Output);
		}

		protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
		{
			if (!wertIn.NewValueAvailable)
				return SimulationStatus.Wait;
			// Output follows the input in the same step. It waits until the input has a value.
			wertOut.NewValue = wertIn.NewValue;
			return SimulationStatus.Converged;
		}
	}
}
