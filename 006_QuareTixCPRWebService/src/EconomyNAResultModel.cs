/*
 * Holds the results of an economic analysis for a PV system and turns them into display data.
 * RefreshData builds the model XML and compares it, together with the rounded solar yield, against
 * the last successful request. Only when either one changed does it call the remote financial
 * analysis behind a progress dialog. ParseXmlResult then fills the cash-flow table, the
 * electricity costs and the cost breakdown from the returned XML. FillWrapper later reads these
 * fields to fill an economy wrapper with formatted strings, cash-flow rows and the cumulative
 * cash-flow curve. SolarErtrag and XML_Model together act as the cache key for the last result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Xml.Linq;
using QuareTix.TelriLor;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using Conversion;

namespace QuareTix.CPR_WebService
{
    /// <summary>
    /// Its public fields are written by ParseXmlResult and read by FillWrapper and the computed
    /// properties, so every value shown comes from the most recent parsed result.
    /// </summary>
    public class EconomyNAResultModel
    // Results of Economical Analysis
    {
        /// <summary>
        /// Sentinel that PaybackPeriod and InternalRateOfRet compare by exact equality; -9999 is
        /// exactly representable as a float, so a stored value of exactly -9999 is shown as the
        /// no-result text.
        /// </summary>
        private const float INVALID_VALUE = -9999;

        /// <summary>
        /// ParseAnnualCash uses the year number as the list index, so entry i holds year i.
        /// </summary>
        public List<CashFlowYear>	CashFlowTable = new List<CashFlowYear>();
        public string      ProposedElectricRate;
        public float       InternalRateOfReturn;
        public float       PayBackPeriod;
        public CostBreakdown CostBreakDownTable = new CostBreakdown();
        public List<float> ElectricityCostsAfter = new List<float>();
        public List<float> ElectricityCostsBefore = new List<float>();
        /// <summary>
        /// Defaults to a delegate returning true; RefreshData asks it before any new request, and a
        /// false answer shows a message and keeps the old results.
        /// </summary>
        public NotAvailableDlg IsRegisterd = () => true;
        /// <summary>
        /// Inner XML of the model that produced the current results; it is set to empty while a
        /// request runs, so the next comparison cannot match it.
        /// </summary>
        public string      XML_Model;

    // get-Properties for available result values
        private string PaybackPeriod() // payback period in years rounded to on decimal place
        {
            // Example: 7.46 years is rounded with Math.Round(…, 1) to 7.5 and inserted into the
            // years format string.
            if (PayBackPeriod == INVALID_VALUE)
                return Properties.Resources.RS_NoResult; // "No Results"
            else  // "Years"
                return string.Format(Properties.Resources.RS_Jahre, Math.Round(PayBackPeriod,1)); 
        }

        private string InternalRateOfRet() // internal rate of return as percentage rounded to on decimal place
        {
            // The rate is stored as a fraction, so 0.0834 becomes 8.34, rounds to 8.3 and is shown
            // as "8.3%".
            if (InternalRateOfReturn == INVALID_VALUE)
                return Properties.Resources.RS_NoResult; // "No Results"
            else
                return (Math.Round((InternalRateOfReturn * 100),1) + "%");  
        }

        public float CumulatedCashFlow // return the cumaulatedCashFlow of the last year
        {
            get 
            {
                // An empty table gives 0 rather than an index error.
                if (CashFlowTable.Count == 0) return 0;
                else return CashFlowTable[CashFlowTable.Count - 1].CumulativeCashFlow;
            }
        }

        public float AnnualElectricBillSavingsAfter // first year of the savings of the electric utildity costs before and after installing the system
        {
            get 
            {
                // Both lists are filled in pairs by ParseElecricityCosts; first-year example: 1200
                // before minus 300 after gives savings of 900.
                if (ElectricityCostsBefore.Count > 0 && ElectricityCostsAfter.Count > 0)
                    return (ElectricityCostsBefore[0] - ElectricityCostsAfter[0]);
                else return 0;
            }
        }

        public float AnnualElectricityCostsAfter // first year of utility electric costs 
        {
            get 
            {
                if (ElectricityCostsAfter.Count > 0)
                    return (ElectricityCostsAfter[0]);
                else return 0;
            }
        }

        private string CumulatedCashFlowString()
        {
            // Formats the last year's cumulative cash flow, which is 0 when the table is empty.
            return ConversionExtensions.ToDisplayString(CumulatedCashFlow);
        }

        /// <summary>
        /// Solar yield sent with the last successful request; RefreshData compares it after
        /// rounding to whole units.
        /// </summary>
        public double SolarErtrag;
    
        /// <summary>
        /// Reads only the stored results and makes no request, so results are expected to have been
        /// parsed by RefreshData first. Each call appends to the wrapper's lists, so one call on a
        /// fresh wrapper gives one set of rows.
        /// </summary>
        public void FillWrapper(IEconomyWrapper economyWrapper)
        // Init economy wrapper with the calculated values
        {
            // Without any expenditure rows, the value before installation falls back to a
            // formatted 0.
            if (ElectricityCostsBefore.Count > 0)
                economyWrapper.StromkostenJaehrlVorInstallationDerAnlage.Wert = ConversionExtensions.ToDisplayString(ElectricityCostsBefore[0]);
            else
                economyWrapper.StromkostenJaehrlVorInstallationDerAnlage.Wert = ConversionExtensions.ToDisplayString(0);
            economyWrapper.Amortisationsdauer.Wert = PaybackPeriod();
            economyWrapper.StromkostenJaehrlNachInstallationDerAnlage.Wert = ConversionExtensions.ToDisplayString(AnnualElectricityCostsAfter);
            economyWrapper.EinsparungAnStromkosten.Wert = ConversionExtensions.ToDisplayString(AnnualElectricBillSavingsAfter);
            economyWrapper.KumulierterCashFlow.Wert = CumulatedCashFlowString();
            economyWrapper.Rentabilitaet.Wert = InternalRateOfRet();

        // Annual Cash flow
            economyWrapper.CashFlowTableVisible = true;
            // Each Position is a named table row; the loop below adds one display string per year
            // to it, in year order.
            Position systemCosts = new Position() {BeschreibenderText = Properties.Resources.RS_PVSystemCosts};
            Position oMCosts = new Position() {BeschreibenderText = Properties.Resources.RS_OMCosts};
            Position oMCostsTax = new Position() {BeschreibenderText = Properties.Resources.RS_OMCostsTax}; 
            Position utilitySavings = new Position() {BeschreibenderText = Properties.Resources.RS_UtilitySavings}; 
            Position annualBillTaxSavings = new Position() {BeschreibenderText = Properties.Resources.RS_UtilitySavingsTax};
            Position recIncentive = new Position() {BeschreibenderText = Properties.Resources.RS_SREC}; 
            Position recTax = new Position() {BeschreibenderText = Properties.Resources.RS_SRECTax}; 
            Position incentive = new Position() {BeschreibenderText = Properties.Resources.RS_Incentive}; 
            Position incientiveTax = new Position() {BeschreibenderText = Properties.Resources.RS_IncentiveTax}; 
            Position depreciation = new Position() {BeschreibenderText = Properties.Resources.RS_Depreciation};
            Position loanPayment = new Position() {BeschreibenderText = Properties.Resources.RS_LoanPayment}; 
            Position loanTaxSavings = new Position() {BeschreibenderText = Properties.Resources.RS_LoanTaxSavings}; 

            // Rows for accounts outside the fixed set are collected by name from all years,
            // without duplicates, in order of first appearance, so every year can fill each of
            // them.
            List<Position> otherPositions = new List<Position>();

            for (int i = 0; i < CashFlowTable.Count; i++)
            {
                foreach (string name in CashFlowTable[i].OtherValuesNames)
                {
                    if (!otherPositions.Any(p => p.BeschreibenderText == name))
                    {
                        otherPositions.Add(new Position() { BeschreibenderText = name });
                    }
                }
            }

            // Every row gets exactly one entry per year, which keeps all rows aligned column by
            // column.
            for (int i = 0; i < CashFlowTable.Count; i++)
            {
                systemCosts.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].SystemCosts));
                oMCosts.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].OMCosts));
                oMCostsTax.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].OMCostTaxSavings));
                utilitySavings.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].UtilitySavings));
                annualBillTaxSavings.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].AnnualBillTaxSavings));
                recIncentive.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].RECIncentive));
                recTax.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].RECTax));
                incentive.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].Incentive));
                depreciation.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].Depreciation));
                loanPayment.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].LoanPayment));
                loanTaxSavings.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].LoanTaxSavings));

                economyWrapper.CashFlowTable.TotalAnnualCashFlow.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].TotalCashFlow));
                economyWrapper.CashFlowTable.CumulativeCashFlow.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].CumulativeCashFlow));

                foreach (var oPos in otherPositions)
                {
                    // The names and values of a year are parallel lists, so the index of the name
                    // locates its value; IndexOf uses the first match. A year without the name
                    // gets 0. Example: with years 0–2 and a name present only in years 1 and 2,
                    // its row reads 0, v1, v2.
                    if (CashFlowTable[i].OtherValuesNames.Contains(oPos.BeschreibenderText))
                    {
                        var ind = CashFlowTable[i].OtherValuesNames.IndexOf(oPos.BeschreibenderText);
                        oPos.Add(ConversionExtensions.ToDisplayString(CashFlowTable[i].OtherValues[ind]));
                    }
                    else
                    {
                        oPos.Add(ConversionExtensions.ToDisplayString(0));
                    }
                }
            }
            // Add order is display order. System costs and utility savings are always listed; the
            // other fixed rows appear only if at least one year is non-zero, and the collected
            // extra rows come last.
            economyWrapper.CashFlowTable.Positionsliste.Add(systemCosts);
            if (CashFlowTable.Any(o => o.OMCosts != 0)) economyWrapper.CashFlowTable.Positionsliste.Add(oMCosts);
            if (CashFlowTable.Any(o => o.OMCostTaxSavings != 0))        economyWrapper.CashFlowTable.Positionsliste.Add(oMCostsTax);
            economyWrapper.CashFlowTable.Positionsliste.Add(utilitySavings);
            if (CashFlowTable.Any(o => o.AnnualBillTaxSavings != 0)) economyWrapper.CashFlowTable.Positionsliste.Add(annualBillTaxSavings);
            if (CashFlowTable.Any(o => o.RECIncentive != 0))         economyWrapper.CashFlowTable.Positionsliste.Add(recIncentive);
            if (CashFlowTable.Any(o => o.RECTax != 0))               economyWrapper.CashFlowTable.Positionsliste.Add(recTax);
            if (CashFlowTable.Any(o => o.Incentive != 0))            economyWrapper.CashFlowTable.Positionsliste.Add(incentive);
            if (CashFlowTable.Any(o => o.Depreciation != 0))         economyWrapper.CashFlowTable.Positionsliste.Add(depreciation);
            if (CashFlowTable.Any(o => o.LoanPayment != 0))          economyWrapper.CashFlowTable.Positionsliste.Add(loanPayment);
            if (CashFlowTable.Any(o => o.LoanTaxSavings != 0))       economyWrapper.CashFlowTable.Positionsliste.Add(loanTaxSavings);

            foreach (var oPos in otherPositions)
            {
                economyWrapper.CashFlowTable.Positionsliste.Add(oPos);
            }

        // Cost breakdown
            economyWrapper.CostBreakDownVisible = true;
            // Cost breakdown values come from ParseCostBreakDown.
            economyWrapper.BruttoInvestitionskosten.Wert = ConversionExtensions.ToDisplayString(CostBreakDownTable.GrossSystemCosts);
                // Foerderungen
            foreach (Payment p in CostBreakDownTable.IncentivesToInstaller)
            {
                // Each incentive paid to the installer becomes a two-item list of name and
                // formatted amount.
                List<string> aktPay = new List<string>();
                aktPay.Add(p.Name);
                aktPay.Add(ConversionExtensions.ToDisplayString(p.Sum));
                economyWrapper.Foerderungsliste.Add(aktPay);
            }
            economyWrapper.ZahlungAnInstallateur.Wert = ConversionExtensions.ToDisplayString(CostBreakDownTable.CustomerPaymentToInstaller);
                // Incentives (Steuervorteile)
            foreach (Payment p in CostBreakDownTable.PaymentToOrByCustomer)
            {
                economyWrapper.SteuerListe.Add(p.Name, ConversionExtensions.ToDisplayString(p.Sum));
            }
            economyWrapper.Nettokosten.Wert = ConversionExtensions.ToDisplayString(CostBreakDownTable.NetCosts); 
            economyWrapper.Kreditaufnahme.Wert = ConversionExtensions.ToDisplayString(CostBreakDownTable.Loan); 
            economyWrapper.Barzahlung.Wert = ConversionExtensions.ToDisplayString(CostBreakDownTable.CashPayment); 

            // Net costs and loan are rounded to the current culture's currency digits, and these
            // rounded values are also written back to the table. If the stored cash payment equals
            // the ceiling or floor of their difference, the exact difference replaces the cash
            // text set above. Example: 10000.456 rounds to 10000.46; minus a loan of 5000 gives
            // 5000.46; a cash payment of 5000 matches the floor, so 5000.46 is shown.
            CostBreakDownTable.NetCosts = (float) Math.Round(CostBreakDownTable.NetCosts, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits);
            CostBreakDownTable.Loan = (float) Math.Round(CostBreakDownTable.Loan, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits);
            float diff = CostBreakDownTable.NetCosts - CostBreakDownTable.Loan;
            if (Math.Ceiling(diff) == CostBreakDownTable.CashPayment || Math.Floor(diff) == CostBreakDownTable.CashPayment)
            {
                economyWrapper.Barzahlung.Wert = ConversionExtensions.ToDisplayString(diff);
            }
        // cash flow curve   
            foreach (CashFlowYear p in CashFlowTable)
            {
                // The curve gets one point per table entry, using the cumulative cash flow in year
                // order.
                economyWrapper.CashFlowZahlungsfolge.Add(p.CumulativeCashFlow);
            }
        }        
    
        /// <summary>
        /// Returns early, leaving the previous results, when new rates are needed but IsRegisterd
        /// is false, or when a request comes back empty.
        /// </summary>
        public void RefreshData(EconomyNAModel model, string zip, string leistungAC,
            string aufstellwinkel, string azimut, double solarErtrag)
        {
            if (model.NeedNewRates(zip))
            {
                if (!IsRegisterd())
                {
                    MessageBox.Show(Properties.Resources.RS_KeineNeuenErgebnisseWirtschaftlichkeit);
                    return;
                }
            }
            // The model is rebuilt as XML on every call, and its root inner XML is the string
            // compared with the cache.
            XmlDocument costBreakDown = ConvertionsEconomyModelXML.MakeModelXML(model, zip);
            string costBreakDownS = costBreakDown.DocumentElement.InnerXml;
            // A request is made only if the yield changed after rounding or the model XML differs.
            // Example: 1234.4 and 1234.2 both round to 1234, so no new request is made.
            if (Math.Round(SolarErtrag, 0) != Math.Round(solarErtrag, 0) ||
                costBreakDownS != XML_Model)
            {
                if (!IsRegisterd())
                {
                    MessageBox.Show(Properties.Resources.RS_KeineNeuenErgebnisseWirtschaftlichkeit);
                    return;
                }

                // Both cache values are cleared before the request, so a failed or empty result
                // leaves no match and the next call asks again.
                SolarErtrag = 0;
                XML_Model = "";
                // The array order here must match the order unpacked in GetFinancialAnalysis.
                XElement result = (XElement)BackGroundProcess(new BackgroundProcess(GetFinancialAnalysis),
                    new object[] { costBreakDown, zip, leistungAC, aufstellwinkel, azimut, solarErtrag }, Properties.Resources.RS_Wirtschaftlichkeit_wird_abgefragt);

                // An answer without child elements shows a message; the parsed fields keep their
                // old values and the cache stays cleared.
                if (!result.HasElements)
                {
                    MessageBox.Show(Properties.Resources.RS_KeineNeuenErgebnisseWirtschaftlichkeit);
                    return;
                }
                ParseXmlResult(result);
                // The cache is updated only after parsing has finished.
                SolarErtrag = solarErtrag;
                XML_Model = costBreakDownS;
            }
        }

        /// <summary>
        /// Runs as the progress presenter's background delegate; unpacks the array built in
        /// RefreshData by position, and index 5 must hold a boxed double for the cast.
        /// </summary>
        private object GetFinancialAnalysis(object o)
        {
            object[] input = (object[])o;
            XmlDocument costBreakDown = (XmlDocument)input[0];
            string zip = input[1].ToString();
            string leistungAC = input[2].ToString();
            string aufstellwinkel = input[3].ToString();
            string azimut = input[4].ToString();
            double solarErtrag = (double)input[5];

            return (CPR_Calls.GetFinancialAnalysis(costBreakDown, zip, leistungAC,
                aufstellwinkel, azimut, solarErtrag));
        }

        /// <summary>
        /// Wraps a delegate in a progress view and presenter, then returns the presenter's Output
        /// read right after Activate returns.
        /// </summary>
        private object BackGroundProcess(BackgroundProcess process, object input, string text)
        // starts a background process to wait and catch error
        {
            ProgressView view = new ProgressView(text);
            ProgressPresenter presenter = new ProgressPresenter(view);
            presenter.BackgroundProcess = process;
            presenter.Input = input;
            presenter.Activate();
            return (presenter.Output);
        }

        /// <summary>
        /// Each parse step clears or overwrites only its own fields, so their order does not matter
        /// apart from sharing the same result element.
        /// </summary>
        private void ParseXmlResult(XElement result)
        {
            // Overall economical indicator values
            IEnumerable<XElement> yearlyEconomy = result.Descendants("YearlyEconomy");


            // First() throws if the answer has no YearlyEconomy element; only the first such
            // element is read.
            ProposedElectricRate = yearlyEconomy.First().Element("AvgElecRate").Value;
            InternalRateOfReturn = ConversionExtensions.ParseSingle(yearlyEconomy.First().Element("IRR_c").Value);
            PayBackPeriod = ConversionExtensions.ParseSingle(yearlyEconomy.First().Element("Payback").Value);

            // The CumCashFlow rows feed both the electricity costs and the annual cash table.
            IEnumerable<XElement> cashFlow = result.Descendants("CumCashFlow");
            // Electricity prices before and after
            ParseElecricityCosts(cashFlow);

            // annual cash flow
            IEnumerable<XElement> annualCashSummary = result.Descendants("DiscCashFlowsSummary");
            ParseAnnualCash(cashFlow, annualCashSummary);
            // cost breakdown
            IEnumerable<XElement> netCostDetail = result.Descendants("NetCostDetail");
            IEnumerable<XElement> costBreakDown = result.Descendants("CostBreakdown");
            ParseCostBreakDown(netCostDetail, costBreakDown);
        }

        /// <summary>
        /// Only rows of type "Expenditure" count: Reading1 is the cost before installation and
        /// Reading2 the cost after. The lists follow document order, so index 0 is the first such
        /// row.
        /// </summary>
        private void ParseElecricityCosts(IEnumerable<XElement> cashFlow)
        {
            this.ElectricityCostsAfter.Clear();
            this.ElectricityCostsBefore.Clear();
            foreach (XElement line in cashFlow)
            {
                int year = ConversionExtensions.ParseInt32(line.Element("Year").Value);
                String type = line.Element("Type").Value;
                if (type.Equals("Expenditure"))
                {
                    this.ElectricityCostsBefore.Add(ConversionExtensions.ParseSingle(line.Element("Reading1").Value));
                    this.ElectricityCostsAfter.Add(ConversionExtensions.ParseSingle(line.Element("Reading2").Value));
                }
            }
        }

        /// <summary>
        /// The payment lists are cleared, but the scalar fields are only overwritten; with no
        /// CostBreakdown element the old scalars remain, and with several the last one wins.
        /// </summary>
        private void ParseCostBreakDown(IEnumerable<XElement> netCostDetail, IEnumerable<XElement> costBreakdown)
        {
            this.CostBreakDownTable.PaymentToOrByCustomer.Clear();
            this.CostBreakDownTable.IncentivesToInstaller.Clear();
            foreach (XElement breakDown in costBreakdown)
            {
                XElement detail = breakDown;
                this.CostBreakDownTable.GrossSystemCosts = ConversionExtensions.ParseSingle(detail.Element("GrossSystemCost").Value);
                this.CostBreakDownTable.Rebates = ConversionExtensions.ParseSingle(detail.Element("Rebates").Value);
                // Derived rather than parsed: gross 20000 minus rebates 3000 gives a customer
                // payment of 17000.
                this.CostBreakDownTable.CustomerPaymentToInstaller = this.CostBreakDownTable.GrossSystemCosts - this.CostBreakDownTable.Rebates;
                this.CostBreakDownTable.TaxCredits = ConversionExtensions.ParseSingle(detail.Element("TaxCredits").Value);
                this.CostBreakDownTable.NetCosts = ConversionExtensions.ParseSingle(detail.Element("NetCost").Value);
                this.CostBreakDownTable.Loan = ConversionExtensions.ParseSingle(detail.Element("NetCostLoan").Value);
                this.CostBreakDownTable.CashPayment = ConversionExtensions.ParseSingle(detail.Element("NetCostCash").Value);
            }

            foreach (XElement breakDown in netCostDetail)
            {
                XElement detail = breakDown;
                String type = detail.Element("Type").Value;
                // Only "Credit" rows are used, and each amount is Total minus Adjustment, for
                // example 5000 − 500 = 4500. Accounts ending in "(Payment To Customer)" go to the
                // customer list. The exact "(Capacity-based Incentive)" account also goes there,
                // with its name prefixed by the production text. Every other account goes to the
                // installer list.
                if (type == "Credit")
                {
                    string account = detail.Element("Account").Value;
                    Payment p = new Payment();
                    p.Name = detail.Element("Name").Value;
                    p.Sum = ConversionExtensions.ParseSingle(detail.Element("Total").Value) - ConversionExtensions.ParseSingle(detail.Element("Adjustment").Value);
                    p.WebLink = detail.Element("Www").Value;
                    if (account.EndsWith("(Payment To Customer)"))
                    {
                        this.CostBreakDownTable.PaymentToOrByCustomer.Add(p);
                    }
                    else if (account == "(Capacity-based Incentive)")
                    {
                        string name = p.Name;
                        p.Name = Properties.Resources.RS_ToProduction + " " + name;
                        this.CostBreakDownTable.PaymentToOrByCustomer.Add(p);
                    }
                    else
                    {
                          this.CostBreakDownTable.IncentivesToInstaller.Add(p);
                    }
                }
            }
        }


        /// <summary>
        /// The year number doubles as the list index, so rows are expected grouped by year,
        /// starting at 0 and rising by one.
        /// </summary>
        private void ParseAnnualCash(IEnumerable<XElement> cashFlow, IEnumerable<XElement> cashFlowSummary)
        {
            this.CashFlowTable.Clear();
            // Starts at -1 so that the first row always opens a new year.
            int ind = -1;
            foreach (XElement line in cashFlow)
            {
                XElement element = line;
                int year = ConversionExtensions.ParseInt32(element.Element("Year").Value);
                // A new entry is opened whenever the year differs from the previous row's year.
                // Example: years 0,0,1,1,2 give three entries at indices 0, 1 and 2.
                if (ind != year)
                {
                    CashFlowYear aktYear = new CashFlowYear();
                    CashFlowTable.Add(aktYear);
                    ind = year;
                }

                CashFlowYear act = CashFlowTable[ind];

                string valueName = element.Element("Account").Value;

                // Accounts are matched by exact name. Most fixed accounts take the Total column,
                // O&M and utility savings take Disc1, and the bill reduction takes Disc4.
                if (valueName.Equals("PV System Costs"))
                {
                    act.SystemCosts = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("REC Incentive"))
                {
                    act.RECIncentive = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("REC Tax"))
                {
                    act.RECTax = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("Incentive"))
                {
                    act.Incentive = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("Depreciation"))
                {
                    act.Depreciation = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("Loan Payment"))
                {
                    act.LoanPayment = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("Loan Tax Savings"))
                {
                    act.LoanTaxSavings = ConversionExtensions.ParseSingle(element.Element("Total").Value);
                }
                else if (valueName.Equals("O&M Costs (-)"))
                {
                    act.OMCosts = ConversionExtensions.ParseSingle(element.Element("Disc1").Value);
                }
                else if (valueName.Equals("O&M Cost Tax Savings"))
                {
                    act.OMCostTaxSavings = ConversionExtensions.ParseSingle(element.Element("Disc1").Value);
                }
                else if (valueName.Equals("Utility Savings"))
                {
                    act.UtilitySavings = ConversionExtensions.ParseSingle(element.Element("Disc1").Value);
                }
                else if (valueName.Equals("Average Annual Bill Reduction"))
                {
                    act.AnnualBillTaxSavings = ConversionExtensions.ParseSingle(element.Element("Disc4").Value);
                }
                else
                {
                    // Property tax rows are dropped. Any other account is kept as a name and a
                    // Total value at the same index of the two parallel lists, which FillWrapper
                    // later pairs up by index.
                    if (valueName.Equals("Effect on Property Tax"))
                        continue;
                    // store other not standard entries
                    act.OtherValuesNames.Add(valueName);
                    act.OtherValues.Add(ConversionExtensions.ParseSingle(element.Element("Total").Value));
                }
            }
            // Summary rows look up their year by index, so each summary year must already exist in
            // the table built from the cash-flow rows.
            foreach (XElement line in cashFlowSummary)
            {
                XElement element = line;
                int year = ConversionExtensions.ParseInt32(element.Element("Year").Value);
                CashFlowYear act = CashFlowTable[year];
                act.TotalCashFlow = ConversionExtensions.ParseSingle(element.Element("TotalCash").Value);
                act.CumulativeCashFlow = ConversionExtensions.ParseSingle(element.Element("CumulativeCash").Value);
            }
        }
    }
}
