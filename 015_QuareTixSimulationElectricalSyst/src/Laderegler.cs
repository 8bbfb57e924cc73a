/*
 * Caps a charging current. It reads a voltage and a capacitance, forwards the voltage to each
 * Leitung sub-component, sums the currents they report and outputs that sum, limited to
 * Ladekoeffizient times the capacitance. SimulateTimeStep is a two-stage state machine on the
 * inherited loop counter. Initialise must run first so the Leitung list is filled.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class Laderegler : Component
    {
       
        //Parameters
        public Parameter<double> Ladekoeffizient;
       

        //Input
        public Port<double> InU;
        public Port<double> InC;  

        //Output
        public Port<double> OutI;

        //private stuff
        private List<Leitung> Leitungen = new List<Leitung>();
        /// <summary>
        /// Values carried between calls: voltage and capacitance from stage 0, the summed current
        /// from stage 1, and the capped result written by Ausgabe.
        /// </summary>
        double currentUses, voltageIn, capacitanceIn, loadingCurrentAllowed;
     
     
        public Laderegler( string name, SimulationInfo info)
            : base( name, info)
        {

            // Create input / output ports
            InU = new Port<double>(this, "InU", info, VoltageContext.Instance, PortClassification.Provides);
            InC = new Port<double>(this, "InC", info, Capacitance.Instance, PortClassification.Provides);
            OutI = new Port<double>(this, "OutI", info, CurrentContext.Instance, PortClassification.Uses);

            
            // parameters
            Ladekoeffizient = new Parameter<double>(this, "Ladekoeffizient");
           
        } 

        #region Ausgabe

        /// <summary>
        /// Caps the summed current at Ladekoeffizient times capacitance. With coefficient 0.2 and
        /// capacitance 100 the cap is 20, so a sum of 25 yields 20 and a sum of 15 passes through
        /// unchanged.
        /// </summary>
        private void Ausgabe()
        {
            if (currentUses > Ladekoeffizient.Value * capacitanceIn)
            {
                loadingCurrentAllowed = (Ladekoeffizient.Value * capacitanceIn);
             
            }
            else { 
                loadingCurrentAllowed = currentUses;
          
            }
        }

        #endregion //Ausgabe

        #region SimulateTimeStep
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            
            SimulationStatus result;
            switch (loop)
            {
                // We are waiting for new values.
                case 0:
                      // Both inputs must be new in the same call. If only one is ready, neither is
                      // consumed and this stage is retried.
                      if (InU.NewValueAvailable && InC.NewValueAvailable)
                        {
                            // Get the newest values.
                            voltageIn = InU.NewValue;
                            capacitanceIn = InC.NewValue; 

                            // pass through for voltages
                            for (int i = 0; i < Leitungen.Count; i++)
                            {
                                // Voltages go out in this stage and currents are collected only in
                                // the next, so each Leitung gets the voltage before its current is
                                // read.
                                Leitungen.ElementAt(i).OutU.NewValue = voltageIn;
                            }

                            // Advance the loop state.
                            ++loop;

                            // Indicate that we need to be called again.
                            result = SimulationStatus.ContinueNextLoop;
                        }
                        else
                        {
                            // Indicate that we are waiting...
                            result = SimulationStatus.Waiting;
                        }
                        break;

                case 1:
                        // Request output. (direct implementation of accumulation)

                        bool inCurrentAvailable = true;
                        // The sum restarts at zero on every attempt, so a partial sum from an
                        // earlier waiting call is discarded.
                        currentUses = 0;

                        for (int i = 0; i < Leitungen.Count; i++)
                        {

                            if (Leitungen.ElementAt(i).InI.NewValueAvailable)
                            {
                                currentUses += Leitungen.ElementAt(i).InI.NewValue;
                            }
                            else
                            {
                                inCurrentAvailable = false;
                                // One missing current stops the scan and the whole stage waits.
                                // With no Leitung at all the sum stays 0.
                                break;
                            }
                        }
                        if (inCurrentAvailable)
                        {
                            Ausgabe();
                            OutI.NewValue = loadingCurrentAllowed;
                            // Reset back to the start and indicate that our current state is valid.
                            loop = 0;
                            // Returning to stage 0 makes the next time step wait again for fresh
                            // voltage and capacitance.
                            result = SimulationStatus.Ready;
                            break;
                        }
                        else
                        {
                            result = SimulationStatus.Waiting;
                        }

			
                     break;
						
				
                    
				
				default:
					result = SimulationStatus.Waiting;
					break;
               
            }
            return result;
        }

        #endregion //SimulateTimeStep

        #region Initialise()
        protected override void Initialise()
        {
            // Let the base finish.
            base.Initialise();

            
            foreach (SubComponent sc in SubComponents)
            {
                
                // The exact type comparison leaves out subclasses of Leitung. The list is not
                // cleared here, so each call appends again.
                if (sc.GetType() == typeof(Leitung))
                {
                    Leitungen.Add((Leitung)sc);
                }
            }

        }

        #endregion //Initialise()

    }
}
