namespace QuareTix.WebServices.GeoNames
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Web;


    /// <summary>Parameter to set the format of generated names</summary>
    [DataContract]
    public enum GeoStyle
    {
        /// <summary>Short</summary>
        [EnumMember(Value = "short")]
        Short = 1,

        /// <summary>Medium</summary>
        [EnumMember(Value = "medium")]
        Medium = 2,

        /// <summary>Long</summary>
        [EnumMember(Value = "long")]
        Long = 3,

        /// <summary>Full</summary>
        [EnumMember(Value = "full")]
        Full = 4
    }

    /// <summary>
    /// Service API for accessing the RESTful GeoNames web service.
    /// </summary>
    [ServiceContract]
    public interface IGeoNamesClient
    {
        /// <summary>Performs a search using the given filters.</summary>
        /// <param name="postalCode">
        /// Parameter for postalcode (e.g. = search postalcode "10"), postalcode_startsWith 
        /// (e.g. = postalcode that starts with "10"), placename and placename_startsWith
        /// </param>
        /// <param name="postalCodeStartsWith">
        /// is only matched when country code is US, GB, CA and DE - requires postal code database</param>
        /// <param name="placeName">as postalcode</param>
        /// <param name="placeNameStartsWith">as postalcode_</param>
        /// <param name="country">
        /// two letter ISO 3166-1 country code - if not present all countries are searched
        /// </param>
        /// <param name="countryBias">
        /// two letter ISO 3166-1 country code in which the result is biased, i.e. that have more 
        /// importance over the countries otherwise included in the result.
        /// </param>
        /// <param name="style">Set the amount of information to return</param>
        /// <param name="maxRows">Maximum number of rows in the response</param>
        /// <returns>List of postal codes that match the given filters</returns>
        [OperationContract(Name = "postalCodeSearchJSON")]
        [WebInvoke(UriTemplate = "postalCodeSearchJSON?postalcode={postalCode}" +
            "&postalcode_startsWith={postalCodeStartsWith}&placename={placeName}" +
            "&placename_startsWith={placeNameStartsWith}&country={country}&countryBias={countryBias}" +
            "&style={style}&maxRows={maxRows}&username=sampleuser",
            Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        GeoPostalCodeListResponse SearchPostalCodes(
            string postalCode,
            string postalCodeStartsWith,
            string placeName,
            string placeNameStartsWith,
            string country,
            string countryBias,
            GeoStyle style,
            int maxRows);
    }
}
