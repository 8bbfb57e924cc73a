/*
 * Runs a plant simulation and then the economy calculations the system data asks for. The
 * simulation type comes from two model flags: OffGrid first, then HasConsumption, else plain
 * on-grid. A new SimulationFrameworkController is created for each call, so no simulation state is
 * kept between calls.
 */
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.Deklarationen.Simulation;
using System;
using QuareTix.TelriLor;
using OffGridProductCosts;

namespace QuareTix.PVexpress.Deklarationen
{
    public class SimulationController : ISimulationController
    {
        public bool StartSimulation()
        {

            SimulationFrameworkController _simFramework = new SimulationFrameworkController();

            try
            {
                // OffGrid is checked first, so it wins even when HasConsumption is also set.
                if (ModelClass.Instance.SystemData.OffGrid)
                {
                    _simFramework.SimulatePlant(SimulationType.OffGrid, true);
                }
                else if (ModelClass.Instance.SystemData.HasConsumption)
                {
                    _simFramework.SimulatePlant(SimulationType.OnGridEigenverbrauch, true);
                }
                else
                {
                    _simFramework.SimulatePlant(SimulationType.OnGrid, true);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a localized message and the original as the inner
                // exception, so no economy step runs.
                throw new Exception(Properties.Resources.RS_SimulationsFehler, ex);
            }

            // An aborted run returns true and skips every economy calculation.
            if (_simFramework.SimulationAborted)
            {
                return true;
            }
            else
            {
                if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
                {
                    // Tariffs are calculated before results.
                    CalculateTariffs();

                    CalculateResults();
                }
                if (ModelClass.Instance.SystemData.WithOffGridEconomy)
                {
                    new ProductCostBuilder().BuildProductPrices(ModelClass.Instance.EconomyOffGridModel);
                }
                return _simFramework.SimulationAborted;
            }

        }

        public void SimulateOffGridPlantWithWindow()
        {
            SimulationFrameworkController _simFramework = new SimulationFrameworkController();
            _simFramework.SimulatePlant(SimulationType.OffGrid, true);
        }
        /// <summary>
        /// Same as the method above except that the second argument is false.
        /// </summary>
        public void SimulateOffGridPlantWithOutWindow()
        {
            SimulationFrameworkController _simFramework = new SimulationFrameworkController();
            _simFramework.SimulatePlant(SimulationType.OffGrid, false);
        }

        private void CalculateResults()
        {
            EconomyController ctrl = new EconomyController();
            ctrl.CalculateResults();
        }

        public void CalculateTariffs()
        {
            TariffCalculator calc = new TariffCalculator(ModelClass.Instance);
            calc.Calculate();
        }
    }
}
