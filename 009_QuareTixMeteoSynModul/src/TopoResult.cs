/*
 * Deserialization target for a height lookup: gtopo30 maps to Alt and lng to Lon, alongside lat
 * and a status object.
 */
using Newtonsoft.Json;

namespace QuareTix.MeteoSynModul
{
    public class TopoResult
    {
        [JsonProperty(PropertyName = "gtopo30")]
        public double Alt { get; set; }

        [JsonProperty(PropertyName = "lat")]
        public double Lat { get; set; }

        [JsonProperty(PropertyName = "lng")]
        public double Lon { get; set; }

        [JsonProperty(PropertyName = "status")]
        public Status Status { get; set; }
    }
}
