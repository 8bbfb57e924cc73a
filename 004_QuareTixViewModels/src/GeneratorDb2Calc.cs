using QuareTix.Common;
using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// A generator as the calculation and the report use it; the ratings are named like
    /// Products_Generator's and map by name. A new instance stands for the prototype generator
    /// until one is chosen, and both lists start empty.
    /// </summary>
    public class GeneratorDb2Calc
    {
        public GeneratorDb2Calc()
        {
            ID = DBQuareTixDefaults.Generator;
            Consumption = new List<TupelViewModel<double, double>>();
            Units = new List<TupelViewModel<string, string>>();
        }

        public Guid ID { get; set; }

        public string Name { get; set; }

        public string Company { get; set; }

        public bool Discontinued { get; set; }

        public int NumberOfPhases { get; set; }

        /// <summary>
        /// Rated voltage in V and rated power in kW.
        /// </summary>
        public double AC_RatedVoltage { get; set; }

        public double AC_RatedPower { get; set; }

        public Guid FuelID { get; set; }

        public string FuelName { get; set; }

        /// <summary>
        /// Fuel consumption: (load in %, litres per hour), in rising load.
        /// </summary>
        public List<TupelViewModel<double, double>> Consumption { get; set; }

        /// <summary>
        /// (field name, unit) of each value.
        /// </summary>
        public List<TupelViewModel<string, string>> Units { get; set; }
    }
}
