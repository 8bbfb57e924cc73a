/*
 * Maps one GeoNames postal code result, filled by DataContract deserialization from either JSON or
 * XML replies. Postal code and place name each get two private fields whose member names differ
 * only in case, and the public read-only property returns whichever one was filled. Every other
 * value has a single member name. Properties only expose private fields and have no setters, so
 * the values come from deserialization alone.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace QuareTix.WebServices.GeoNames
{
    /// <summary>
    /// Geo Postal Code information
    /// </summary>
    [DataContract]
    public class GeoPostalCode
    {
        /// <summary>
        /// Member names are matched case-sensitively, so "postalcode" and "postalCode" bind
        /// separate fields; when both are set, PostalCode prefers this one.
        /// </summary>
        [DataMember(Name = "postalcode")] // JSON
        string _postalcode = null;

        [DataMember(Name = "postalCode")] // XML
        string _postalcode2 = null;

        /// <summary>
        /// Returns either the property from the XML or JSON
        /// </summary>
        public string PostalCode { get { return (_postalcode != null ? _postalcode : _postalcode2); } }


        /// <summary>
        /// Same pairing as the postal code: PlaceName returns this field when it is set, else the
        /// "placeName" one.
        /// </summary>
        [DataMember(Name = "placename")] // JSON
        string _placename = null;

        [DataMember(Name = "placeName")] // XML
        string _placename2 = null;

        /// <summary>
        /// Returns either the property from the XML or JSON
        /// </summary>
        public string PlaceName { get { return (_placename != null ? _placename : _placename2); } }


        [DataMember(Name = "countryCode")]
        string _countryCode = null;
        public string CountryCode { get { return _countryCode; } }


        /// <summary>
        /// If the reply has no lat member, Latitude keeps 0d, the same value as a real zero
        /// coordinate.
        /// </summary>
        [DataMember(Name = "lat")]
        double _latitude = 0d;
        public double Latitude { get { return _latitude; } }


        [DataMember(Name = "lng")]
        double _longitude = 0d;
        public double Longitude { get { return _longitude; } }


        [DataMember(Name = "adminCode1")]
        string _adminCode1 = null;
        public string AdminCode1 { get { return _adminCode1; } }


        [DataMember(Name = "adminName1")]
        string _adminName1 = null;
        public string AdminName1 { get { return _adminName1; } }


        [DataMember(Name = "adminCode2")]
        string _adminCode2 = null;
        public string AdminCode2 { get { return _adminCode2; } }


        [DataMember(Name = "adminName2")]
        string _adminName2 = null;
        public string AdminName2 { get { return _adminName2; } }


        [DataMember(Name = "adminCode3")]
        string _adminCode3 = null;
        public string AdminCode3 { get { return _adminCode3; } }


        [DataMember(Name = "adminName3")]
        string _adminName3 = null;
        public string AdminName3 { get { return _adminName3; } }


        [DataMember(Name = "adminCode4")]
        string _adminCode4 = null;
        public string AdminCode4 { get { return _adminCode4; } }


        [DataMember(Name = "adminName4")]
        string _adminName4 = null;
        public string AdminName4 { get { return _adminName4; } }


        /// <summary>
        /// Distance also stays 0d when the reply carries no distance member.
        /// </summary>
        [DataMember(Name = "distance")]
        double _distance = 0d;
        public double Distance { get { return _distance; } }

    }
}
