/*
 * Round-trips an EconomyNAResultModel through an XML file. Save copies the fields it persists into
 * the string-typed EconomyNAResultPersitierungsModel and serializes it with XmlSerializer. Those
 * fields are the model's scalar results, its cash-flow rows, its cost breakdown with two payment
 * lists, and its before and after electricity costs. Load deserializes that type and parses each
 * string back into the model. The two methods share no state beyond the economyNAResultModel
 * property, which must be assigned before either is called. Each field Save writes is read back by
 * Load under the same XML name, so adding a field means changing both methods in step.
 */
namespace QuareTix.CPR_WebService
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml.Serialization;
    using Conversion;
    using QuareTix.Serialization;

    public class EconomyNAResultPersistierung
    {
        /// <summary>
        /// Builds the persistence model from economyNAResultModel and writes it to fileName.
        /// Numbers pass through ConversionExtensions.ToInvariantString, and Load turns them back
        /// with ParseSingle. ProposedElectricRate and XML_Model are copied unchanged. A
        /// NullReferenceException results if the property or any collection this method walks is
        /// null.
        /// </summary>
        public void Save(string fileName)
        {
            EconomyNAResultPersitierungsModel ergebnisModell = new EconomyNAResultPersitierungsModel();
            ergebnisModell.PayBackPeriod = ConversionExtensions.ToInvariantString(economyNAResultModel.PayBackPeriod);
            // The InternalRateOfReturn value is stored under the XML name ReturnOnInvestment, and
            // Load maps it back the same way, so this pairing must be kept on both sides.
            ergebnisModell.ReturnOnInvestment = ConversionExtensions.ToInvariantString(economyNAResultModel.InternalRateOfReturn);
            ergebnisModell.ProposedElectricRate = economyNAResultModel.ProposedElectricRate;
            ergebnisModell.SolarErtrag = ConversionExtensions.ToInvariantString((object)economyNAResultModel.SolarErtrag);
            ergebnisModell.XML_Model = economyNAResultModel.XML_Model;

            List<EconomyNAResultPersitierungsModelCashFlowYear> cashFlowTable = new List<EconomyNAResultPersitierungsModelCashFlowYear>();
            // Writes one persistence row per CashFlowYear in the same order, so each year's
            // position survives the round trip.
            foreach (CashFlowYear row in economyNAResultModel.CashFlowTable)
            {
                EconomyNAResultPersitierungsModelCashFlowYear cashFlowYear = new EconomyNAResultPersitierungsModelCashFlowYear();
                // The two arrays are allocated only when the row has extra values. For a row with
                // none they stay unassigned here, which Load tolerates through its null check on
                // OtherValues.
                if (row.OtherValues.Count > 0)
                {
                    cashFlowYear.OtherValues = new EconomyNAResultPersitierungsModelCashFlowYearOtherValues[row.OtherValues.Count];
                    // The names array is sized by the value count, not by OtherValuesNames.Count,
                    // because values and names are paired by index. Any names beyond the value
                    // count are not written.
                    cashFlowYear.OtherValuesNames = new EconomyNAResultPersitierungsModelCashFlowYearOtherValuesNames[row.OtherValues.Count];
                }
                cashFlowYear.CumulativeCashFlow = ConversionExtensions.ToInvariantString(row.CumulativeCashFlow);
                cashFlowYear.LoanTaxSavings = ConversionExtensions.ToInvariantString(row.LoanTaxSavings);
                cashFlowYear.OMCosts = ConversionExtensions.ToInvariantString(row.OMCosts);
                cashFlowYear.OMCostTaxSavings = ConversionExtensions.ToInvariantString(row.OMCostTaxSavings);
                cashFlowYear.Depreciation = ConversionExtensions.ToInvariantString(row.Depreciation);
                cashFlowYear.AnnualBillTaxSavings = ConversionExtensions.ToInvariantString(row.AnnualBillTaxSavings);
                cashFlowYear.RECIncentive = ConversionExtensions.ToInvariantString(row.RECIncentive);
                cashFlowYear.RECTax = ConversionExtensions.ToInvariantString(row.RECTax);
                cashFlowYear.Incentive = ConversionExtensions.ToInvariantString(row.Incentive);
                cashFlowYear.LoanPayment = ConversionExtensions.ToInvariantString(row.LoanPayment);
                // UtilitySavings is written under the XML name Savings, and Load reads it back
                // from that name.
                cashFlowYear.Savings = ConversionExtensions.ToInvariantString(row.UtilitySavings);
                cashFlowYear.SystemCosts = ConversionExtensions.ToInvariantString(row.SystemCosts);
                cashFlowYear.TotalCashFlow = ConversionExtensions.ToInvariantString(row.TotalCashFlow);

                // counter walks both arrays in parallel. For example, OtherValues [3.2, 0.5] with
                // names ["Grant", "Fee"] gives two elements: index 0 holds the string for 3.2 with
                // name Grant, and index 1 holds 0.5 with Fee. OtherValuesNames must have at least
                // as many entries as OtherValues, or indexing it throws
                // ArgumentOutOfRangeException.
                int counter = 0;
                foreach (object rValue in row.OtherValues)
                {
                    // The loop variable is object, so foreach boxes each float and this cast
                    // unboxes it. The cast succeeds because the list holds only floats.
                    float fValue = (float)rValue;
                    cashFlowYear.OtherValues[counter] = new EconomyNAResultPersitierungsModelCashFlowYearOtherValues();
                    cashFlowYear.OtherValues[counter].Value = ConversionExtensions.ToInvariantString(fValue);
                    cashFlowYear.OtherValuesNames[counter] = new EconomyNAResultPersitierungsModelCashFlowYearOtherValuesNames();
                    cashFlowYear.OtherValuesNames[counter].Name = row.OtherValuesNames[counter];
                    counter++;
                }
                cashFlowTable.Add(cashFlowYear);
            }
            ergebnisModell.CashFlowTable = cashFlowTable.ToArray();

            // The cost breakdown is a single nested object. It is created fresh here and filled
            // field by field with the same string conversion.
            ergebnisModell.CostBreakDownTable = new EconomyNAResultPersitierungsModelCostBreakDownTable();
            ergebnisModell.CostBreakDownTable.GrossSystemCosts = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.GrossSystemCosts);
            ergebnisModell.CostBreakDownTable.CustomerPaymentToInstaller = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.CustomerPaymentToInstaller);
            ergebnisModell.CostBreakDownTable.NetCosts = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.NetCosts);
            ergebnisModell.CostBreakDownTable.Loan = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.Loan);
            ergebnisModell.CostBreakDownTable.CashPayment = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.CashPayment);
            ergebnisModell.CostBreakDownTable.Rebates = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.Rebates);
            ergebnisModell.CostBreakDownTable.TaxCredits = ConversionExtensions.ToInvariantString(economyNAResultModel.CostBreakDownTable.TaxCredits);

            // Incentives and customer payments become PaymentType entries holding a name and a
            // string sum, in list order. Payment.WebLink is not carried over.
            List<PaymentType> list1 = new List<PaymentType>();
            foreach (Payment payment in economyNAResultModel.CostBreakDownTable.IncentivesToInstaller)
            {
                Payment rPayment = payment;
                PaymentType paymentType = new PaymentType();
                paymentType.Name = rPayment.Name;
                paymentType.Sum = ConversionExtensions.ToInvariantString(rPayment.Sum);
                list1.Add(paymentType);
            }
            ergebnisModell.CostBreakDownTable.IncentivesToInstaller = list1.ToArray();

            List<PaymentType> list2 = new List<PaymentType>();
            foreach (Payment payment in economyNAResultModel.CostBreakDownTable.PaymentToOrByCustomer)
            {
                Payment rPayment = payment;
                PaymentType paymentType = new PaymentType();
                paymentType.Name = rPayment.Name;
                paymentType.Sum = ConversionExtensions.ToInvariantString(rPayment.Sum);
                list2.Add(paymentType);
            }
            ergebnisModell.CostBreakDownTable.PaymentToOrByCustomer = list2.ToArray();

            // The before and after electricity costs are plain float lists. Each becomes a string
            // array of the same length and order.
            List<string> list3 = new List<string>();
            foreach (object before in economyNAResultModel.ElectricityCostsBefore)
            {
                float fValue = (float)before;
                list3.Add(ConversionExtensions.ToInvariantString(fValue));
            }
            ergebnisModell.ElectricityCostsBefore = list3.ToArray();

            List<string> list4 = new List<string>();
            foreach (object after in economyNAResultModel.ElectricityCostsAfter)
            {
                float fValue = (float)after;
                list4.Add(ConversionExtensions.ToInvariantString(fValue));
            }
            ergebnisModell.ElectricityCostsAfter = list4.ToArray();

            // StreamWriter creates or overwrites fileName. Disposing it at the end of the using
            // block flushes the XML, so the file is complete only after Save returns.
            using (TextWriter textWriter = new StreamWriter(fileName))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(QuareTix.Serialization.EconomyNAResultPersitierungsModel));
                xmlSerializer.Serialize(textWriter, ergebnisModell);
            }
        }

        /// <summary>
        /// Replaces the contents of economyNAResultModel with what Save wrote to fileName. A
        /// missing file is a silent no-op that leaves the model as it was. Fields are assigned one
        /// after another, so an exception partway through leaves the earlier fields already
        /// overwritten.
        /// </summary>
        public void Load(string fileName)
        {
            EconomyNAResultPersitierungsModel o = new EconomyNAResultPersitierungsModel();
            if (!File.Exists(fileName))
                return;
            using (TextReader reader = new StreamReader(fileName))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(QuareTix.Serialization.EconomyNAResultPersitierungsModel));
                // XmlSerializer throws InvalidOperationException on XML that does not match the
                // type. That happens before any model field is touched, and nothing here catches
                // it.
                o = xmlSerializer.Deserialize(reader) as EconomyNAResultPersitierungsModel;
            }
            economyNAResultModel.PayBackPeriod = ConversionExtensions.ParseSingle(o.PayBackPeriod);
            economyNAResultModel.InternalRateOfReturn = ConversionExtensions.ParseSingle(o.ReturnOnInvestment);
            economyNAResultModel.ProposedElectricRate = o.ProposedElectricRate;
            economyNAResultModel.SolarErtrag = Convert.ToDouble(o.SolarErtrag, (IFormatProvider)CultureInfo.InvariantCulture);
            economyNAResultModel.XML_Model = o.XML_Model;

            List<CashFlowYear> cashFlowTable = new List<CashFlowYear>();
            // CashFlowTable must be present in the file, because unlike OtherValues it is not
            // null-checked. Each row is rebuilt into a fresh CashFlowYear whose lists start empty
            // from its constructor.
            foreach (EconomyNAResultPersitierungsModelCashFlowYear cashFlowYear1 in o.CashFlowTable)
            {
                EconomyNAResultPersitierungsModelCashFlowYear cashFlowYear2 = cashFlowYear1;
                CashFlowYear cashFlowYear3 = new CashFlowYear();
                cashFlowYear3.CumulativeCashFlow = ConversionExtensions.ParseSingle(cashFlowYear2.CumulativeCashFlow);
                cashFlowYear3.LoanTaxSavings = ConversionExtensions.ParseSingle(cashFlowYear2.LoanTaxSavings);
                cashFlowYear3.OMCosts = ConversionExtensions.ParseSingle(cashFlowYear2.OMCosts);
                cashFlowYear3.OMCostTaxSavings = ConversionExtensions.ParseSingle(cashFlowYear2.OMCostTaxSavings);
                cashFlowYear3.Depreciation = ConversionExtensions.ParseSingle(cashFlowYear2.Depreciation);
                cashFlowYear3.AnnualBillTaxSavings = ConversionExtensions.ParseSingle(cashFlowYear2.AnnualBillTaxSavings);
                cashFlowYear3.RECIncentive = ConversionExtensions.ParseSingle(cashFlowYear2.RECIncentive);
                cashFlowYear3.RECTax = ConversionExtensions.ParseSingle(cashFlowYear2.RECTax);
                cashFlowYear3.Incentive = ConversionExtensions.ParseSingle(cashFlowYear2.Incentive);
                cashFlowYear3.LoanPayment = ConversionExtensions.ParseSingle(cashFlowYear2.LoanPayment);
                cashFlowYear3.UtilitySavings = ConversionExtensions.ParseSingle(cashFlowYear2.Savings);
                cashFlowYear3.SystemCosts = ConversionExtensions.ParseSingle(cashFlowYear2.SystemCosts);
                cashFlowYear3.TotalCashFlow = ConversionExtensions.ParseSingle(cashFlowYear2.TotalCashFlow);
                int index = 0;
                // A row saved with no extra values has no OtherValues array, so both lists of the
                // new CashFlowYear stay empty.
                if (cashFlowYear2.OtherValues != null)
                {
                    foreach (EconomyNAResultPersitierungsModelCashFlowYearOtherValues otherValue in cashFlowYear2.OtherValues)
                    {
                        EconomyNAResultPersitierungsModelCashFlowYearOtherValues cashFlowYearOtherValues = otherValue;
                        cashFlowYear3.OtherValues.Add(ConversionExtensions.ParseSingle(cashFlowYearOtherValues.Value));
                        // Names are taken by the same index as values, so the file needs a name
                        // entry for every value. A name missing at that index throws.
                        cashFlowYear3.OtherValuesNames.Add(cashFlowYear2.OtherValuesNames[index].Name);
                        ++index;
                    }
                }
                cashFlowTable.Add(cashFlowYear3);
            }
            // The cash-flow list is replaced as a whole. CostBreakDownTable below is instead
            // updated in place, so the model must already hold a non-null CostBreakDownTable.
            economyNAResultModel.CashFlowTable = cashFlowTable;
            economyNAResultModel.CostBreakDownTable.GrossSystemCosts = ConversionExtensions.ParseSingle(o.CostBreakDownTable.GrossSystemCosts);
            economyNAResultModel.CostBreakDownTable.Rebates = ConversionExtensions.ParseSingle(o.CostBreakDownTable.Rebates);
            economyNAResultModel.CostBreakDownTable.CustomerPaymentToInstaller = ConversionExtensions.ParseSingle(o.CostBreakDownTable.CustomerPaymentToInstaller);
            economyNAResultModel.CostBreakDownTable.TaxCredits = ConversionExtensions.ParseSingle(o.CostBreakDownTable.TaxCredits);
            economyNAResultModel.CostBreakDownTable.NetCosts = ConversionExtensions.ParseSingle(o.CostBreakDownTable.NetCosts);
            economyNAResultModel.CostBreakDownTable.Loan = ConversionExtensions.ParseSingle(o.CostBreakDownTable.Loan);
            economyNAResultModel.CostBreakDownTable.CashPayment = ConversionExtensions.ParseSingle(o.CostBreakDownTable.CashPayment);
            // The payment lists and electricity cost lists are rebuilt as new lists and assigned,
            // discarding whatever the model held before. WebLink on each rebuilt Payment is left
            // at its default.
            List<Payment> list1 = new List<Payment>();
            foreach (PaymentType paymentType1 in o.CostBreakDownTable.IncentivesToInstaller)
            {
                PaymentType paymentType2 = paymentType1;
                Payment payment = new Payment();
                payment.Name = paymentType2.Name;
                payment.Sum = ConversionExtensions.ParseSingle(paymentType2.Sum);
                list1.Add(payment);
            }
            economyNAResultModel.CostBreakDownTable.IncentivesToInstaller = list1;
            List<Payment> list2 = new List<Payment>();
            foreach (PaymentType paymentType1 in o.CostBreakDownTable.PaymentToOrByCustomer)
            {
                PaymentType paymentType2 = paymentType1;
                Payment payment = new Payment();
                payment.Name = paymentType2.Name;
                payment.Sum = ConversionExtensions.ParseSingle(paymentType2.Sum);
                list2.Add(payment);
            }
            economyNAResultModel.CostBreakDownTable.PaymentToOrByCustomer = list2;
            // Each string is parsed back into a float in file order, which restores the same
            // length Save wrote.
            List<float> list3 = new List<float>();
            foreach (string s in o.ElectricityCostsBefore)
                list3.Add(ConversionExtensions.ParseSingle(s));
            economyNAResultModel.ElectricityCostsBefore = list3;
            List<float> list4 = new List<float>();
            foreach (string s in o.ElectricityCostsAfter)
                list4.Add(ConversionExtensions.ParseSingle(s));
            economyNAResultModel.ElectricityCostsAfter = list4;
        }

        /// <summary>
        /// Shared by Save and Load. Save reads the model from it, and Load writes parsed values
        /// into the object it refers to.
        /// </summary>
        public EconomyNAResultModel economyNAResultModel { get; set; }
    }
}
