using System;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Interface for a simple module containing the electric model.
    /// </summary>
    public interface IRefModul
    {
        /// <summary>
        /// The reference module.
        /// </summary>
        RefPVModul Modul { get; set; }

        /// <summary>
        /// Type information.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Initialising the model.
        /// </summary>
        /// <param name="info">Simulation information.</param>
        void Initialise(QuareTix.Simulation.SimulationInfo info);

        /// <summary>
        /// Initialising the thermodynamic part of the model.
        /// </summary>
        /// <param name="info">Simulation information.</param>
        void InitialiseThermics(QuareTix.Simulation.SimulationInfo info);

        /// <summary>
        /// Initialising the electric part of the model.
        /// </summary>
        void InitialiseElectric();

        /// <summary>
        /// Simulation step, responsible for the instance variable updates.
        /// </summary>
        void Simulate();

        /// <summary>
        /// General i(u) functionality of the model.
        /// </summary>
        /// <param name="u">Input voltage.</param>
        /// <returns>Output current.</returns>
        double GetI(double u);

        /// <summary>
        /// General u(i) functionality of the model.
        /// </summary>
        /// <param name="i">Output current.</param>
        /// <returns>Input voltage.</returns>
        double GetU(double i);
    }
}
