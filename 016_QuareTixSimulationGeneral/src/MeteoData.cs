using System;
using QuareTix.Simulation;
namespace QuareTix.SimulationGeneral
{
	/// <summary>
	/// MeteoData stellt Temperatur und Einstrahlung aus Zeitreihen bereit. Überdeckt ein Zeitschritt mehrere Stützstellen,
	/// werden die zeitlich gewichteten Mittelwerte ausgegeben.
	/// </summary>
	public class MeteoData : Component
	{
		/// <summary>
		/// Zeitpunkte der Stützstellen.
		/// </summary>
		public ParameterArray<double> ZeitReihe;
		/// <summary>
		/// Zeitreihe der Temperatur.
		/// </summary>
		public ParameterArray<double> temperatur;

		/// <summary>
		/// Zeitreihe der Einstrahlung.
		/// </summary>
		public ParameterArray<double> einstrahlung;
		/// <summary>
		/// Aktueller Index
		/// </summary>
		public StateVariable<int> aktuellerIndex;
		/// <summary>
		/// Ausgang, Temperatur.
		/// </summary>
		public AveragePort temperaturOut;
		/// <summary>
		/// Ausgang, Einstrahlung.
		/// </summary>
		public AveragePort einstrahlungOut;

		/// <summary>
		/// Spacing of the series taken from its first two points, or the step size when it has
		/// fewer than two; every point is assumed to hold its value for this long.
		/// </summary>
		private double dZeitReihenabstand;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="name">Name des Bausteins</param>
		/// <param name="info">SimulationInfo</param>
		public MeteoData(string name, SimulationInfo info)
			: base(name, info)
		{


			ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", TimeContext.Instance);
			temperatur = new ParameterArray<double>(this, "TemperaturTestreihe", TemperatureContext.Instance);
			einstrahlung = new ParameterArray<double>(this, "StrahlungsleistungTestreihe", RadiationContext.Instance);
			aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
			temperaturOut = new AveragePort(this, "TemperaturOut", info, TemperatureContext.Instance);
			einstrahlungOut = new AveragePort(this, "EinstrahlungOut", info, RadiationContext.Instance);
		}

		protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
		{
			double simulationTime = info.SimulationTime;
			double dEndsimulationTime = info.SimulationTime + info.StepSize;

			
			// A step ending at or before the first point gets the first values, held constant
			// backwards.
			if ((simulationTime < ZeitReihe[0]) && (dEndsimulationTime <= ZeitReihe[0]))  // gesuchter Simulationsbereich liegt vor Beginn der Zeitreihe
			{
				einstrahlungOut.NewValue = einstrahlung[0];
				temperaturOut.NewValue = temperatur[0];

				return SimulationStatus.Converged;
			}

			int dBufferIndex = aktuellerIndex.Value;
			// Advances to the last point whose interval, start plus spacing, reaches past the step
			// end, and never past the last index. Series times must ascend, and uneven spacing is
			// not taken into account.
			while ((ZeitReihe[aktuellerIndex.Value] + dZeitReihenabstand) < dEndsimulationTime && (aktuellerIndex.Value + 1) < ZeitReihe.Value.Length)
				aktuellerIndex.Value += 1;

			// The step lies inside one interval, so no averaging is needed.
			if (dBufferIndex == aktuellerIndex.Value)      // der Index hat sich nicht verstellt -> es liegt ein neuer aber selber Wert an
			{
				einstrahlungOut.NewValue = einstrahlung[aktuellerIndex.Value];
				temperaturOut.NewValue = temperatur[aktuellerIndex.Value];

				return SimulationStatus.Converged;
			}

			// für alle anderen Fälle werden nun die gewichteten Durchschnittswerte bestimmt
			double dResultatEinstrahlung = einstrahlung[dBufferIndex] * Math.Abs(ZeitReihe[dBufferIndex + 1] - simulationTime);
			// Intervals lying wholly inside the step count with their full length.
			for (int i = dBufferIndex + 1; i < aktuellerIndex.Value; i++)
				dResultatEinstrahlung = dResultatEinstrahlung + einstrahlung[i] * Math.Abs(ZeitReihe[i + 1] - ZeitReihe[i]);
			// The last, partial interval runs from its point up to the step end.
			dResultatEinstrahlung = dResultatEinstrahlung + einstrahlung[aktuellerIndex.Value] * Math.Abs(dEndsimulationTime - ZeitReihe[aktuellerIndex.Value]);
			// The sum of the partial lengths equals StepSize, so dividing by it gives the mean.
			dResultatEinstrahlung = dResultatEinstrahlung / info.StepSize;

			double dResultatTemperatur = temperatur[dBufferIndex] * Math.Abs(ZeitReihe[dBufferIndex + 1] - simulationTime);
			for (int i = dBufferIndex + 1; i < aktuellerIndex.Value; i++)
				dResultatTemperatur = dResultatTemperatur + temperatur[i] * Math.Abs(ZeitReihe[i + 1] - ZeitReihe[i]);
			dResultatTemperatur = dResultatTemperatur + temperatur[aktuellerIndex.Value] * Math.Abs(dEndsimulationTime - ZeitReihe[aktuellerIndex.Value]);
			dResultatTemperatur = dResultatTemperatur / info.StepSize;

			einstrahlungOut.NewValue = dResultatEinstrahlung;
			temperaturOut.NewValue = dResultatTemperatur;
			return SimulationStatus.Converged;
		}

		/// <summary>
		/// Runs before the first step, so the spacing is set before SimulateTimeStep reads it.
		/// </summary>
		protected override void Initialise()
		{
			base.Initialise();

			int dZeitReihenLänge = ZeitReihe.Value.Length;
			// All three series must have the same length, because one index is used for all of
			// them.
			if (dZeitReihenLänge != temperatur.Value.Length || dZeitReihenLänge != einstrahlung.Value.Length)
				throw new Exception("Die Anzahl der Werte in der Zeitreihe »ZeitReihe«, der Zeitreihe »Temperatur« und der Zeitreihe »Einstrahlung« (bzw. TemperaturTestreihe und StrahlungsleistungTestreihe) ist im Baustein " + Name + " nicht identisch und, daher nicht zueinander gehörig. Wählen Sie eine kleinere Anzahl an Zeitschritten, um mit der umfangreicheren Zeitreihe dennoch simulieren zu können.");
			if (ZeitReihe.Value.Length >= 2)
				dZeitReihenabstand = ZeitReihe[1] - ZeitReihe[0];
			else
				dZeitReihenabstand = info.StepSize;
		}

	}
}
