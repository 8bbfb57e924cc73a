using System;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// One row of a production tariff: from installed capacity Key on, Value is paid; Range is the
    /// second dimension (e.g. the share of self-consumption, or the payout cap in percent).
    /// </summary>
    public class ProductionTariffRangeValues
    {
        public Guid Id { get; set; }

        public double Key { get; set; }

        public double Range { get; set; }

        public double Value { get; set; }
    }
}
