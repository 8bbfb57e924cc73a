/*
 * Holds one utility rate entry as seven independent string properties with no validation or
 * defaults, so each stays null until set. EconomyNAPersistierung copies them field by field to and
 * from ElectricRatePersitierungsModel, and uses Utility to regroup loaded rates.
 */
using QuareTix.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms.Design;

namespace QuareTix.CPR_WebService
{
    public class ElectricRate
    {
        private string _utility;
        /// <summary>
        /// Serves as the dictionary key when loaded rates are regrouped. Rates with equal text end
        /// up in one list, and a null value cannot be used as a key.
        /// </summary>
        public string Utility
        {
            get { return _utility; }
            set { _utility = value; }
        }
        private string _utilityShortName;
        public string UtilityShort
        {
            get { return _utilityShortName; }
            set { _utilityShortName = value; }
        }

        private string _rate;
        public string Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        private string _rateShortName;
        public string RateShort
        {
            get { return _rateShortName; }
            set { _rateShortName = value; }
        }

        private string _rateDesciption;
        public string RateDesciption
        {
            get { return _rateDesciption; }
            set { _rateDesciption = value; }
        }

        private string _meteringType;
        public string MeteringType
        {
            get { return _meteringType; }
            set { _meteringType = value; }
        }

        private string _defaultRate;
        public string DefaultRate
        {
            get { return _defaultRate; }
            set { _defaultRate = value; }
        }


    }
}
