using System;

namespace QuareTix.WebServices.GeoNames
{
    public class GeoPostalCodeSearchCriteria
    {
        private GeoStyle _Style;

        public GeoPostalCodeSearchCriteria()
        {
            // Defaults sent when the caller sets nothing: ten rows and the full style.
            MaxRows = 10;
            Style = GeoStyle.Full;
        }

        /// <summary>
        /// exact postalcode
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// first part of the postalcode e.g. 113% returns all codes that start with 113
        /// </summary>
        public string PostalCodeStartsWith { get; set; }

        /// <summary>
        /// exact placename
        /// </summary>
        public string PlaceName { get; set; }

        /// <summary>
        /// first part of the place name
        /// </summary>
        public string PlaceNameStartsWith { get; set; }

        /// <summary>
        /// ISO-3166 Two letter iso code e.g. AU, US, CA, NZ, etc.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// ISO-3166 Two letter iso code e.g. AU, US, CA, NZ, etc.
        /// </summary>
        public string CountryBias { get; set; }

        /// <summary>
        /// Indicates the number of rows to return. Defaults to 10.
        /// </summary>
        public int MaxRows { get; set; }

        /// <summary>
        /// Indicates the return data as Short or Full XML JSOn tags
        /// </summary>
        public GeoStyle Style
        {
            get
            {
                return _Style;
            }
            set
            {
                // Rejects values cast from integers that are not named members of GeoStyle, such
                // as (GeoStyle)99.
                if (!Enum.IsDefined(typeof(GeoStyle), value))
                    throw new ArgumentException("Style was an invalid enumeration");

                _Style = value; 
            }
        }
    }
}
