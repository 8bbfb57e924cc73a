/*
 * Collects the cities whose postcode starts with the search text, or whose name contains it,
 * comparing upper-cased; the input order is kept, and the else branch adds each city at most once.
 */
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public class FilteredCities : List<ILocation>
    {
        public FilteredCities(List<ILocation> cities, string search)
        {
            var s = search.ToUpper();
            foreach (var city in cities)
            {
                if( city.PCode != null && city.PCode.ToUpper().StartsWith(s))
                    Add(city);
                else if (city.Name.ToUpper().Contains(s))
                    Add(city);
            }
        }
    }
}
