/*
 * Saves an EconomyNAModel to an XML file and loads it back, passing through an all-string
 * EconomyNAPersitierungsModel. Save copies each field into the string model: numbers go through
 * ConversionExtensions and some booleans through ToString. It flattens the residential and
 * commercial utility dictionaries into arrays and writes the result with XmlSerializer. Load reads
 * the XML first and then parses each string back into the wrapped model. It rebuilds the utility
 * dictionaries by grouping rates on their Utility text in loadUtilities. The economyNAModel
 * property must be assigned before either call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using QuareTix.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms.Design;
using Conversion;

namespace QuareTix.CPR_WebService
{
    /// <summary>
    /// Its only state is the wrapped model, so one instance can call Save and Load any number of
    /// times.
    /// </summary>
    public class EconomyNAPersistierung
    {
        private EconomyNAModel _economyNAModel;
        /// <summary>
        /// Save and Load use this without a null check, so a null value makes either call throw
        /// NullReferenceException.
        /// </summary>
        public EconomyNAModel economyNAModel
        {
            get { return _economyNAModel; }
            set { _economyNAModel = value; }
        }

        /// <summary>
        /// StreamWriter creates the file or truncates an existing one, so a save fully replaces any
        /// earlier content at fileName.
        /// </summary>
        public void Save(string fileName)
        {
            EconomyNAPersitierungsModel model = new EconomyNAPersitierungsModel();

            // bool.ToString gives "True" or "False". Convert.ToBoolean in Load parses these back
            // without regard to case.
            model.Residential = economyNAModel.Residential.ToString();
            model.SystemCosts = ConversionExtensions.ToInvariantString(economyNAModel.SystemCosts);
            model.MaitainanceCosts = ConversionExtensions.ToInvariantString(economyNAModel.MaitainanceCosts);
            model.ReplacementCosts = ConversionExtensions.ToInvariantString(economyNAModel.ReplacementCosts);
            model.SystemLive = ConversionExtensions.ToInvariantString((object)economyNAModel.SystemLive);
            model.ReplacementCycle = ConversionExtensions.ToInvariantString((object)economyNAModel.ReplacementCycle);
            model.PayedCash = economyNAModel.PayedCash.ToString();
            model.Utility = ConversionExtensions.ToInvariantString((object)economyNAModel.Utility);
            model.Rate = ConversionExtensions.ToInvariantString((object)economyNAModel.Rate);
            // KeineVerbrauchseingabe is written under the ConsumptionWithBill name and Load reads
            // that element back into the same property, so both names carry one value.
            model.ConsumptionWithBill = ConversionExtensions.ToInvariantString((object)economyNAModel.KeineVerbrauchseingabe);
            model.ElecricityBill = ConversionExtensions.ToInvariantString(economyNAModel.ElecricityBill);
            model.PriceEscalation = ConversionExtensions.ToInvariantString(economyNAModel.PriceEscalation);
            model.YearlyIncome = ConversionExtensions.ToInvariantString(economyNAModel.YearlyIncome);
            model.TaxStatus = ConversionExtensions.ToInvariantString((object)economyNAModel.TaxStatus);
            model.OptionalIncentives = ConversionExtensions.ToInvariantString((object)economyNAModel.OptionalIncentives);

            List<string> cList = new List<string>();
            // Values are written in array order, and Load rebuilds the array in file order, so
            // each index keeps its position.
            foreach (int value in economyNAModel.Consumption)
            {
                cList.Add(ConversionExtensions.ToInvariantString((object)value));
            }
            model.Consumption = cList.ToArray();

            model.Loan = new EconomyNAPersitierungsModelLoan();
            model.Loan.Amount = ConversionExtensions.ToInvariantString((object)economyNAModel.Loan.Amount);
            model.Loan.ExistingLoanRate = ConversionExtensions.ToInvariantString((object)economyNAModel.Loan.ExistingLoanRate);
            model.Loan.Life = ConversionExtensions.ToInvariantString((object)economyNAModel.Loan.Life);
            model.Loan.LoanRate = ConversionExtensions.ToInvariantString((object)economyNAModel.Loan.LoanRate);
            model.Loan.PaymentAmount = ConversionExtensions.ToInvariantString((object)economyNAModel.Loan.PaymentAmount);
            model.Loan.PaymentAmountNotPercentFinanced = economyNAModel.Loan.PaymentAmountNotPercentFinanced.ToString();
            model.Loan.PercentFinanced = ConversionExtensions.ToInvariantString((object)economyNAModel.Loan.PercentFinanced);
            // The loan type is stored as its enum member name, such as "SecuredLoan", not its
            // display Name or xmlName. Load compares against this text.
            model.Loan.LoanType = economyNAModel.Loan.LoanTypeName;

            model.CommercialZIP = economyNAModel.CommercialZIP;
            // When this is null, CommercialUtilities stays null and Load's loadUtilities treats
            // the missing array as empty.
            if (economyNAModel.ReadCommercialUtilities() != null)
            {
               int c = 0;
               // The first pass only sums the list sizes to size the array. For example, {"A": 2
               // rates, "B": 3 rates} gives c = 5.
               foreach (KeyValuePair<string, List<ElectricRate>> pair in economyNAModel.ReadCommercialUtilities())
               {
                   c += pair.Value.Count;
               }
              
               model.CommercialUtilities = new ElectricRatePersitierungsModel[c];
               c = 0;
                // The second pass fills indexes in dictionary enumeration order; in the example,
                // A's rates land at 0–1 and B's at 2–4. The dictionary keys are not written, so
                // Load regroups by each rate's Utility property.
                foreach(List<ElectricRate> utillitiesList in economyNAModel.ReadCommercialUtilities().Values)
                {
                    foreach (ElectricRate er in utillitiesList)
                    {
                        ElectricRatePersitierungsModel patperModel = new ElectricRatePersitierungsModel();
                        patperModel.DefaultRate = er.DefaultRate;
                        patperModel.MeteringType = er.MeteringType;
                        patperModel.Rate = er.Rate;
                        patperModel.RateDesciption = er.RateDesciption;
                        patperModel.RateShort = er.RateShort;
                        patperModel.Utility = er.Utility;
                        patperModel.UtilityShort = er.UtilityShort;
                        model.CommercialUtilities[c] = patperModel;
                        c++;
                    }
                }

            }

            model.ResidentialZIP = economyNAModel.ResidentialZIP;
            // Same count-then-fill flattening as the commercial block, into ResidentialUtilities.
            if (economyNAModel.ReadResidentialUtilities() != null)
            {
                int c = 0;
                foreach (KeyValuePair<string, List<ElectricRate>> pair in economyNAModel.ReadResidentialUtilities())
                {
                    c += pair.Value.Count;
                }

                model.ResidentialUtilities = new ElectricRatePersitierungsModel[c];
                c = 0;
                foreach (List<ElectricRate> utillitiesList in economyNAModel.ReadResidentialUtilities().Values)
                {
                    foreach (ElectricRate er in utillitiesList)
                    {
                        ElectricRatePersitierungsModel patperModel = new ElectricRatePersitierungsModel();
                        patperModel.DefaultRate = er.DefaultRate;
                        patperModel.MeteringType = er.MeteringType;
                        patperModel.Rate = er.Rate;
                        patperModel.RateDesciption = er.RateDesciption;
                        patperModel.RateShort = er.RateShort;
                        patperModel.Utility = er.Utility;
                        patperModel.UtilityShort = er.UtilityShort;
                        model.ResidentialUtilities[c] = patperModel;
                        c++;
                    }
                }

            }

            model.RECsAnticipated = economyNAModel.RECsAnticipated.ToString();
            model.REC = new EconomyNAPersitierungsModelREC();
            model.REC.AmountPerkWh = ConversionExtensions.ToInvariantString(economyNAModel.REC.AmountPerkWh);
            model.REC.Life = ConversionExtensions.ToInvariantString((object)economyNAModel.REC.Life);
            model.REC.Degradation = ConversionExtensions.ToInvariantString(economyNAModel.REC.Degradation);
            model.REC.Taxable = ConversionExtensions.ToInvariantString((object)economyNAModel.REC.Taxable);
            
            // The using block disposes the writer, which flushes and closes the file even if
            // Serialize throws.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                XmlSerializer SerializerObj = new XmlSerializer(typeof(EconomyNAPersitierungsModel));

                // Serialize the class, and close the TextWriter
                SerializerObj.Serialize(writer, model);
            }

        }
        /// <summary>
        /// A missing file returns at once and leaves economyNAModel exactly as it was.
        /// </summary>
        public void Load(string fileName)
        {
            EconomyNAPersitierungsModel model = new EconomyNAPersitierungsModel();

            if (!File.Exists(fileName))
                return;
        
            // Create an instance of the XmlSerializer class;
            // specify the type of object to be deserialized
            XmlSerializer SerializerObj;
            // The whole file is read and the reader closed before any field is assigned, so
            // unreadable XML throws without touching the model. A parse failure further down
            // leaves the fields assigned before it already changed.
            using (TextReader reader = new StreamReader(fileName))
            {
                SerializerObj = new XmlSerializer(typeof(EconomyNAPersitierungsModel));
                model = SerializerObj.Deserialize(reader) as EconomyNAPersitierungsModel;
            }

            // Convert.ToBoolean returns false for a null string, so an absent boolean element
            // reads as false. Text other than "True" or "False" throws FormatException.
            economyNAModel.Residential = Convert.ToBoolean(model.Residential);
            economyNAModel.SystemCosts = ConversionExtensions.ParseSingle(model.SystemCosts);
            economyNAModel.MaitainanceCosts = ConversionExtensions.ParseSingle(model.MaitainanceCosts);
            economyNAModel.ReplacementCosts = ConversionExtensions.ParseSingle(model.ReplacementCosts);
            economyNAModel.SystemLive = ConversionExtensions.ParseInt32(model.SystemLive);
            economyNAModel.ReplacementCycle = ConversionExtensions.ParseInt32(model.ReplacementCycle);
            economyNAModel.PayedCash = Convert.ToBoolean(model.PayedCash);
            economyNAModel.Utility = ConversionExtensions.ParseInt32(model.Utility);
            economyNAModel.Rate = ConversionExtensions.ParseInt32(model.Rate);
            economyNAModel.KeineVerbrauchseingabe = Convert.ToBoolean(model.ConsumptionWithBill);
            economyNAModel.ElecricityBill = ConversionExtensions.ParseSingle(model.ElecricityBill);
            economyNAModel.PriceEscalation = ConversionExtensions.ParseSingle(model.PriceEscalation);
            economyNAModel.YearlyIncome = ConversionExtensions.ParseSingle(model.YearlyIncome);
            economyNAModel.TaxStatus = ConversionExtensions.ParseInt32(model.TaxStatus);
            economyNAModel.OptionalIncentives = Convert.ToBoolean(model.OptionalIncentives);
            
            List<int> cList = new List<int>();
            foreach (string value in model.Consumption)
                cList.Add(ConversionExtensions.ParseInt32(value));
            
            economyNAModel.Consumption =  cList.ToArray();

            // The new LoanModel constructor has already set SecuredLoan as its type and 20 as its
            // Life. The lines below overwrite the numeric fields, while the type is only changed
            // by the loop that follows.
            LoanModel lModel = new LoanModel();
            lModel.Amount = ConversionExtensions.ParseSingle(model.Loan.Amount);
            lModel.ExistingLoanRate = ConversionExtensions.ParseSingle(model.Loan.ExistingLoanRate);
            lModel.Life = ConversionExtensions.ParseInt32(model.Loan.Life);
            lModel.LoanRate = ConversionExtensions.ParseSingle(model.Loan.LoanRate);
            lModel.PaymentAmount = ConversionExtensions.ParseSingle(model.Loan.PaymentAmount);
            lModel.PaymentAmountNotPercentFinanced = Convert.ToBoolean(model.Loan.PaymentAmountNotPercentFinanced);
            lModel.PercentFinanced = ConversionExtensions.ParseSingle(model.Loan.PercentFinanced);

            economyNAModel.Loan = lModel;
            // LoanDict builds fresh entries, so the match compares enum member names as strings.
            // If no entry matches the stored name, no LoanType is assigned here.
            foreach (LoanType lt in LoanModel.LoanDict)
            {
                if (Convert.ToString(lt.TypeEnum) == model.Loan.LoanType)
                {
                     economyNAModel.Loan.LoanType = lt;
                }

            }
                      

            
            economyNAModel.ResidentialZIP = model.ResidentialZIP;
            // loadUtilities returns an empty dictionary for a missing array. Because the write
            // only happens when the dictionary is non-empty, a file with no rates leaves the
            // model's current residential utilities in place.
            Dictionary<string, List<ElectricRate>> rDict = loadUtilities(model.ResidentialUtilities);
            if (rDict.Count > 0) 
                economyNAModel.WriteResidentialUtilities(rDict);

            economyNAModel.CommercialZIP = model.CommercialZIP;
            // Same rule as the residential block: an empty result leaves the existing commercial
            // utilities untouched.
            Dictionary<string, List<ElectricRate>> cDict = loadUtilities(model.CommercialUtilities);
            if (cDict.Count > 0)
                economyNAModel.WriteCommercialUtilities(cDict);

            economyNAModel.RECsAnticipated = Convert.ToBoolean(model.RECsAnticipated);
            // The credit is always replaced. A file without a REC element therefore leaves a
            // freshly constructed RenewableEnergyCredit with its own defaults.
            economyNAModel.REC = new RenewableEnergyCredit();
            if (model.REC != null)
            {
                economyNAModel.REC.AmountPerkWh = ConversionExtensions.ParseSingle(model.REC.AmountPerkWh);
                economyNAModel.REC.Life = ConversionExtensions.ParseInt32(model.REC.Life);
                economyNAModel.REC.Degradation = ConversionExtensions.ParseSingle(model.REC.Degradation);
                economyNAModel.REC.Taxable = Convert.ToBoolean(model.REC.Taxable);

            }
             
            
        }

        /// <summary>
        /// Turns the flat stored array back into lists keyed by Utility text. For example, [A-r1,
        /// B-r1, A-r2] becomes {"A": [r1, r2], "B": [r1]}, keeping the array order within each
        /// list. A null array yields an empty dictionary.
        /// </summary>
        private  Dictionary<string, List<ElectricRate>> loadUtilities(ElectricRatePersitierungsModel[] rateModel)
        {
            Dictionary<string, List<ElectricRate>> r = new Dictionary<string, List<ElectricRate>>();
            if (rateModel == null)
                return r;

            foreach (ElectricRatePersitierungsModel erpm in rateModel)
            {
                ElectricRate er = new ElectricRate();
                er.DefaultRate = erpm.DefaultRate;
                er.MeteringType = erpm.MeteringType;
                er.Rate = erpm.Rate;
                er.RateDesciption = erpm.RateDesciption;
                er.RateShort = erpm.RateShort;
                er.Utility = erpm.Utility;
                er.UtilityShort = erpm.UtilityShort;

                List<ElectricRate> elist = null;
                // The first rate for a utility creates its list, and later ones append to it. A
                // rate with a null Utility makes TryGetValue throw ArgumentNullException.
                if (r.TryGetValue(er.Utility, out elist))
                {
                    elist.Add(er);
                }
                else
                {
                    elist = new List<ElectricRate>();
                    elist.Add(er);
                    r.Add(er.Utility, elist);
                }
            }
            return r;
        }
    }
}
