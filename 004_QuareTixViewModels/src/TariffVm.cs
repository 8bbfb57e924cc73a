using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// One concept of a production tariff (feed-in, consumption or generation) with its unit and
    /// rows. RangeValues starts empty, never null.
    /// </summary>
    public class TariffVm
    {
        public TariffVm()
        {
            RangeValues = new List<ProductionTariffRangeValues>();
        }

        public Guid ProductionTariffConceptId { get; set; }

        public ProductionTariffConcept TariffConcept { get; set; }

        public string TariffUnit { get; set; }

        public List<ProductionTariffRangeValues> RangeValues { get; set; }
    }
}
