/*
 * Root of the JSON search response; its "geonames" array deserializes into CountryBoundings.
 */
namespace QuareTix.MeteoSynModul
{
    public class CountryBoundingBoxSearchResult    
    {
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "geonames")]
        public CountryBoundingBox[] CountryBoundings
        {
            get;
            set;
        }
    }
}
