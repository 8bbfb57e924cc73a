/*
 * Holds the economic inputs for one system (costs, lifetime, financing, consumption, tax status,
 * renewable energy credits) and caches electric rate lists per ZIP code, kept apart for
 * residential and commercial customers. The constructor sets defaults and builds the tax status
 * lists through Retranslate. GetResidentialUtilities and GetCommercialUtilities fetch from
 * CPR_Calls only when their cache is empty or was filled for another ZIP, and on a fresh fetch
 * both reset the shared Utility and Rate fields to 0. The name methods run that lazy lookup first
 * and then reduce each rate list to its Rate strings. NeedNewRates predicts whether the lookup for
 * the current Residential mode would refetch, and FillWrapper copies costs and lifetime into a
 * display wrapper.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Conversion;
using QuareTix.Serialization;
using QuareTix.TelriLor;

namespace QuareTix.CPR_WebService
{
    /// <summary>
    /// Holder class for table economy
    /// </summary>
    public class EconomyNAModel
    {
        private int m_taxStatus;
        private bool _residential;
        private float _systemCosts;
        private float _maitainanceCosts;
        private float _replacementCosts;
        private int _systemLive;
        private int _replacementCycle;
        private bool _payedCash;
        private LoanModel _loan;
        private string _residentialZIP;

        /// <summary>
        /// Rate lists grouped under string keys for ResidentialZIP. It is null until the first
        /// lookup, and it becomes an empty dictionary after a rejected ZIP or an unreachable
        /// endpoint.
        /// </summary>
        private Dictionary<string, List<ElectricRate>> _residentialRates;

        private string _commercialZIP;

        /// <summary>
        /// Commercial counterpart of _residentialRates, paired with CommercialZIP in the same way.
        /// </summary>
        private Dictionary<string, List<ElectricRate>> _commercialRates;

        /// <summary>
        /// Utility and Rate are shared by both rate caches, so a fresh fetch on either side resets
        /// both to 0.
        /// </summary>
        private int _utility;
        private int _rate;
        private bool _kierVerbraucheinabe;
        private float _elecricityBill;
        private int[] _consumption;
        private float _priceEscalation;
        private float _yearlyIncome;
        private List<TaxStatus> _taxStatusesCommercial;
        private List<TaxStatus> _taxStatusesResidential;
        private bool _optionalIncentives;
        private bool _RECsAnticipated;
        private RenewableEnergyCredit _REC;

        /// <summary>
        /// The ZIPs start empty and both caches start null, so the first Get call fetches for any
        /// ZIP it is given.
        /// </summary>
        public EconomyNAModel()
        {
            Residential = true;
            PayedCash = true;
            SystemCosts = 10000;
            MaitainanceCosts = 0;
            ReplacementCosts = 0;
            SystemLive = 20;
            ReplacementCycle = 15;
            KeineVerbrauchseingabe = true;
            ElecricityBill = 1000;
            // Twelve zero entries, filled in later by whoever sets Consumption.
            Consumption = new int[12];
            PriceEscalation = 4;
            YearlyIncome = 0;
            // This must run here, before anything reads TaxStatusesResidential or
            // TaxStatusesCommercial, because both lists stay null until Retranslate assigns them.
            Retranslate();
            OptionalIncentives = false;
            Loan = new LoanModel();
            Utility = 0;
            Rate = 0;
            TaxStatus = 0;
            RECsAnticipated = false;
            REC = new RenewableEnergyCredit();
            ResidentialZIP = string.Empty;
            CommercialZIP = string.Empty;
        }
        /// <summary>
        /// Replaces both lists with new objects. Name is read from the resources on each call,
        /// while XML_Name stays fixed, so calling it again refreshes the display names without
        /// changing the serialized ones.
        /// </summary>
        public void Retranslate()
        {
            TaxStatusesResidential = new List<TaxStatus>{
                new TaxStatus{Name= Properties.Resources.RS_Tax_Single, XML_Name="Single"},
                new TaxStatus{Name= Properties.Resources.RS_Tax_FillingJoint, XML_Name="Filling Jointly"},
                new TaxStatus{Name= Properties.Resources.RS_Tax_FillingSeparate, XML_Name="Filling Separately"},
                new TaxStatus{Name= Properties.Resources.RS_Tax_HouseholdHead, XML_Name="Household Head"},
            };
            TaxStatusesCommercial = new List<TaxStatus>{
                new TaxStatus{Name = Properties.Resources.RS_Tax_Corporation, XML_Name="Corporation"},
                new TaxStatus{Name = Properties.Resources.RS_Tax_NonProfit, XML_Name="Non Profit Organization (State and Local)"},
            };
        }

        /// <summary>
        /// Gets/sets the Resdiential value.
        /// </summary>
        public bool Residential
        {
            get { return _residential; }

            set { _residential = value; }
        }

        /// <summary>
        /// Gets/sets the System costs.
        /// </summary>
        public float SystemCosts
        {
            get { return _systemCosts; }

            set { _systemCosts = value; }
        }

        /// <summary>
        /// Gets/sets the Maitainance costs.
        /// </summary>
        public float MaitainanceCosts
        {
            get { return _maitainanceCosts; }

            set { _maitainanceCosts = value; }
        }

        /// <summary>
        /// Gets/sets the Replacement costs.
        /// </summary>
        public float ReplacementCosts
        {
            get { return _replacementCosts; }

            set { _replacementCosts = value; }
        }

        /// <summary>
        /// Gets/sets the System live.
        /// </summary>
        public int SystemLive
        {
            get { return _systemLive; }

            set { _systemLive = value; }
        }

        /// <summary>
        /// Gets/sets the Replacement cycle.
        /// </summary>
        public int ReplacementCycle
        {
            get { return _replacementCycle; }

            set { _replacementCycle = value; }
        }

        /// <summary>
        /// Gets/sets the Payed cash.
        /// </summary>
        public bool PayedCash
        {
            get { return _payedCash; }

            set { _payedCash = value; }
        }

        /// <summary>
        /// Gets/sets the Loan.
        /// </summary>
        public LoanModel Loan
        {
            get { return _loan; }

            set { _loan = value; }
        }

        /// <summary>
        /// Gets/sets the Residential ZIP.
        /// </summary>
        public string ResidentialZIP
        {
            get { return _residentialZIP; }

            set { _residentialZIP = value; }
        }

        /// <summary>
        /// Returns the cache as it is, without the lazy fetch, so the result may be null.
        /// WriteResidentialUtilities swaps the cache without touching ResidentialZIP, so a later
        /// Get call still compares against the stored ZIP.
        /// </summary>
        internal Dictionary<string, List<ElectricRate>> ReadResidentialUtilities()
        {
            return _residentialRates;
        }

        internal void WriteResidentialUtilities(Dictionary<string, List<ElectricRate>> value)
        {
            _residentialRates = value;
        }

        /// <summary>
        /// Get the residential utilities (lazy loaded).
        /// </summary>
        public Dictionary<string, List<ElectricRate>> GetResidentialUtilities(string ModelZIP)
        {
            // A refetch happens when the cache is null or the ZIP differs. With rates cached for
            // "12345", a call with "12345" returns them unchanged and a call with "54321" fetches
            // again. A rejected ZIP clears ResidentialZIP, so every later call with that same ZIP
            // goes through this branch again.
            if (_residentialRates == null || ResidentialZIP != ModelZIP)
            {
                try
                {
                    if (IsZipCodeOk(ModelZIP))
                    {
                        // The second argument true asks for residential rates. The commercial path
                        // passes false.
                        _residentialRates = CPR_Calls.GetElectricRateList(ModelZIP, true);
                        ResidentialZIP = ModelZIP;
                        // The indices go back to 0 so that a selection made against the previous
                        // list is not carried over to the new one.
                        Utility = 0;
                        Rate = 0;
                    }
                    else
                    {
                        // An invalid ZIP leaves an empty dictionary rather than null, so the name
                        // projection below yields an empty result instead of failing.
                        _residentialRates = new Dictionary<string, List<ElectricRate>>();
                        ResidentialZIP = string.Empty;
                    }
                }
                catch (EndpointNotFoundException ex)
                {
                    // The cache is emptied and the ZIP cleared before rethrowing, so the next call
                    // retries the fetch. Any other exception type passes through without this
                    // reset and leaves the previous cache and ZIP in place.
                    _residentialRates = new Dictionary<string, List<ElectricRate>>();
                    ResidentialZIP = "";
                    throw ex;
                }
            }
            return _residentialRates;
        }

        /// <summary>
        /// Residential Utility Names
        /// </summary>
        public Dictionary<string, List<string>> ResidentialUtilitiesNames(string ModelZIP)
        {
            // Called for its side effect on _residentialRates, which the loop then reads directly.
            // If the lookup throws, this method throws too.
            GetResidentialUtilities(ModelZIP);
            Dictionary<string, List<string>> germanThings = new Dictionary<string, List<string>>();
            // Each key is kept and its rates are reduced to their Rate strings, in list order. For
            // example, key "X" with two rates "A" and "B" becomes "X" → ["A", "B"]. Keys come from
            // a dictionary, so Add cannot hit a duplicate.
            foreach (KeyValuePair<string, List<ElectricRate>> data in _residentialRates)
            {
                List<string> strings = new List<string>();
                foreach (ElectricRate electricRate in data.Value)
                {
                    strings.Add(electricRate.Rate);
                }
                germanThings.Add(data.Key, strings);
            }
            return germanThings;
        }

        /// <summary>
        /// Gets/sets the Commercial ZIP.
        /// </summary>
        public string CommercialZIP
        {
            get { return _commercialZIP; }

            set { _commercialZIP = value; }
        }

        /// <summary>
        /// Returns the commercial cache without fetching, so the result may be null.
        /// </summary>
        internal Dictionary<string, List<ElectricRate>> ReadCommercialUtilities()
        {
            return _commercialRates;
        }

        /// <summary>
        /// Replaces the commercial cache but leaves CommercialZIP as it was.
        /// </summary>
        internal void WriteCommercialUtilities(Dictionary<string, List<ElectricRate>> value)
        {
            _commercialRates = value;
        }

        /// <summary>
        /// Get the commercial utilities (lazy loaded).
        /// </summary>
        public Dictionary<string, List<ElectricRate>> GetCommercialUtilities(string ModelZIP)
        {

            // Same lazy rule as the residential lookup. A fresh fetch here also resets the Utility
            // and Rate selection used on the residential side.
            if (_commercialRates == null || CommercialZIP != ModelZIP)
            {
                try
                {
                    if (IsZipCodeOk(ModelZIP))
                    {
                        _commercialRates = CPR_Calls.GetElectricRateList(ModelZIP, false);
                        CommercialZIP = ModelZIP;
                        Utility = 0;
                        Rate = 0;
                    }
                    else
                    {
                        _commercialRates = new Dictionary<string, List<ElectricRate>>();
                        CommercialZIP = string.Empty;
                    }
                }
                catch (EndpointNotFoundException ex)
                {
                    _commercialRates = new Dictionary<string, List<ElectricRate>>();
                    CommercialZIP = "";
                    throw ex;
                }
            }
            return _commercialRates;
        }
        /// <summary>
        /// Commercial Utility names
        /// </summary>
        public Dictionary<string, List<string>> CommercialUtilitiesNames(string ModelZIP)
        {
            // The projection below reads _commercialRates after this call has refreshed it.
            GetCommercialUtilities(ModelZIP);
            Dictionary<string, List<string>> germanThings = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, List<ElectricRate>> data in _commercialRates)
            {
                List<string> strings = new List<string>();
                foreach (ElectricRate electricRate in data.Value)
                {
                    strings.Add(electricRate.Rate);
                }
                germanThings.Add(data.Key, strings);
            }
            return germanThings;
        }
        /// <summary>
        /// Applies the same condition as the matching lazy getter, chosen by Residential, so true
        /// means the next Get call would go to the refetch branch. After a rejected ZIP the stored
        /// ZIP is empty, so this keeps returning true for that ZIP.
        /// </summary>
        public bool NeedNewRates(string ModelZIP)
        {
            if (Residential)
                return _residentialRates == null || ResidentialZIP != ModelZIP;
            else return _commercialRates == null || CommercialZIP != ModelZIP;
        }

        /// <summary>
        /// Gets/sets the Utility.
        /// </summary>
        public int Utility
        {
            get { return _utility; }

            set { _utility = value; }
        }

        /// <summary>
        /// Gets/sets the Rate.
        /// </summary>
        public int Rate
        {
            get { return _rate; }

            set { _rate = value; }
        }

        /// <summary>
        /// Gets/sets the Kier verbraucheinabe.
        /// </summary>
        public bool KeineVerbrauchseingabe
        {
            get { return _kierVerbraucheinabe; }

            set { _kierVerbraucheinabe = value; }
        }

        /// <summary>
        /// Gets/sets the Elecricity Bill.
        /// </summary>
        public float ElecricityBill
        {
            get { return _elecricityBill; }

            set { _elecricityBill = value; }
        }

        /// <summary>
        /// Gets/sets the Consumption.
        /// </summary>
        public int[] Consumption
        {
            get { return _consumption; }

            set { _consumption = value; }
        }

        /// <summary>
        /// Gets/sets the Price escalation.
        /// </summary>
        public float PriceEscalation
        {
            get { return _priceEscalation; }

            set { _priceEscalation = value; }
        }

        /// <summary>
        /// Gets/sets the Yearly income.
        /// </summary>
        public float YearlyIncome
        {
            get { return _yearlyIncome; }

            set { _yearlyIncome = value; }
        }

        /// <summary>
        /// Gets/sets the Tax statuses commercial.
        /// </summary>
        public List<TaxStatus> TaxStatusesCommercial
        {
            get { return _taxStatusesCommercial; }

            set { _taxStatusesCommercial = value; }
        }

        /// <summary>
        /// Gets/sets the Tax statuses resdiential.
        /// </summary>
        public List<TaxStatus> TaxStatusesResidential
        {
            get { return _taxStatusesResidential; }

            set { _taxStatusesResidential = value; }
        }

        /// <summary>
        /// Gets/sets the Tax status.
        /// </summary>
        public int TaxStatus
        {
            get
            {
                return m_taxStatus;
            }
            set
            {
                m_taxStatus = value;
            }
        }

        /// <summary>
        /// Gets/sets the Optional incentives.
        /// </summary>
        public bool OptionalIncentives
        {
            get { return _optionalIncentives; }

            set { _optionalIncentives = value; }
        }

        /// <summary>
        /// Gets/sets the RECs anticipated.
        /// </summary>
        public bool RECsAnticipated
        {
            get { return _RECsAnticipated; }

            set { _RECsAnticipated = value; }
        }

        /// <summary>
        /// Gets/sets the REC.
        /// </summary>
        public RenewableEnergyCredit REC
        {
            get { return _REC; }

            set { _REC = value; }
        }
        /// <summary>
        /// Only SystemCosts, SystemLive and MaitainanceCosts are copied. SystemLive is inserted as
        /// the argument of the RS_Jahre format string, and the two costs go through
        /// ToDisplayString.
        /// </summary>
        public void FillWrapper(IEconomyWrapper economyWrapper)
        {
            economyWrapper.NettoInvestitionskosten.Wert = ConversionExtensions.ToDisplayString(SystemCosts);
            economyWrapper.Betrachtungszeitraum.Wert = string.Format(Properties.Resources.RS_Jahre, SystemLive.ToString());
            economyWrapper.BetriebskostenJaehrl.Wert = ConversionExtensions.ToDisplayString(MaitainanceCosts);
        }
        /// <summary>
        /// Zipcode check
        /// </summary>
        public bool IsZipCodeOk(string zip)
        {
            int dummy;
            // TryParse with default settings returns false for null, so Length is never read on a
            // null ZIP. It also accepts a sign and surrounding whitespace, so "-1234" and " 1234"
            // pass both checks. "01234" passes, "1234" fails the length check, and "12a45" fails
            // the parse.
            if (!int.TryParse(zip, out dummy))
                return false;
            else if (zip.Length != 5)
                return false;


            return true;
        }

    }
}
