/*
 * Wraps the postal code list of a GeoNames reply so callers can enumerate the response directly.
 * The list arrives under either the JSON or the XML member name, and enumeration yields nothing
 * when neither was filled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuareTix.WebServices.GeoNames
{
    /// <summary>
    /// Geo Postal Code information
    /// </summary>
    [DataContract]
    public class GeoPostalCodeListResponse : IEnumerable<GeoPostalCode>
    {
        /// <summary>
        /// Prefers the JSON list and returns null when neither field was deserialized.
        /// </summary>
        public List<GeoPostalCode> PostalCodes { get { return _postalcodes != null ? _postalcodes : _postalcodes2; } }


        [DataMember(Name = "postalcodes")] // JSON
        List<GeoPostalCode> _postalcodes = null;

        [DataMember(Name = "postalCodes")] // XML
        List<GeoPostalCode> _postalcodes2 = null;

        public IEnumerator<GeoPostalCode> GetEnumerator()
        {
            // The empty fallback lets foreach run over a reply that has no postal codes.
            if (this.PostalCodes != null) return this.PostalCodes.GetEnumerator();
            return Enumerable.Empty<GeoPostalCode>().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<GeoPostalCode>)this).GetEnumerator();
        }
    }
}
