using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Splits incoming power across three outputs in proportion to their rated powers and passes
    /// the voltage through unchanged.
    /// </summary>
    public class Leistungsverteiler3 : Component
	{
		
		
        //Parameters for the Creationdialog
        public Parameter<double> Pnenn1;
        public Parameter<double> Pnenn2;
        public Parameter<double> Pnenn3;
		
		//Input
		public Port<double> InI, InU;
		//Output
		public Port<double> OutU, OutI1, OutI2, OutI3;
		//private:
		double currentIn, voltageIn, i1, i2, i3,
				PnennGes, Pin, P1, P2, P3;

		public Leistungsverteiler3(string name, SimulationInfo info)
			: base(name, info)
		{
			//Parameters
			 Pnenn1 = new Parameter<double>(this, "Pnenn1");
			 Pnenn2 = new Parameter<double>(this, "Pnenn2");
			 Pnenn3 = new Parameter<double>(this, "Pnenn3");
			
			// Create the input ports
			//Stromeingang
			InI = new Port<double>(this, "InI", info, CurrentContext.Instance, PortClassification.Provides);
			InU =new Port<double>(this, "InU", info, VoltageContext.Instance, PortClassification.Provides);

			//Ausgänge
			OutU = new Port<double>(this, "OutU", info, VoltageContext.Instance, PortClassification.Uses);
			OutI1 = new Port<double>(this, "OutI1", info, CurrentContext.Instance, PortClassification.Uses);
			OutI2 = new Port<double>(this, "OutI2", info, CurrentContext.Instance, PortClassification.Uses);
			OutI3 = new Port<double>(this, "OutI3", info, CurrentContext.Instance, PortClassification.Uses);
		}

		#region SimulateTimeStep()

		/// <summary>
		/// Two-phase step: voltage first, then current. The output currents need the voltage, so
		/// the order of the phases matters.
		/// </summary>
		protected override SimulationStatus SimulateTimeStep(
			ref double? requestedStepSize,
			ref double? requestedNextStepSize)
		{
			SimulationStatus result;

			switch (loop)
			{
				// We are waiting for the new value of the voltage at the input.
				case 0:
					if (InU.NewValueAvailable)
					{
						// Get the new value
						voltageIn = InU.NewValue;
						// Pass through to the next step
						OutU.NewValue = voltageIn;
						
						// Advance the loop state
						++loop;
						// Indicate that we need to be called again
						result = SimulationStatus.ContinueNextLoop;
					}
					else
					{
						// Indicate that we are waiting ...
						result = SimulationStatus.Waiting;
					}
					break;
					
				case 1:
					if(InI.NewValueAvailable)
					{
						currentIn = InI.NewValue;
						Ausgabe();
						OutI1.NewValue = i1;
						OutI2.NewValue = i2;
						OutI3.NewValue = i3;
						
						// Reset so the next time step starts again by waiting for voltage.
						loop = 0;
						result = SimulationStatus.Ready;	
					}
					else
					{
						// Indicate that we are waiting ...
						result = SimulationStatus.Waiting;
					}
					break;
				default:
					result = SimulationStatus.Waiting;
					break;
			}
			return result;
		}
		#endregion //SimulateTimeStep()
		#region Ausgabe()

		/// <summary>
		/// Shares power by rating, then converts it back to current at the same voltage. Example:
		/// 240 V, 10 A, ratings 1, 1, 2 gives 2400 W, split as 600, 600 and 1200 W, which is 2.5,
		/// 2.5 and 5 A. A zero voltage or a zero rating sum makes these divisions produce NaN or
		/// infinity.
		/// </summary>
		private void Ausgabe() 
		{
			Pin = voltageIn * currentIn;
			P1 = Pin * Pnenn1.Value / PnennGes;	
			P2 = Pin * Pnenn2.Value / PnennGes;
			P3 = Pin * Pnenn3.Value / PnennGes;
			
			i1 = P1 / voltageIn;
			i2 = P2 / voltageIn;
			i3 = P3 / voltageIn;
		}

		#endregion //Ausgabe()
		#region Initialise()
		protected override void Initialise()
		{
			// Let the base finish.
			base.Initialise();
			
			// The sum of ratings is fixed here once, so changes to the parameters after
			// initialisation do not affect the split.
			PnennGes=(Pnenn1.Value+Pnenn2.Value+Pnenn3.Value);
		}
		#endregion Initialise()
	}
}
