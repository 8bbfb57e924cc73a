/*
 * Decides from a state of charge whether a switching signal is on, using two hysteresis bands
 * chosen by time of day. The constructor stores a daily window and two pairs of upper and lower
 * thresholds. Check reads the simulation clock, picks the pair for the current time and updates a
 * remembered result that persists between calls.
 */
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
    public class SOC_Steuerung
    {
        #region Fields (4)
        double[] SoCTime;
        double[] SoCValues;

        SimulationInfo MyInfo;

        /// <summary>
        /// Result of the previous Check call; it starts false, so the first call returns true only
        /// once SOC is at or below the lower threshold.
        /// </summary>
        bool returnBool;
        #endregion Fields

        #region Constructors (1)

        public SOC_Steuerung(double Zeit1, double Zeit2, double obererSOCT12, double untererSOCT12, 
            double obererSOCT21, double untererSOCT21, SimulationInfo SimInfo)
        {
            MyInfo = SimInfo;
            SoCTime = new double[2];
            SoCTime[0] = Zeit1;
            SoCTime[1] = Zeit2;

            SoCValues = new double[4];
            SoCValues[0] = obererSOCT12;
            SoCValues[1] = untererSOCT12;
            SoCValues[2] = obererSOCT21;
            SoCValues[3] = untererSOCT21;
        }

        #endregion Constructors

        #region Methods (1)

        public bool Check(double SOC)
        {
            int SimTime;
            
            // Seconds since midnight at minute resolution, compared directly with Zeit1 and Zeit2;
            // for example 13:45 gives 13*3600 + 45*60 = 49500.
            SimTime = MyInfo.HourOfDay(MyInfo.SimulationTime)*3600 + 
                      MyInfo.MinuteOfHour(MyInfo.SimulationTime)*60; 

            // The window is [Zeit1, Zeit2). If Zeit1 >= Zeit2, a window crossing midnight never
            // matches and all times use the second pair.
            if (SimTime >= SoCTime[0] && SimTime  < SoCTime[1])
            {
                if (SOC <= SoCValues[1])
                {
                    returnBool = true;
                }
                else
                {
                    // Between the lower and upper threshold the previous result is kept, which
                    // gives the hysteresis.
                    if (returnBool == true && SOC <= SoCValues[0])
                    {
                        returnBool = true;

                    }
                    else
                    {
                        returnBool = false;
                    }
                }

            }
            else
            {
                if (SOC <= SoCValues[3])
                {
                    returnBool = true;
                }
                else
                {
                    if (returnBool == true && SOC <= SoCValues[2])
                    {
                        returnBool = true;

                    }
                    else
                    {
                        returnBool = false;
                    }
                }
            } 
        
            return returnBool;
        }
      

        #endregion Methods
    }
}
