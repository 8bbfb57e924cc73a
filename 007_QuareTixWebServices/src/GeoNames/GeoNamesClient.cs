using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace QuareTix.WebServices.GeoNames
{
    /// <summary>
    /// Proxy client for using the GeoNames web services interface.
    /// </summary>
    public class GeoNamesClient : ClientBase<IGeoNamesClient>, IGeoNamesClient
    {
        /// <summary>
        /// Every instance targets this base address (appSetting GeoNamesServiceUrl, else the public
        /// host); the operation path comes from the IGeoNamesClient contract.
        /// </summary>
        private static readonly EndpointAddress EndPoint = new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["GeoNamesServiceUrl"] ?? "http://api.geonames.org");
        private static readonly WebHttpBinding Binding = null;
        private static readonly System.Globalization.NumberFormatInfo NumberFormatInfo = null;

        static GeoNamesClient()
        {
            Binding = new WebHttpBinding();
            // Responses larger than 128 KB (131072 bytes) are rejected, which limits how many
            // full-style rows can come back.
            Binding.MaxReceivedMessageSize = 128 * 1024;

            NumberFormatInfo = new System.Globalization.NumberFormatInfo();
            // An empty group separator keeps numbers like 1000 from being formatted as "1,000" in
            // request values.
            NumberFormatInfo.NumberGroupSeparator = string.Empty; // Some requests currently use invariant culture, which use a group separator
        }

        public GeoNamesClient() : base(Binding, EndPoint)
        {
            Endpoint.Behaviors.Add(new System.ServiceModel.Description.WebHttpBehavior());
        }

        private string _LastErrorMessage;
        /// <summary>
        /// Obtains the error message from the last call to the web service API
        /// </summary>
        public string LastErrorMessage
        {
            get { return _LastErrorMessage; }
        }

        #region IGeoNamesClient Members

        GeoPostalCodeListResponse IGeoNamesClient.SearchPostalCodes(string postalCode, string postalCodeStartsWith, string placeName,
            string placeNameStartsWith, string country, string countryBias, GeoStyle style, int maxRows)
        {
            // Explicit interface member so the flat parameter list is reachable only through the
            // interface, leaving the criteria overload as the public entry point.
            return base.Channel.SearchPostalCodes(postalCode, postalCodeStartsWith, placeName,
                placeNameStartsWith, country, countryBias, style, maxRows);
        }

        #endregion

        /// <summary>
        /// Declared but never raised by this class.
        /// </summary>
        public event EventHandler PostalCodeSearchCompleted;

        /// <summary>
        /// Search for postal code and city by using the geonames web service.
        /// http://www.geonames.org/export/geonames-search.html
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public GeoPostalCodeListResponse SearchPostalCodes(GeoPostalCodeSearchCriteria criteria)
        {
            if (criteria == null) throw new ArgumentNullException("criteria");

            // MaxRows and Style always carry the defaults from GeoPostalCodeSearchCriteria unless
            // the caller changed them.
            return base.Channel.SearchPostalCodes(criteria.PostalCode, criteria.PostalCodeStartsWith,
                criteria.PlaceName, criteria.PlaceNameStartsWith, criteria.Country,
                criteria.CountryBias, criteria.Style, criteria.MaxRows);
        }
    }
}
