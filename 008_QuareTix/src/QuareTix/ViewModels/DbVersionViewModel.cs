using System;
using System.Globalization;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The version of the product database as the about boxes show it.
    /// </summary>
    public class DbVersionViewModel
    {
        public int Version { get; set; }
        public int MinorVersion { get; set; }
        public DateTime UpdatedAt { get; set; }

        /// <summary>
        /// Major and minor version, e.g. "3.5".
        /// </summary>
        public string VersionString
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", Version, MinorVersion); }
        }
    }
}
