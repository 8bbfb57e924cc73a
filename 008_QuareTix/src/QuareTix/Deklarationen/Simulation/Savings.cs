using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Deklarationen.Simulation;

namespace QuareTix.Deklarationen.Simulation
{
    /// <summary>
    /// Monthly savings are appended to MonthlyResults in month order; FirstYear reads indexes 0 to
    /// 11.
    /// </summary>
    public class Savings
    {
        public TariffCalculator Calculator;

        public double EnergyRate { get; set; }
        public List<double> MonthlyResults { get; set; }
        /// <summary>
        /// Result of first year savings calculation
        /// </summary>
        public double FirstYear 
        {
            get
            {
                double annual = 0;
                // Fewer than twelve months gives a total of zero, not a partial sum; months past
                // the twelfth are never counted.
                if (MonthlyResults != null && MonthlyResults.Count>11)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        annual += MonthlyResults.ElementAt(i);
                    }
                }
                return annual;
            }
        }
        
        /// <summary>
        /// Creates a savings calculator that takes its energy rate from the calculator's demand tariff.
        /// </summary>
        public Savings(TariffCalculator calculator)
        {
            Calculator = calculator;
            // The rate is copied once here, so a later change to the calculator's demand tariff
            // does not reach EnergyRate.
            EnergyRate = calculator.DemandTariff.EnergyTariff;
            MonthlyResults = new List<double>();
        }

      
        /// <summary>
        /// writes the savings to the console.
        /// </summary>
        public void Debug()
        {
            Console.WriteLine("Savings Result");
            for (int i = 0; i < MonthlyResults.Count; i++)
            {
                // Months are printed from zero, so the first month shows as "Month 0".
                Console.WriteLine("Month " + i + " = " + MonthlyResults.ElementAt(i));
            }
            Console.WriteLine("first year = "+ FirstYear + " shown in currency");
        }

    }
}
