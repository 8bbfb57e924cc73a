/*
 * Holds one postal address as six text fields (street and number, postal code, city, state,
 * country, and Anschrift), each a ValueClass<string> built with an empty string and a label text.
 */
using System;
using QuareTix.Common;
using QuareTix.Common.Mvvm;
using QuareTix.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;
using QuareTix.WebServices;
using QuareTix.WebServices.Contracts;
using QuareTix.Contracts.Logging;

namespace QuareTix.PVexpress.Deklarationen
{
    [Serializable]
    public class Adresse
    {
        #region Constructors
        /// <summary>
        /// Creates all six fields, so a newly constructed instance has no null property.
        /// </summary>
        public Adresse()
        {
            RoadAndNumber = new ValueClass<string>("", "Straße/Hausnr:");
            ZIPCode = new ValueClass<string>("", "PLZ / Postal Code:");
            City = new ValueClass<string>("", "Ort:");
            State = new ValueClass<string>("", "Staat:");
            Country = new ValueClass<string>("", "Land:");
            // Anschrift is filled separately; nothing shown here builds it from the other fields.
            Anschrift = new ValueClass<string>("", "Anschrift:");
        }
        #endregion
        #region Public Properties

        public ValueClass<string> RoadAndNumber { get; set; }
        public ValueClass<string> Country { get; set; }
        public ValueClass<string> ZIPCode { get; set; }
        public ValueClass<string> City { get; set; }
        public ValueClass<string> State { get; set; }
        public ValueClass<string> Anschrift { get; set; }

        #endregion Public Properties
    }
}
