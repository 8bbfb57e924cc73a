/*
 * Parses text of the form "lat#lon" with the invariant culture into a new Location named "New".
 * Fewer than two parts or non-numeric text throws.
 */
namespace QuareTix.MeteoSynModul
{
    
    using System.Globalization;
    using System;

	public class MapBrowserLocation
	{
		public Location city { get; set; }

		public MapBrowserLocation(string Osm)
		{
			this.city = new Location();
			var vals = Osm.Split('#');
            this.city.Lat = Convert.ToDouble(vals[0], CultureInfo.InvariantCulture);
            this.city.Lon = Convert.ToDouble(vals[1], CultureInfo.InvariantCulture);
            this.city.Name = "New";
		}
	}
}
