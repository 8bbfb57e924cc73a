/*
 * Builds one monthly degradation series for the whole plant from the module areas in the shared
 * model, with each area weighted by its share of total generator power, and a first-year average
 * taken from that series. The constructor fills Monthly first and FirstYear second, because the
 * yearly figure is read from Monthly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Domain;

namespace QuareTix.Deklarationen.Simulation
{
    public class Degradation
    {
        private TariffCalculator _calculator;
        private List<Double> _monthly;

        public List<Double> Monthly { get => _monthly; set => _monthly = value; }
        public Double FirstYear { get => _firstYear; set => _firstYear = value; }

        private Double _firstYear;

        public Degradation(TariffCalculator calculator)
        {
            _calculator = calculator;
            // This must run before the next line, since getYearlyDegradation reads Monthly.
            Monthly = getMonthlyDegradation();
            FirstYear = getYearlyDegradation();
        }

        public List<Double> getMonthlyDegradation()
        {
            List<List<Double>> moduleDegradations = new List<List<Double>>();
            var totalPower = 0.0;

            List<Double> all = new List<double>();

            foreach (ModuleArea area in ModelClass.Instance.PVModule.Modulfelder)
            {
                // The total is needed before any area can be weighted in the next loop.
                totalPower += area.Generatorleistung;
            }

            foreach (ModuleArea area in ModelClass.Instance.PVModule.Modulfelder)
            {
                var deg = new Moduldegradation(area, Schrittweite.Monatlich).GenerateDataTable(_calculator.CalculationTimeFrameFullInYears);
                var monthly = new List<Double>();
                var v = 0.0;

                // Table rows are read from index 1 up to the month count, and row 0 is skipped.
                for (var index = 1; index < _calculator.CalculationTimeFrameInMonths + 1; index++)
                {
                    // Column 1 holds a percentage, so 98 becomes 0.98.
                    v = Convert.ToDouble(deg.Rows[index][1]) / 100.0;
                    all.Add(v);
                    // An area of 6 kW out of 10 kW in total adds 0.98 × 0.6 = 0.588 for this
                    // month.
                    monthly.Add(v * (area.Generatorleistung / totalPower));
                }
                moduleDegradations.Add(monthly);
            }

            List<Double> totalMonthlyDegradation = new List<double>();
            // The result holds, for each month, the sum of every field's power-weighted share,
            // so two fields over 240 months give 240 entries.
            for (var index = 0; moduleDegradations.Count > 0 && index < moduleDegradations[0].Count; index++)
            {
                totalMonthlyDegradation.Add(moduleDegradations.Sum(m => m[index]));
            }

            return totalMonthlyDegradation;
        }

        public Double getYearlyDegradation()
        {
            Double sum = 0;
            // The average is taken only when more than 12 months exist; otherwise the result is 0.
            if (Monthly.Count > 12)
            {
                for (var i = 0; i < 12; i++)
                    sum += Monthly[i];
                // The first 12 months are averaged, so twelve values of 0.99 give 0.99.
                sum = sum / 12;
            }
            return sum;
        }

        /// <summary>
        /// Writes each month's index and value to the console, then the first-year figure.
        /// </summary>
        public void Debug()
        {
            for (int i = 0; i < Monthly.Count; i++)
            {
                Console.WriteLine("" + i + " - " + Monthly.ElementAt(i));
            }
            Console.WriteLine("Total F. Year : " + FirstYear);
        }
    }
}
