/*
 * Turns an economy input model into an XML request document, and turns an XML rate listing back
 * into electric rates grouped by utility. MakeModelXML first resolves the utility name, rate code
 * and tax status by indexing into lists chosen by the residential or commercial flag. It then
 * appends value elements under Economic_Input/Economy_model/Inputs in a fixed order, with some
 * elements present only for certain consumption, loan and REC choices. ResultToElectricRateList
 * reads each ElectricRate element and groups them by their Utility text. WebServiceException
 * carries a message together with an inner exception.
 */
using Conversion;
using QuareTix.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;


namespace QuareTix.CPR_WebService
{
	public static class ConvertionsEconomyModelXML
	{

		/// <summary>
		/// Every value becomes a child of the single Inputs node, and elements are appended in the
		/// order the code runs. The zip argument is used to look up utilities in both branches, but
		/// only residential input writes it out unchanged.
		/// </summary>
		public static XmlDocument MakeModelXML(EconomyNAModel model, string zip)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("Economic_Input"));

			var economyModelNode = doc.CreateElement("Economy_model");
			doc.DocumentElement.AppendChild(economyModelNode);

			var inputsNode = doc.CreateElement("Inputs");
			economyModelNode.AppendChild(inputsNode);

			string type;
			string elecRate;
			string taxStatus;
			string[] U;
			string S;
			List<ElectricRate> LE;
			// model.Utility, model.Rate and model.TaxStatus are used as indices, so each must be
			// in range of its list or indexing throws. For example, if the ZIP yields utilities A
			// and B and Utility is 1, S is "B", LE is B's rate list, and Rate picks the entry
			// whose RateShort is written.
			if (model.Residential)
			{
				type = "Residential";
				U = model.GetResidentialUtilities(zip).Keys.ToArray();
				// An empty utility list throws NoUtilitiesException before U is indexed, so no
				// document is returned in that case.
				if (U.Count() == 0)
					throw new NoUtilitiesException();
				S = U[model.Utility];
				// The utility name taken from the ZIP lookup is used as the key into the full
				// residential table to get that utility's rates.
				model.ReadResidentialUtilities().TryGetValue(S, out LE);
				elecRate = LE[model.Rate].RateShort;
				taxStatus = model.TaxStatusesResidential[model.TaxStatus].XML_Name;
			}
			else
			{
				type = "Commercial";
				U = model.GetCommercialUtilities(zip).Keys.ToArray();
				if (U.Count() == 0)
					throw new NoUtilitiesException();
				S = U[model.Utility];
				model.ReadCommercialUtilities().TryGetValue(S, out LE);
				elecRate = LE[model.Rate].RateShort;
				// Commercial input overwrites zip with model.CommercialZIP, so ZIP_code carries
				// that value rather than the argument that was used for the utility lookup.
				zip = model.CommercialZIP;
				taxStatus = model.TaxStatusesCommercial[model.TaxStatus].XML_Name;
			}

			XmlNode xElectricServiceType = doc.CreateElement("Member_of_electrical_grid");
			xElectricServiceType.InnerText = type;
			inputsNode.AppendChild(xElectricServiceType);

			XmlNode xZIP = doc.CreateElement("ZIP_code");
			xZIP.InnerText = zip;
			inputsNode.AppendChild(xZIP);

			XmlNode xElectricRate = doc.CreateElement("Electric_rate");
			xElectricRate.InnerText = elecRate;
			inputsNode.AppendChild(xElectricRate);

			XmlNode xSystemCosts = doc.CreateElement("System_Cost_ph");
			xSystemCosts.InnerText = ConversionExtensions.ToInvariantString(model.SystemCosts);
			inputsNode.AppendChild(xSystemCosts);

			XmlNode xSystemLive = doc.CreateElement("System_Life");
			xSystemLive.InnerText = ConversionExtensions.ToInvariantString((object)model.SystemLive);
			inputsNode.AppendChild(xSystemLive);

			XmlNode xMaitainanceCosts = doc.CreateElement("Maitainance_Cost_ph");
			xMaitainanceCosts.InnerText = ConversionExtensions.ToInvariantString(model.MaitainanceCosts);
			inputsNode.AppendChild(xMaitainanceCosts);

			XmlNode xPriceEscalation = doc.CreateElement("Annual_Electricity_Price_Escalation");
			xPriceEscalation.InnerText = ConversionExtensions.ToInvariantString(model.PriceEscalation);
			inputsNode.AppendChild(xPriceEscalation);

			XmlNode xReplacementCosts = doc.CreateElement("Replacement_Cost_ph");
			xReplacementCosts.InnerText = ConversionExtensions.ToInvariantString(model.ReplacementCosts);
			inputsNode.AppendChild(xReplacementCosts);

			XmlNode xReplacementCycle = doc.CreateElement("Replacement_Cycle");
			xReplacementCycle.InnerText = ConversionExtensions.ToInvariantString((object)model.ReplacementCycle);
			inputsNode.AppendChild(xReplacementCycle);

			XmlNode xCurveType = doc.CreateElement("Use_consumption_curve");
			// The consumption curve is fixed; no model property changes it.
			xCurveType.InnerText = "Uniform_consumption";
			inputsNode.AppendChild(xCurveType);

			XmlNode xElecricityBill = doc.CreateElement("Elecricity_bill_ph");
			xElecricityBill.InnerText = ConversionExtensions.ToInvariantString(model.ElecricityBill);
			inputsNode.AppendChild(xElecricityBill);

			// When KeineVerbrauchseingabe is false, Is_production is written followed by one
			// element per Consumption entry, numbered from 1. For example, Consumption {500, 520}
			// gives Year_1 = 500 and Year_2 = 520.
			if (!model.KeineVerbrauchseingabe)
			{
				XmlNode xElectricityProductionType = doc.CreateElement("Is_production");
				xElectricityProductionType.InnerText = "Yes";
				inputsNode.AppendChild(xElectricityProductionType);

				int i = 0;
				foreach (int v in model.Consumption)
				{
					++i;
					XmlNode xYearValue = doc.CreateElement("Year_" + i.ToString());
					xYearValue.InnerText = ConversionExtensions.ToInvariantString((object)v);
					inputsNode.AppendChild(xYearValue);
				}
			}


			// Cash payment writes only Payment_Method. Otherwise the loan type's xmlName, term and
			// rate follow, then either the monthly payment or the financed percentage, depending
			// on PaymentAmountNotPercentFinanced.
			if (model.PayedCash)
			{
				XmlNode xPaidOutUse = doc.CreateElement("Payment_Method");
				xPaidOutUse.InnerText = "Cash";
				inputsNode.AppendChild(xPaidOutUse);
			}
			else
			{
				XmlNode xPaidOutUse = doc.CreateElement("Payment_Method");
				xPaidOutUse.InnerText = model.Loan.LoanType.xmlName;
				inputsNode.AppendChild(xPaidOutUse);

				XmlNode xLoanAmortization = doc.CreateElement("Loan_amortization");
				xLoanAmortization.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.Life);
				inputsNode.AppendChild(xLoanAmortization);

				XmlNode xInterestRate = doc.CreateElement("Annual_interest_rate");
				xInterestRate.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.LoanRate);
				inputsNode.AppendChild(xInterestRate);

				if (model.Loan.PaymentAmountNotPercentFinanced)
				{
					XmlNode xPayment = doc.CreateElement("Planed_monthly_payment");
					xPayment.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.PaymentAmount);
					inputsNode.AppendChild(xPayment);
				}
				else
				{
					XmlNode xPercentFinanced = doc.CreateElement("Percent_going_to_the_load");
					xPercentFinanced.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.PercentFinanced);
					inputsNode.AppendChild(xPercentFinanced);
				}

				// NewHomeLoan adds the loan amount, Refinance adds the amount plus the existing
				// rate, and any other loan type adds neither.
				if (model.Loan.LoanType.TypeEnum == LoanTypeEnum.NewHomeLoan)
				{
					XmlNode xOriginalAmount = doc.CreateElement("Origianl_amount");
					xOriginalAmount.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.Amount);
					inputsNode.AppendChild(xOriginalAmount);
				}

				if (model.Loan.LoanType.TypeEnum == LoanTypeEnum.Refinance)
				{
					XmlNode xOriginalAmount = doc.CreateElement("Origianl_amount");
					xOriginalAmount.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.Amount);
					inputsNode.AppendChild(xOriginalAmount);

					XmlNode xOriginalInterestRate = doc.CreateElement("Original_interest_rate");
					xOriginalInterestRate.InnerText = ConversionExtensions.ToInvariantString((object)model.Loan.ExistingLoanRate);
					inputsNode.AppendChild(xOriginalInterestRate);
				}
			}


			XmlNode xFederalTaxBracket = doc.CreateElement("Federal_Tax_Status_Type");
			xFederalTaxBracket.InnerText = taxStatus;
			inputsNode.AppendChild(xFederalTaxBracket);

			XmlNode xAnnualIncome = doc.CreateElement("Annual_total_income");
			xAnnualIncome.InnerText = ConversionExtensions.ToInvariantString(model.YearlyIncome);
			inputsNode.AppendChild(xAnnualIncome);


			// Incentives is written whether or not incentives are chosen, as Yes or No.
			XmlNode xIncentive = doc.CreateElement("Incentives");
			if (model.OptionalIncentives)
				xIncentive.InnerText = "Yes";
			else
				xIncentive.InnerText = "No";
			inputsNode.AppendChild(xIncentive);

			// The four REC elements appear only when RECsAnticipated is set, so model.REC is read
			// only in that case.
			if( model.RECsAnticipated )
			{
				XmlNode xAnticipatedREC = doc.CreateElement("Anticipated_REC_amount");
				xAnticipatedREC.InnerText = ConversionExtensions.ToInvariantString(model.REC.AmountPerkWh);
				inputsNode.AppendChild(xAnticipatedREC);

				XmlNode xRecLife = doc.CreateElement("Anticipated_REC_life");
				xRecLife.InnerText = ConversionExtensions.ToInvariantString((object)model.REC.Life);
				inputsNode.AppendChild(xRecLife);

				XmlNode xDeclineRate = doc.CreateElement("Anticipated_REC_decline_rate");
				xDeclineRate.InnerText = ConversionExtensions.ToInvariantString(model.REC.Degradation);
				inputsNode.AppendChild(xDeclineRate);

				XmlNode xRecTaxable = doc.CreateElement("Anticipated_REC_is_taxable");
				if (model.REC.Taxable)
					xRecTaxable.InnerText = "Yes";
				else
					xRecTaxable.InnerText = "No";
				inputsNode.AppendChild(xRecTaxable);
			}
			return doc;
		}

		#region Result XML handling

		/// <summary>
		/// Parses the whole string as one XML element; malformed XML throws from XElement.Parse. A
		/// missing child element casts to a null string property.
		/// </summary>
		public static Dictionary<string, List<ElectricRate>> ResultToElectricRateList(string resultSting )
		{
			var result = XElement.Parse(resultSting);
			// The projection is lazy and runs once, during the foreach below.
			var electricRates = result.Descendants("ElectricRate").Select(o =>
				new ElectricRate()
				{
					Utility = (string)o.Element("Utility"),
					UtilityShort = (string)o.Element("UtilityShort"),
					Rate = (string)o.Element("Rate"),
					RateShort = (string)o.Element("RateShort"),
					RateDesciption = (string)o.Element("RateDesciption"),
					MeteringType = (string)o.Element("MeteringType"),
					DefaultRate = (string)o.Element("DefaultRate")
				});

			Dictionary<string, List<ElectricRate>> topic = new Dictionary<string, List<ElectricRate>>();
			List<ElectricRate> sublist;
			foreach (var v in electricRates)
			{
				//kay not found
				if (!topic.TryGetValue(v.Utility, out sublist))
				{
					sublist = new List<ElectricRate>();
					sublist.Add(v);
					topic.Add(v.Utility, sublist);
				}
				else
				{
					sublist.Add(v);
				}
			}
			return topic;
		}
		#endregion
	}

	#region Exceptions



	/// <summary>
	/// Passes the message and the inner exception to the base Exception unchanged.
	/// </summary>
	public class WebServiceException : Exception
	{
		public WebServiceException(string Message, Exception innerException) : base(Message, innerException) { }
	}
	#endregion
}
