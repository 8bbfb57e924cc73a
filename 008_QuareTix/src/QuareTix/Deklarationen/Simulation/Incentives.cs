/*
 * Turns a calculator's installed capacity and tariff bands into per-unit rates and payout caps for
 * feed-in, consumption and generation, and holds monthly incentive sequences. The constructor
 * sizes the component sequences from the calculator's time frame. It then resolves each tariff
 * once: GetRate picks a zoned blend or a single band, and GetMaximalPayoutRatio picks a band
 * percentage. Band walks first sort through OrderRangeValues and compare each band's key with the
 * installed capacity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.Deklarationen.Simulation
{
    public class Incentives
    {
        /// <summary>
        /// Supplies the installed capacity, the tariffs and the debug flag to every rate method; it
        /// is set once in the constructor.
        /// </summary>
        private TariffCalculator TariffCalculator;

        public IncentiveConcepts Components { get; set; }

        public double FeedInCalculationRate { get; set; }
        public double ConsumptionCalculationRate { get; set; }
        public double GenerationCalculationRate { get; set; }

        public double FeedInMaximalPayoutRatio { get; set; }
        public double ConsumptionMaximalPayoutRatio { get; set; }
        public double GenerationMaximalPayoutRatio { get; set; }

        /// <summary>
        /// Starts empty; FirstYear adds its first twelve entries and yields 0 until at least twelve
        /// are present.
        /// </summary>
        public List<double> MonthlyResults { get; set; }
        public double FirstYear => (MonthlyResults == null || MonthlyResults.Count < 12)
                                        ? 0 : Enumerable.Range(0, 12).Sum(index => MonthlyResults.ElementAt(index));        

        public Incentives(TariffCalculator calculator)
        {
            TariffCalculator = calculator;
            Components = new IncentiveConcepts(calculator.CalculationTimeFrameInMonths);
            MonthlyResults = new List<double>();

            FeedInCalculationRate = GetRate(calculator.ProductionTariff.FeedInTariff, calculator.ProductionTariff.Zoning);
            ConsumptionCalculationRate = GetRate(calculator.ProductionTariff.ConsumptionTariff, calculator.ProductionTariff.Zoning);
            GenerationCalculationRate = GetRate(calculator.ProductionTariff.GenerationTariff, calculator.ProductionTariff.Zoning);
            FeedInMaximalPayoutRatio = GetMaximalPayoutRatio(calculator.ProductionTariff.FeedInTariff, calculator.ProductionTariff.Zoning);
            ConsumptionMaximalPayoutRatio = GetMaximalPayoutRatio(calculator.ProductionTariff.ConsumptionTariff, calculator.ProductionTariff.Zoning);
            GenerationMaximalPayoutRatio = GetMaximalPayoutRatio(calculator.ProductionTariff.GenerationTariff, calculator.ProductionTariff.Zoning);
        }

        public double GetMaximalPayoutRatio(QuareTix.ViewModels.TariffVm tariff, bool zoning)
        {
            // No bands means no cap, so the full amount (ratio 1) is paid.
            if (tariff.RangeValues.Count == 0)
                return 1;
            var tariffs = OrderRangeValues(tariff.RangeValues);
            var range = 0.0;
            // This is the same walk as GetRangeRate, but over the Range percentage. With keys 0
            // and 30, Range values 100 and 70 and capacity 40, the result is 70 / 100 = 0.7. A
            // capacity at or below the first key leaves 0.
            for (int index = 0; index < tariffs.Count() && TariffCalculator.InstalledCapacity > tariffs.ElementAt(index).Key; index++)
                range = tariffs.ElementAt(index).Range;
            return range / 100;
        }

        public IOrderedEnumerable<QuareTix.ViewModels.ProductionTariffRangeValues> OrderRangeValues (List<QuareTix.ViewModels.ProductionTariffRangeValues> rangeValues)
        {
            // LINQ sorting is stable, so the second OrderBy sorts by Key and keeps bands with
            // equal Key in ascending Range order.
            return rangeValues.OrderBy(b => b.Range).OrderBy(b => b.Key);
        }

        public double GetRate(QuareTix.ViewModels.TariffVm tariff, bool zoning)
        {

            // Without bands the rate is 0 regardless of zoning.
            if (tariff.RangeValues.Count == 0)
                return 0;
            if (zoning)
                return GetZoningRate(tariff);
            else return GetRangeRate(tariff);
        }

        public double GetRangeRate(QuareTix.ViewModels.TariffVm tariff)
        {

            // Picks the value of the highest band whose key lies strictly below the installed
            // capacity. With keys 0, 10 and 40, values 12, 11 and 9 and capacity 25, the result is
            // 11. A capacity at or below the lowest key gives 0.
            var tariffs = OrderRangeValues(tariff.RangeValues);
            var value = 0.0;
            for (int index = 0; index < tariffs.Count() && TariffCalculator.InstalledCapacity > tariffs.ElementAt(index).Key; index++)
                value = tariffs.ElementAt(index).Value;

            return value;
        }

        public double GetZoningRate(QuareTix.ViewModels.TariffVm tariff)
        {
            var tariffs = OrderRangeValues(tariff.RangeValues);   
            var values = new List<double>();
            var totalValue = 0.0;

            // Blends band values by the share of installed capacity that falls in each band;
            // capacity below the lowest key earns nothing.
            for (int index = 0; index < tariffs.Count(); index++)
            {
                // A band with a successor covers its full width when the capacity passes the
                // successor's key, and otherwise only the part above its own key. The last band
                // takes everything above its key.
                var insCapOfRange = index + 1 < tariffs.Count() ?
                                    TariffCalculator.InstalledCapacity > tariffs.ElementAt(index + 1).Key ?
                                    tariffs.ElementAt(index + 1).Key - tariffs.ElementAt(index).Key :
                                    Math.Max(0, TariffCalculator.InstalledCapacity - tariffs.ElementAt(index).Key) :
                                Math.Max(0, TariffCalculator.InstalledCapacity - tariffs.ElementAt(index).Key);
                // With keys 0, 10 and 40, values 12, 11 and 9 and capacity 25, the widths are 10,
                // 15 and 0 and the ratios 0.4, 0.6 and 0. The rate is 4.8 + 6.6 = 11.4.
                var ratio = insCapOfRange / TariffCalculator.InstalledCapacity;
                var tarValue = ratio * tariffs.ElementAt(index).Value;
                values.Add(tarValue);
                totalValue += tarValue;
                if (TariffCalculator.isDebugging) Console.WriteLine("insCap: " + insCapOfRange + ", ratio: " + ratio + ", valueWithRatio: " + tarValue);
            }

            // Console output here and in the loop runs only when the calculator's debug flag is
            // set, and it leaves the returned rate unchanged.
            if (TariffCalculator.isDebugging) Console.WriteLine("FeedInValueUnit: " + tariffs.ElementAt(0).Value);
            if (TariffCalculator.isDebugging) Console.WriteLine("FeedInValueTotal: " + totalValue);
            if (TariffCalculator.isDebugging)
                for (int m = 0; m < ModelClass.Instance.Result.SimulationResults.SpezJahresErtrag.MonthlyValuesSI.Count(); m++)
                    Console.WriteLine("spezJahresErtrag2: " + m + ", " + TariffCalculator.EnergyYieldMonthlyInKWhproKWp[m] / 3600000.0);

            return totalValue;
        }

        /// <summary>
        /// Writes the monthly results, each component's first-year sum and months, the sorted
        /// feed-in bands and the first-year total to the console.
        /// </summary>
        public void Debug()
        {
            Console.WriteLine("##########################################");

            for (int index = 0; index < MonthlyResults.Count; index++)
            {
                Console.WriteLine("Incentives: " + index + ", " + MonthlyResults.ElementAt(index));
            }

            Console.WriteLine("FirstYear" + Components.FeedIn.FirstYear + " Monthly: ");
            for (int index = 0; index < Components.FeedIn.Monthly.Length; index++)
                Console.WriteLine("Incentive: " + index + ", " + Components.FeedIn.Monthly[index] + ", ");
            Console.WriteLine("");

            Console.WriteLine("FirstYear" + Components.Consumption.FirstYear + " Monthly: ");
            for (int index = 0; index < Components.Consumption.Monthly.Length; index++)
                Console.WriteLine("Incentive: " + index + ", " + Components.Consumption.Monthly[index] + ", ");
            Console.WriteLine("");

            Console.WriteLine("FirstYear" + Components.Generation.FirstYear + " Monthly: ");
            for (int index = 0; index < Components.Generation.Monthly.Length; index++)
                Console.WriteLine("Incentive: " + index + ", " + Components.Generation.Monthly[index] + ", ");
            Console.WriteLine("");

            Console.WriteLine("FirstYear" + Components.DirectSaleOfPower.FirstYear + " Monthly: ");
            for (int index = 0; index < Components.DirectSaleOfPower.Monthly.Length; index++)
                Console.WriteLine("Incentive: " + index + ", " + Components.DirectSaleOfPower.Monthly[index] + ", ");

            IOrderedEnumerable<QuareTix.ViewModels.ProductionTariffRangeValues> tariffs = OrderRangeValues(TariffCalculator.ProductionTariff.FeedInTariff.RangeValues);
            foreach(QuareTix.ViewModels.ProductionTariffRangeValues range in tariffs)
                Console.WriteLine("Tariffs: range" + range.Range + ", key: " + range.Key + ", rangevalue: " + range.Value);

            Console.WriteLine("FirstYear" + FirstYear);
        }
    }
}
