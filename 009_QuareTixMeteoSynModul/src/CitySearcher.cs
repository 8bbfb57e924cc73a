/*
 * Looks up places by country and city through the GeoServices web service and turns its JSON
 * answer into locations. A URI is built from the settings base plus the escaped country and city,
 * downloaded with ProxyfiedWebClient, and deserialized into CitySearchResult, whose geonames
 * entries are wrapped one by one as CitySearchToLocationAdapter objects. The synchronous overload
 * returns every match, or null on any failure. The callback overload hands over only the first
 * match, or null after raising a Notice. The completion handler publishes non-empty results on the
 * message bus.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using QuareTix.MeteoSynModul.Properties;
using Newtonsoft.Json;

namespace QuareTix.MeteoSynModul
{
    public class CitySearcher
    {
        public delegate void CityCodeSearchResultHandler(Location loc);

        public IList<ILocation> SearchLocationFor(string country, string city)
        {
            ProxyfiedWebClient wc = new ProxyfiedWebClient();
            wc.TimeOut = 5000; // 5 sec
            // UTF-8 decoding keeps non-ASCII place names intact when the JSON text is read.
            wc.Encoding = Encoding.UTF8;
            try
            {
                var answer = wc.DownloadString(GetCountryCodeSearchUri(country, city));
                CitySearchResult searchResult = JsonConvert.DeserializeObject<CitySearchResult>(answer);
               
                IList<ILocation> result = GetLocationsFromResult(searchResult);
                return result;
            }
            catch (Exception)
            {
                // Any failure returns null rather than an empty list, so callers must check for
                // null; this covers network errors, timeouts, bad JSON, or an answer with no
                // geonames array.
                return null;
            }
        }

        private IList<ILocation> GetLocationsFromResult(CitySearchResult loc)
        {
            IList<ILocation> result = new List<ILocation>();

            // Each entry becomes one location in the same order, so an empty array gives an empty
            // list, not null.
            foreach (var geonames in loc.geonames)
            {
                result.Add(new CitySearchToLocationAdapter(geonames));
            }

            return result;
        }

        public Uri GetCountryCodeSearchUri(string country, string city)
        {
            // For country DEU and city Berlin, the path after the GeoServices base is
            // /searchcity/DEU/Berlin; a null country or city gives an empty segment.
            var mainUrl = Settings.Default.GeoServices + "/searchcity/{0}/{1}";
            // The country and city are escaped, so characters such as '/' stay part of the value.
            var url = new Uri(string.Format(mainUrl, Uri.EscapeDataString(country ?? string.Empty), Uri.EscapeDataString(city ?? string.Empty)));
            return url;
        }

        /// <summary>
        /// Unlike the list overload, this one sets no timeout or encoding. The handler is called on
        /// both success and failure.
        /// </summary>
        public void SearchLocationFor(string country, string city, CityCodeSearchResultHandler resultHandler)
        {
            ProxyfiedWebClient wc = new ProxyfiedWebClient();
            try
            {
                var answer = wc.DownloadString(GetCountryCodeSearchUri(country, city));
                CitySearchResult searchResult = JsonConvert.DeserializeObject<CitySearchResult>(answer);
                // The location property gives the first geoname, or null when the array is empty.
                resultHandler(searchResult.location);
            }
            catch (Exception)
            {
                var notice = new Notice();
                notice.Message = Resources.RS_WebserviceNotAvailable;
                DomainEvents.Raise(notice);
                // Calling the handler with null on failure means a caller waiting on the callback
                // is still answered.
                resultHandler(null);
            }
        }

        void CitySearchCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            CitySearchResult result = JsonConvert.DeserializeObject<CitySearchResult>(e.Result);

            if (result.geonames.Length > 0)
            {
                MessageBus<CitySearchResult>.Instance.SendMessage(this, result);
            }
        }
    }

    /// <summary>
    /// Mirrors the JSON answer: an array of geonames, of which location exposes only the first,
    /// adapted to a Location.
    /// </summary>
    internal class CitySearchResult
    {
        public Geonames[] geonames { get; set; }

        public Location location
        {
            get
            {
                if (geonames.Length > 0)
                    return new CitySearchToLocationAdapter(geonames[0]);
                return null;
            }
        }
    }

    internal class CitySearchToLocationAdapter : Location
    {
        /// <summary>
        /// Each adapter gets a fresh Guid, so mapping the same geoname twice yields two locations
        /// with different IDs.
        /// </summary>
        public CitySearchToLocationAdapter(Geonames geonames)
        {
            Name = geonames.name;
            Lat = geonames.Lat;
            Lon = geonames.Lon;
            Country = geonames.CountryCode;
            // a place does not allow an invalid guid as id
            ID = Guid.NewGuid();
        }
    }

    public class Geonames
    {
        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        [JsonProperty(PropertyName = "lat")]
        public double Lat { get; set; }

        /// <summary>
        /// The service sends longitude as "lng"; this attribute maps it onto Lon.
        /// </summary>
        [JsonProperty(PropertyName = "lng")]
        public double Lon { get; set; }

        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }
    }
}
