/*
 * JSON shape of one country in a search response. The keys countryName, countryCode and capital
 * map to Name, Iso2 and Capital, and the keys West, North, East and South map to the edges, so an
 * entry can fill the same fields as Bounding.
 */
using Newtonsoft.Json;

namespace QuareTix.MeteoSynModul
{
    public class CountryBoundingBox
    {
        [JsonProperty(PropertyName = "countryName" )]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "West")]
        public double West { get; set; }

        [JsonProperty(PropertyName = "North")]
        public double North { get; set; }

        [JsonProperty(PropertyName = "East")]
        public double East { get; set; }

        [JsonProperty(PropertyName = "South")]
        public double South { get; set; }

        [JsonProperty(PropertyName = "countryCode")]
        public string Iso2 { get; set; }

        [JsonProperty(PropertyName = "capital")]
        public string Capital { get; set; }
    }
}
