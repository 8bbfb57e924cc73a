/*
 * Holds a daily weather profile of solar radiation and ambient temperature over a shared time axis
 * and writes both onto two output ports at every simulation step. Initialise turns the parameter
 * arrays into one Vektor per quantity, and each step evaluates both at the current simulation
 * time. The results are stored in fields and then written to the ports: radiation multiplied by
 * 1000, and temperature shifted by 273.15 from Celsius to Kelvin. Initialise must run before
 * SimulateTimeStep, because the vectors are only created there.
 */
using System;
using System.Linq;
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// The class <c>Meteo</c> is a simulation component that provides Outports f sun radiation and ambientemperature.
    /// Täglicher Wetterverlauf Strahlung und Außentemperatur wird als Vektor gespeichert und an die Schnittstellen Ausgegeben
    /// </summary>
    public class Meteo : Component
    {
        /// <summary>
        /// Sample times of the profile; Initialise pairs this one array with both einstrahlung and
        /// temperatur, so all three are read against the same time axis.
        /// </summary>
        public ParameterArray<double> time;
        public ParameterArray<double> einstrahlung;
        public ParameterArray<double> temperatur;
        /// <summary>
        /// Time unit handed to both Vektor instances together with the simulation step size; how it
        /// is applied is left to Vektor.
        /// </summary>
        public Parameter<double> ZeitEinheit;

        /// <summary>
        /// Output ports: OutG carries the scaled radiation and OutT the temperature in Kelvin, each
        /// registered with its own unit context.
        /// </summary>
        public Port<double> OutG;
        public Port<double> OutT;
                
        /// <summary>
        /// Created in Initialise and null before it, so evaluating before initialisation fails.
        /// </summary>
        private Vektor radiationVector;
        private Vektor temperatureVector;

        /// <summary>
        /// Working values of one step; they are overwritten on every call to SimulateTimeStep.
        /// </summary>
        private double nextRadiationTime;
        private double nextTemperatureTime;
        private double radiationTimeCopy;
        private double temperatureTimeCopy;
        private double nextStepSize;
        private double radiation;
        private double temperature;
        /// <summary>
        /// Initializes a new instance of the <see cref="Meteo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="info">The info.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Meteo(string name, SimulationInfo info) : base(name, info)
        {
            OutG = new Port<double>(this, ("Vg8"), info, RadiationContext.Instance, PortClassification.OutputPort);
            OutT = new Port<double>(this, ("Vg9"), info, TemperatureContext.Instance, PortClassification.OutputPort);


            time = new ParameterArray<double>(this, ("ZgA"));
            einstrahlung = new ParameterArray<double>(this, ("ZgB"));
            temperatur = new ParameterArray<double>(this, ("ZgC"));
            ZeitEinheit = new Parameter<double>(this, ("ZgD"));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateRadiation()
        {
            // Evaluates the radiation profile at the current simulation time and keeps it in a
            // field for SimulateTimeStep to scale.
            radiation = (radiationVector.CalculateY(info.SimulationTime));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateTemperature()
        {
            temperature = (temperatureVector.CalculateY(info.SimulationTime));
        }
        /// <summary>
        /// Simulates the time step.
        /// </summary>
        /// <param name="requestedStepSize">Size of the requested step.</param>
        /// <param name="requestedNextStepSize">Size of the requested next step.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Starts as Failure and is set to Success only after both ports have received new
            // values.
            SimulationStatus status = SimulationStatus.Failure;
            nextRadiationTime = (radiationVector.NextX(info.SimulationTime, 0));
            nextTemperatureTime = (temperatureVector.NextX(info.SimulationTime, 0));
            radiationTimeCopy = (nextRadiationTime);
            temperatureTimeCopy = (nextTemperatureTime);
            // The smaller of the two next sample times, raised to at least 1; for example 0.5 and
            // 3 give min 0.5, then max(0.5, 1) = 1.
            nextStepSize = (System.Math.Max(System.Math.Min(radiationTimeCopy, temperatureTimeCopy), 1));
            CalculateRadiation();
            CalculateTemperature();
            // Radiation value taken from the profile, multiplied by 1000 before output.
            OutG.NewValue = (radiation * 1000);
            // Adding 273.15 converts the Celsius profile value to Kelvin, for example 20 °C
            // becomes 293.15 K.
            OutT.NewValue = (temperature + 273.15);
            status = SimulationStatus.Success;
            return status;
        }
        /// <summary>
        /// Initialises this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {

            // Base initialisation runs first, before the parameter values are read to build the
            // vectors.
            base.Initialise();
            // Both vectors use the same time array, time unit and step size, so radiation and
            // temperature are sampled on identical time points.
            radiationVector = new Vektor(time.Value, einstrahlung.Value, ZeitEinheit.Value, info.StepSize);
            temperatureVector = new Vektor(time.Value, temperatur.Value, ZeitEinheit.Value, info.StepSize);
        }
    }
}
