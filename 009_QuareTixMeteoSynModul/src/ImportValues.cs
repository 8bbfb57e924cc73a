/*
 * Groups one location with its Data arrays of hourly values.
 */
namespace QuareTix.MeteoSynModul
{
    public class ImportValues
    {
        public Location Location { get; set; }
        public Data Data { get; set; }
    }
}
