using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
	/// <summary>
	/// Der Baustein Demand stellt die Wärmesenke dar.
	/// </summary>
	public class Demand : Component
	{
		/// <summary>
		/// Zeitreihe für Wärmebedarf.
		/// </summary>
		public ParameterArray<double> ZeitReihe;
        /// <summary>
        /// Bedarf
        /// </summary>
		public ParameterArray<double> demand; 
		/// <summary>
		/// Index des letzten Wertes.
		/// </summary>
		public StateVariable<int> aktuellerIndex;
        /// <summary>
        /// Ausgang, Wärmebedarf
        /// </summary>
		public AveragePort demandOut;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="name">Name des Bausteins</param>		
		/// <param name="info">Info</param>
		public Demand(string name, SimulationInfo info)
			: base(name,info)
		{
			ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", TimeContext.Instance);
            demand = new ParameterArray<double>(this, "Demand");
			aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
			demandOut = new AveragePort(this, "DemandOut", info, PortClassification.Output);
		}

		protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
		{
			double simulationTime = info.SimulationTime;
			double dEndsimulationTime = info.SimulationTime + info.StepSize;

			

            //Wenn im gesuchten Simulationsbereich gibt es noch keine Angaben
            if ((simulationTime < ZeitReihe[0]) && (dEndsimulationTime <= ZeitReihe[0]))  
            {
                // Before the first point, the first value is held.
                demandOut.NewValue = demand[0];

                return SimulationStatus.Converged;
            }
            
            //Index vor dem Zeitschritt merken
            int dBufferIndex = aktuellerIndex.Value;
            //wenn Index am Ende der Zeitreihe, aktuellerWert übergeben an demandOut
			if ((aktuellerIndex.Value + 1) == ZeitReihe.Value.Length)
			{
                demandOut.NewValue = demand[aktuellerIndex.Value];
				return SimulationStatus.Converged;
			}

            //index wird hochgezählt
            while (ZeitReihe[aktuellerIndex.Value + 1] < dEndsimulationTime)
			{
                aktuellerIndex.Value += 1;
                if ((aktuellerIndex.Value + 1) == ZeitReihe.Value.Length)
                {
                    break;
                }
			}

            //Wenn keine Wertänderung zum Index vorliegt, wird aktueller Wert an DemandOut gegeben
			if (dBufferIndex == aktuellerIndex.Value)      // der Index hat sich nicht verstellt -> es liegt ein neuer aber selber Wert an
			{
				demandOut.NewValue = demand[aktuellerIndex.Value];
				return SimulationStatus.Converged;
			}

            // Wenn Wertänderung sich ergibt, wird gewichteter Durchschnitt berechnet
            double dResultatpower = demand[dBufferIndex] * Math.Abs(ZeitReihe[dBufferIndex + 1] - simulationTime);
			for (int i = dBufferIndex + 1; i < aktuellerIndex.Value; i++)
                dResultatpower = dResultatpower + demand[i] * Math.Abs(ZeitReihe[i + 1] - ZeitReihe[i]);
            // The last interval is counted only up to the step end.
            dResultatpower = dResultatpower + demand[aktuellerIndex.Value] * Math.Abs(dEndsimulationTime - ZeitReihe[aktuellerIndex.Value]);
            dResultatpower = dResultatpower / info.StepSize;
            demandOut.NewValue = dResultatpower;
			return SimulationStatus.Converged;
		}
	}
}
