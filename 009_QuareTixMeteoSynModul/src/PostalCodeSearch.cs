/*
 * Looks up postal codes through a geo web service whose base address comes from settings,
 * downloading JSON synchronously and deserializing it into PostalCodeSearchResult. Three entry
 * points share the same request: one hands the first match to a callback, one returns the whole
 * result and one returns the location. On any exception each of them raises a Notice domain event
 * carrying the "web service not available" resource text and yields null.
 */
using System.Net;
using System;
using log4net;
using Newtonsoft.Json;
using System.Text;
using QuareTix.MeteoSynModul.Properties;

namespace QuareTix.MeteoSynModul
{
    
    public class PostalCodeSearch
    {
        public delegate void PostalCodeSearchResultHandler(Location loc);

        public Uri GetPostalCodeSearchUri(string country, string plz)
        {
            // Country and postal code are formatted into the path as given, for example base +
            // "/searchpostalcodesforcountry/DE/10115".
            string rawUri = Settings.Default.GeoServices + "/searchpostalcodesforcountry/{0}/{1}";
            var uri = new Uri(string.Format(rawUri, country, plz));
            return uri;
        }

        public void SearchLocationFor(string country, string plz, PostalCodeSearchResultHandler resultHandler)
        {
            var client = new ProxyfiedWebClient();
            client.Encoding = Encoding.UTF8;
            // syncronous call
            try
            {
                var result = client.DownloadString(GetPostalCodeSearchUri(country, plz));
                var res = JsonConvert.DeserializeObject<PostalCodeSearchResult>(result);
                // Receives null when nothing matched. An exception thrown by the handler itself is
                // also caught, and the handler then runs a second time with null.
                resultHandler(res.location);
            }
            catch (Exception)
            {
                var notification = new Notice();
                notification.Message = Properties.Resources.RS_WebserviceNotAvailable;
                DomainEvents.Raise(notification);
                resultHandler(null);
            }
        }

        public PostalCodeSearchResult GetPostalCodeSearchResult(string country, string plz)
        {
            var client = new ProxyfiedWebClient();
            client.Encoding = Encoding.UTF8;
            // syncronous call
            PostalCodeSearchResult res;
            try
            {
                  var result = client.DownloadString(GetPostalCodeSearchUri(country, plz));
                  res = JsonConvert.DeserializeObject<PostalCodeSearchResult>(result);
            }
            catch (Exception)
            {
                var notification = new Notice();
                notification.Message = Properties.Resources.RS_WebserviceNotAvailable;
                DomainEvents.Raise(notification);
                res = null;
            }
            // Callers get null on failure; on success the result's location can still be null when
            // the array is empty.
            return res;
        }

        public Location SearchLocationFor(string country, string plz)
        {
            var client = new ProxyfiedWebClient();
            client.Encoding = Encoding.UTF8;
            // syncronous call
            Location loc;
            try
            {
                var result = client.DownloadString(GetPostalCodeSearchUri(country, plz));
                var res = JsonConvert.DeserializeObject<PostalCodeSearchResult>(result);
                // Null when the service returned no postal codes; an absent postalCodes field
                // throws inside location and ends in the catch below.
                loc = res.location;
            }
            catch (Exception)
            {
                var notification = new Notice();
                notification.Message = Properties.Resources.RS_WebserviceNotAvailable;
                DomainEvents.Raise(notification);
                loc = null;
            }
            return loc;
        }

        #region Not in use

        private void PostCodeSearchCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            var res = JsonConvert.DeserializeObject<PostalCodeSearchResult>(e.Result);

            if (res.postalCodes.Length > 0)
            {
                Location loc = res.location;

                MessageBus<PostalCodeSearchResult>.Instance.SendMessage(this, res);
            }
        }

        #endregion
    }

    /// <summary>
    /// Wraps the service's postalCodes array. The location property adapts only the first entry,
    /// and each read builds a new object.
    /// </summary>
    public class PostalCodeSearchResult
    {
        public PostalCodes[] postalCodes { get; set; }

        public Location location {
            get
            {
                // Throws a NullReferenceException if postalCodes was absent from the JSON and so
                // left null.
                if (postalCodes.Length > 0)
                {
                    return new PostalCodeToLocationAdapter(postalCodes[0]);
                }
                return null;
            }
            
        }
    }
}
