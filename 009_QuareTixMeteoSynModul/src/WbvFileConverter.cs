/*
 * Reads only the header of a WBV file and maps it to a single location, leaving all monthly arrays
 * at their -999 defaults, while ConvertString always returns an empty list. Any exception while
 * reading or mapping sets the format-error message and returns false.
 */
using System.Collections.Generic;
using QuareTix.Common;
using QuareTix.MeteoSynModul.Infrastructure;

namespace QuareTix.MeteoSynModul
{
    public class WbvFileConverter : ClimaConverter
    {
        public List<ClimateDataRow> Hours { get; private set; }

        public override List<LocationWithMonthlyValues> ConvertString(string content)
        {
            return new List<LocationWithMonthlyValues>();
        }

        public override bool ConvertFile(string file)
        {
            if (!Guard(file))
                return false;
            try
            {
                var converter = new LocationWithMonthlyValues();

                WbvHeader header = new WbvHeaderReader(file);

                converter.location = WbvLocationMapper.WbvToLocation(header);

                ConvertedLocations = new List<LocationWithMonthlyValues>() { converter };
                return true;
            }
            catch (System.Exception)
            {
                ConvertMessage = Messages.FormatFehler;
                return false;
            }
        }
    }
}
