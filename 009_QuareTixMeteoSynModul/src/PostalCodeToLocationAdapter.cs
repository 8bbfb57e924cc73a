/*
 * A Location filled from one PostalCodes entry: place name, country, coordinates, postal code and
 * first-level admin name. All other fields keep their defaults.
 */
namespace QuareTix.MeteoSynModul
{
    class PostalCodeToLocationAdapter : Location
    {
        public PostalCodeToLocationAdapter(PostalCodes postalCode)
        {
            Name = postalCode.Location;
            Country = postalCode.CountryCode;
            Lat = postalCode.Lat;
            Lon = postalCode.Lon;
            PCode = postalCode.ZipCode;
            State = postalCode.State;
        }
    }
}
