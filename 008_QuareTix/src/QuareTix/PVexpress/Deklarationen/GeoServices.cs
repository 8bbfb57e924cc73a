/*
 * Looks up a place for a country and postal code through the GeoNames postal code web service and
 * maps the JSON answer onto a Location. SearchLocationFor downloads the response from the URI
 * built by GetPostalCodeSearchUri. Json.NET fills PostalCodeResponse with PostalCodes entries, and
 * PostalCodeResponse.Location turns the first entry into a PostalCodeLocation.
 */
using System;
using System.Windows.Forms;
using QuareTix.PVSOL;
using QuareTix.Properties;
using LocationMapping;
using Newtonsoft.Json;
using PlaceSearchResponses;

namespace QuareTix.PVexpress.Deklarationen
{
	public class GeoServices
    {
        /// <summary>
        /// The country and postal code are inserted into the query string exactly as given.
        /// </summary>
        public Uri GetPostalCodeSearchUri( string country, string plz )
        {
            return new Uri( $"http://ws.geonames.org/postalCodeLookupJSON?postalcode={plz}&country={country}&username=YOUR_GEONAMES_USERNAME" );
        }

        public Location SearchLocationFor( string country, string plz )
        {
            var wc = new System.Net.WebClient();
            string response;
            try
            {
                // A network failure is shown to the user in a message box and returns null, so
                // callers must handle null as well as exceptions.
                response = wc.DownloadString( GetPostalCodeSearchUri( country, plz ) );
            }
            catch( System.Net.WebException )
            {
                var message = Resources.RS_KeinInternetVorhandenKeinNEC;
                MessageBox.Show( message );
                return null;
            }
            var value = JsonConvert.DeserializeObject<PostalCodeResponse>( response );
            // A reply with an empty postalCodes array has no Location, and this is raised as an
            // exception rather than returned as null.
            if( value.Location == null ) throw new Exception();
            return value.Location;
        }
    }

    public class Location
    {
        public string Country { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string Name { get; set; }
        public string PCode { get; set; }
    }

    public class PostalCodes
    {
        [JsonProperty( PropertyName = "countryCode" )]
        public string CountryCode { get; set; }

        [JsonProperty( PropertyName = "lat" )]
        public double Lat { get; set; }

        [JsonProperty( PropertyName = "placeName" )]
        public string Location { get; set; }

        [JsonProperty( PropertyName = "lng" )]
        public double Lon { get; set; }

        [JsonProperty( PropertyName = "postalCode" )]
        public string ZipCode { get; set; }

        [JsonProperty( PropertyName = "adminCode1" )]
        public string adminCode1 { get; set; }

        [JsonProperty( PropertyName = "adminName2" )]
        public string adminName2 { get; set; }

        [JsonProperty( PropertyName = "adminName3" )]
        public string adminName3 { get; set; }
    }
}

namespace PlaceSearchResponses
{
    using QuareTix.PVexpress.Deklarationen;
    using LocationMapping;
    using Newtonsoft.Json;

	internal class PostalCodeResponse
    {
        [JsonProperty( PropertyName = "postalCodes" )]
        public PostalCodes[] PostalCodes { get; set; }
        public Location Location
        {
            get
            {
                // When the service returns several places for one postal code, only the first
                // match is used.
                if( PostalCodes.Length <= 0 )
                    return null;
                return new PostalCodeLocation( PostalCodes[0] );
            }
        }
    }
}

namespace LocationMapping
{
    using QuareTix.PVexpress.Deklarationen;

    /// <summary>
    /// Copies the matched entry's place name, country code, coordinates and postal code into the
    /// plain Location fields, and drops the admin names.
    /// </summary>
    internal class PostalCodeLocation : Location
    {
        public PostalCodeLocation( PostalCodes p )
        {
            Name = p.Location;
            Country = p.CountryCode;
            Lat = p.Lat;
            Lon = p.Lon;
            PCode = p.ZipCode;
        }
    }
}
