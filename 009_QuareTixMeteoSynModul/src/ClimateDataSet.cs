/*
 * Pairs one location with its list of hourly climate rows.
 */
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public class ClimateDataSet
    {
        public Location Location { get; set; }
        public List<ClimateDataRow> Hours { get; set; }
    }
}
