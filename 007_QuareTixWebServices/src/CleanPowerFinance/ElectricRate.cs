/*
 * Holds one electric rate row as nine strings, filled by GetRatesListFromXML from child elements
 * of the same names; values such as defaultRate stay as text and are not parsed.
 */
namespace QuareTix.WebServices.CleanPowerFinance
{
    /// <summary>
    /// Electric Rate Data Model
    /// </summary>
    public class ElectricRate
    {
        public string cityName { get; set; }
        public string electricRateName { get; set; }
        public string utilityDescription { get; set; }
        public string electricRateDescription { get; set; }
        public string rateDescription { get; set; }
        public string meteringType { get; set; }
        public string defaultRate { get; set; }
        public string utilityName { get; set; }
        public string electricRateFlag { get; set; }
    }
}
