/*
 * Caches three photovoltaic voltage results: u0 from module, temperature and irradiance, and two
 * Umpp values from module plus voltage/current or diode voltage/current. A result is computed
 * through SimulationFrameworkController only on the first getter call after an input it depends on
 * has changed. Each setter stores its input and resets the dependent cached result to the sentinel
 * -1.0. A shared instance comes from GetInstance, so every caller using it reads and changes the
 * same inputs and cached results.
 */
using System;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;

namespace PvSimulation
{
    internal class SimulationCache
    {
        /// <summary>
        /// Lazily created by GetInstance; there is no lock, so creation is not guarded against
        /// concurrent first calls.
        /// </summary>
        private static SimulationCache instance;

        private SimulationFrameworkController controller;
        private Guid inverterId;
        /// <summary>
        /// The cached results u0, umpp and umppDiode use -1.0 to mean "not yet calculated"; the
        /// inputs start at -1.0 too.
        /// </summary>
        private double u0;
        private double umpp;
        private double umppDiode;
        private double irradiance;
        private double temperature;
        private double voltage;
        private double current;
        private double diodeVoltage;
        private double diodeCurrent;
        private Guid moduleId;

        public SimulationCache()
        {
            u0 = -1.0;
            umpp = -1.0;
            umppDiode = -1.0;
            irradiance = -1.0;
            temperature = -1.0;
            voltage = -1.0;
            current = -1.0;
            diodeVoltage = -1.0;
            diodeCurrent = -1.0;
            controller = new SimulationFrameworkController();
            SetIrradiance(-1.0);
        }

        public static SimulationCache GetInstance()
        {
            if (instance == null)
            {
                instance = new SimulationCache();
            }
            return instance;
        }

        /// <summary>
        /// Changing the module clears all three cached results; setting the same Guid again keeps
        /// them.
        /// </summary>
        public void SetModuleId(Guid value)
        {
            if (moduleId != value)
            {
                moduleId = value;
                u0 = -1.0;
                umpp = -1.0;
                umppDiode = -1.0;
            }
        }

        public Guid GetModuleId()
        {
            return moduleId;
        }

        /// <summary>
        /// Same invalidation as SetModuleId, although none of the three calculations shown takes
        /// the inverter id as an argument.
        /// </summary>
        public void SetInverterId(Guid value)
        {
            if (inverterId != value)
            {
                inverterId = value;
                u0 = -1.0;
                umpp = -1.0;
                umppDiode = -1.0;
            }
        }

        public Guid GetInverterId()
        {
            return inverterId;
        }

        /// <summary>
        /// Only u0 depends on irradiance and temperature, so only u0 is reset here and in
        /// SetTemperature.
        /// </summary>
        public void SetIrradiance(double value)
        {
            if (irradiance != value)
            {
                irradiance = value;
                u0 = -1.0;
            }
        }

        public double GetIrradiance()
        {
            return irradiance;
        }

        public void SetTemperature(double value)
        {
            if (temperature != value)
            {
                u0 = -1.0;
                temperature = value;
            }
        }

        public double GetTemperature()
        {
            return temperature;
        }

        /// <summary>
        /// Voltage and current feed only umpp; the diode pair below feeds only umppDiode.
        /// </summary>
        public void SetVoltage(double value)
        {
            if (voltage != value)
            {
                umpp = -1.0;
                voltage = value;
            }
        }

        public double GetVoltage()
        {
            return voltage;
        }

        public void SetCurrent(double value)
        {
            if (current != value)
            {
                umpp = -1.0;
                current = value;
            }
        }

        public double GetCurrent()
        {
            return current;
        }

        public void SetDiodeVoltage(double value)
        {
            if (diodeVoltage != value)
            {
                umppDiode = -1.0;
                diodeVoltage = value;
            }
        }

        public double GetDiodeVoltage()
        {
            return diodeVoltage;
        }

        public void SetDiodeCurrent(double value)
        {
            if (diodeCurrent != value)
            {
                umppDiode = -1.0;
                diodeCurrent = value;
            }
        }

        public double GetDiodeCurrent()
        {
            return diodeCurrent;
        }

        /// <summary>
        /// Example: after SetTemperature(25.0) u0 is -1.0, so the next call recalculates it; later
        /// calls return the stored value until an input changes again.
        /// </summary>
        public double GetU0()
        {
            if (u0 == -1.0)
            {
                u0 = controller.CalculateU0(GetModuleId(), GetTemperature(), GetIrradiance());
            }
            return u0;
        }

        public double GetUmpp()
        {
            if (umpp == -1.0)
            {
                umpp = controller.CalculateUmpp(GetModuleId(), GetVoltage(), GetCurrent());
            }
            return umpp;
        }

        /// <summary>
        /// Uses the same CalculateUmpp as GetUmpp, but with the diode voltage and current.
        /// </summary>
        public double GetUmppDiode()
        {
            if (umppDiode == -1.0)
            {
                umppDiode = controller.CalculateUmpp(GetModuleId(), GetDiodeVoltage(), GetDiodeCurrent());
            }
            return umppDiode;
        }
    }
}
