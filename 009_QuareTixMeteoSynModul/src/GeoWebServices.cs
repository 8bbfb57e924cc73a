/*
 * Calls a geo web service whose base address comes from settings and turns its replies into small
 * result types. Latitude and longitude go into each URL with the invariant culture, so decimals
 * always use a point. GetTimeZoneFor and GetAltitudeFor signal failure by returning -999 and
 * updating ResultIsOk and LastErrorMessage. GetCountrySubDivision and FindNearBy return null and
 * set those fields only on failure. The boundary and country-code calls let exceptions reach the
 * caller.
 */
using System;
using System.Globalization;
using log4net;
using Newtonsoft.Json;
using QuareTix.MeteoSynModul.Properties;

namespace QuareTix.MeteoSynModul
{
    public class GeoTimeZone
    {
        [JsonProperty(PropertyName = "gmtOffset")]
        public double TZone { get; set; }

        [JsonProperty(PropertyName = "countryCode")]
        public string Iso2 { get; set; }

        /// <summary>
        /// Present in error replies. A null Status is read as success by GetTimeZoneFor.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public Status Status { get; set; }
    }

    public class GeoSubDivision
    {
        [JsonProperty(PropertyName = "countryCode")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "adminName1")]
        public string State { get; set; }
    }

    public class Near
    {
        [JsonProperty(PropertyName = "geonames")]
        public Nears[] Nears { get; set; }

        /// <summary>
        /// "xxx" stands for no nearby results, whether the array is missing or empty.
        /// </summary>
        public string Country
        {
            get
            {
                if (Nears == null || Nears.Length == 0)
                {
                    return "xxx";
                }
                // Only the first nearby entry is used.
                return Nears[0].Country;
            }
        }
    }

    public class Nears
    {
        [JsonProperty(PropertyName = "countryCode")]
        public string Country { get; set; }
    }

    public class GeoWebServices
    {
        /// <summary>
        /// Shared by the lookups below, these fields describe only the latest call that set them,
        /// so read them right after that call.
        /// </summary>
        private string _lastErrorMessage;
        private bool _resultIsOk;

        public bool ResultIsOk { get { return _resultIsOk; } }

        public string LastErrorMessage { get { return _lastErrorMessage; }}

        public CountryBoundingBox[] GetBoxesForAllCountries()
        {
            // Uses the same endpoint as GetBoxForCountry, with an empty code in place of the
            // country segment.
            return GetBoundings(string.Empty);
        }

        private CountryBoundingBox[] GetBoundings(string iso2)
        {
            var proxyWebClient = new ProxyfiedWebClient();
            var url = string.Format(Settings.Default.GeoServices + "/Boundings/{0}", iso2);
            // No try block here, so download and parse errors go to the caller.
            var json = proxyWebClient.DownloadString(url);
            var result = JsonConvert.DeserializeObject<CountryBoundingBoxSearchResult>(json);
            return result.CountryBoundings;
        }

        public CountryBoundingBox[] GetBoxForCountry(string iso2)
        {
            return GetBoundings(iso2);
        }

        /// <summary>
        /// Returns the service's gmtOffset. On a service error or any exception, it returns -999
        /// with ResultIsOk false and the message kept in LastErrorMessage.
        /// </summary>
        public double GetTimeZoneFor(double lat, double lon)
        {
            try
            {
                var proxyWebClient = new ProxyfiedWebClient();
                var serviceUri = GetTimeZoneUri(lat, lon);
                var json = proxyWebClient.DownloadString(serviceUri);
                var serverResult = JsonConvert.DeserializeObject<GeoTimeZone>(json);
                // A reply without a status object counts as success.
                if (serverResult.Status == null)
                {
                    _resultIsOk = true;
                    return serverResult.TZone;
                }
                _resultIsOk = false;
                _lastErrorMessage = serverResult.Status.Message;
                return -999;
            } catch(Exception e)
            {
                _lastErrorMessage = e.Message;
                _resultIsOk = false;
                return -999;
            }
        }
        private Uri GetTimeZoneUri(double lat, double lon)
        {
            // For lat 47.5 and lon 8.25, the path ends in /timezone/47.5/8.25 regardless of the
            // current culture.
            var url = new Uri(string.Format(CultureInfo.InvariantCulture, Settings.Default.GeoServices + "/timezone/{0}/{1}", lat, lon));
            return url;
        }

        /// <summary>
        /// A successful call returns the parsed reply without changing ResultIsOk, so the flag
        /// still shows an earlier call's outcome.
        /// </summary>
        public GeoSubDivision GetCountrySubDivision(double lat, double lon)
        {
            string url = GetLocationUrl(lat, lon);
            ProxyfiedWebClient proxyWebClient;
            Uri serviceUri;
            string json;
            GeoSubDivision serverResult;
            try
            {
                proxyWebClient = new ProxyfiedWebClient();
                serviceUri = new Uri(url);
                json = proxyWebClient.DownloadString(serviceUri);
                serverResult = JsonConvert.DeserializeObject<GeoSubDivision>(json);
                return serverResult;
            }
            catch (Exception e)
            {
                _lastErrorMessage = e.Message;
                _resultIsOk = false;
                return null;
            }
        }

        /// <summary>
        /// Any download or parse exception returns null. A reply with no nearby entries still
        /// returns an object, whose Country is "xxx".
        /// </summary>
        public Near FindNearBy(double lat, double lon)
        {
            string url = FindNearByUrl(lat, lon);
            ProxyfiedWebClient proxyWebClient;
            Uri serviceUri;
            string json;
            Near serverResult;
            try
            {
                proxyWebClient = new ProxyfiedWebClient();
                serviceUri = new Uri(url);
                json = proxyWebClient.DownloadString(serviceUri);
                serverResult = JsonConvert.DeserializeObject<Near>(json);
                return serverResult;
            }
            catch (Exception e)
            {
                _lastErrorMessage = e.Message;
                _resultIsOk = false;
                return null;
            }
        }

        private static string GetLocationUrl(double lat, double lon)
        {
            var url = string.Format(CultureInfo.InvariantCulture, Settings.Default.GeoServices + "/CountrySubdivision/{0}/{1}", lat, lon);
            return url;
        }

        private static string FindNearByUrl(double lat, double lon)
        {
            var url = string.Format(CultureInfo.InvariantCulture, Settings.Default.GeoServices + "/FindNearBy/{0}/{1}", lat, lon);
            return url;
        }
 
        public string GetCountryCode(double lat, double lon)
        {            
            var url = string.Format(CultureInfo.InvariantCulture, Settings.Default.GeoServices + "/CountryCode/{0}/{1}", lat, lon);
            var proxyWebClient = new ProxyfiedWebClient();
            // Trims newlines and then carriage returns from both ends. "DE\r\n" becomes "DE".
            var result = proxyWebClient.DownloadString(url).Trim(new char[] { '\n' }).Trim(new char[] { '\r' });
            // Any reply still longer than two characters after trimming is treated as no country,
            // and the empty string is returned.
            if (result.Length > 2)
            {
                return string.Empty;
            }   
            return result;
        }

        /// <summary>
        /// Same pattern as GetTimeZoneFor, reading the topo reply's altitude. Callers treat -999 as
        /// failure.
        /// </summary>
        public double GetAltitudeFor(double lat, double lon)
        {
            try
            {
                var proxyWebClient = new ProxyfiedWebClient();
                var serviceUri = GetTopoSearchUri(lat, lon);
                var json = proxyWebClient.DownloadString(serviceUri);
                var serverResult = JsonConvert.DeserializeObject<TopoResult>(json);
                if (serverResult.Status == null)
                {
                    _resultIsOk = true;
                    return serverResult.Alt;
                }
                _resultIsOk = false;
                _lastErrorMessage = serverResult.Status.Message;
                return -999;
            }
            catch (Exception e)
            {
                _lastErrorMessage = e.Message;
                _resultIsOk = false;
                return -999;
            }
        }

        private Uri GetTopoSearchUri(double lat, double lon)
        {
            var url = new Uri(string.Format(CultureInfo.InvariantCulture, Settings.Default.GeoServices + "/topo/{0}/{1}", lat, lon));
            return url;
        }
    }
}
