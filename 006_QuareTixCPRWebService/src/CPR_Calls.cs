/*
 * Wraps the two calls to the rate and result web service. Each call sends a request through
 * CprProxy with the shared snr value, parses the XML reply and turns its first ERROR element into
 * an exception via throw_NLPErrors. GetElectricRateList converts the reply into a rate dictionary.
 * GetFinancialAnalysis adds PV and inverter elements to the caller's model document, sends it,
 * writes a derived percentage back into it and sends it again. Both calls send whatever snr holds,
 * which is null until SNR is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using QuareTix.Serialization;

using QuareTix.CPR_WebService.Properties;
using System.Windows.Forms;
using Conversion;


namespace QuareTix.CPR_WebService
{
    public static class CPR_Calls
    {
        /// <summary>
        /// Sent with every request; while it is null, the proxy sends it as an empty value.
        /// </summary>
        private static string snr;

        public static string SNR
        {
            // Write-only: an empty string is replaced by a fixed default, while null is stored as
            // is.
            set
            {
                snr = value;
                if (snr == "")
                    snr = "YOUR_DEFAULT_SNR";
            }
        }


        public static Dictionary<string, List<ElectricRate>> GetElectricRateList(string zip, bool residential)
        {
            //Erstellung NLP_ENTERPRISE Request-String
            CprProxy proxy = new CprProxy();

            //Ausführung NLP_ENTERPRISE Request und Ausgabe (String) des Resultats
            string resultString = proxy.GetElectricRateList(zip, residential, snr);

            XElement resultXml;
            try
            {
                //Convertierung Zu XElement
                resultXml = XElement.Parse(resultString);
            }
            catch (Exception)
            {
                // A reply that is not well-formed XML yields an empty dictionary instead of an
                // exception, but network failures still throw from the proxy.
                return new Dictionary<string, List<ElectricRate>>();
            }
            //Prüfung ob Result Fehler enthält -> falls ja: Exception werfen
            var errors = resultXml.Descendants("ERROR").Select(o => new Error { Message = (string)o.Element("Message"), Number = (string)o.Element("Number") });

            // Only the first ERROR is reported, with zip, the residential flag and snr as context;
            // an ERROR whose Number is empty throws nothing, and conversion goes on.
            if (errors.Count() != 0)
                throw_NLPErrors(errors.First(), "Zip: " + zip + "; Residential: " + residential.ToString() + "; SNR: " + snr);
            
            //Convertierung Zu Objekten
            Dictionary<string, List<ElectricRate>> result = ConvertionsEconomyModelXML.ResultToElectricRateList(resultString);

            return result;
        }

        /// <summary>
        /// Changes modelXML in place, so the caller's document keeps every element added here, and
        /// passing the same document twice appends them again.
        /// </summary>
        public static XElement GetFinancialAnalysis(XmlDocument modelXML, string zip, string leistungAC, string aufstellwinkel, string azimut, double solarErtrag)
        {
            //Erstellung NLP_ENTERPRISE Request-String
            CprProxy proxy = new CprProxy();
            
            // Uses the root's first Economy_model child and that child's first Inputs; if either
            // is missing, the node is null and the appends below throw a NullReferenceException.
            XmlNode economy = modelXML.DocumentElement.SelectNodes("Economy_model")[0];
            XmlNode pVDevices = economy.SelectNodes("Inputs")[0];

            XmlNode xmlEnergybundNodeName = modelXML.CreateElement("Systemname");
            xmlEnergybundNodeName.InnerText = "PV-Anlage";
            pVDevices.AppendChild(xmlEnergybundNodeName);

            XmlNode xmlLeistungAC = modelXML.CreateElement("Leistung_AC");
            xmlLeistungAC.InnerText = leistungAC;
            pVDevices.AppendChild(xmlLeistungAC);

            XmlNode xmlAufstellwinkel = modelXML.CreateElement("Aufstellwinkel");
            xmlAufstellwinkel.InnerText = aufstellwinkel;
            pVDevices.AppendChild(xmlAufstellwinkel);

            XmlNode xmlAzimut = modelXML.CreateElement("Azimut");
            xmlAzimut.InnerText = azimut;
            pVDevices.AppendChild(xmlAzimut);

            // The inverter element sits beside Inputs under Economy_model and holds only its name
            // for the first request.
            XmlNode xmlWechselrichter = modelXML.CreateElement("Wechselrichter");
            economy.AppendChild(xmlWechselrichter);

            XmlNode xmlWechselrichterName = modelXML.CreateElement("Systemname");
            xmlWechselrichterName.InnerText = "Allgemeiner Wechselrichter (Absenkung auf 80% AC)";
            xmlWechselrichter.AppendChild(xmlWechselrichterName);


            //Ausführung NLP_ENTERPRISE Request und Ausgabe (String) des Resultats
            string resultString = proxy.GetDetailedResultDataSet(modelXML.DocumentElement.InnerXml.ToString(), snr);

            XElement resultXml;
            try
            {
                //Convertierung Zu XElement
                resultXml = XElement.Parse(resultString);
            }
            catch (Exception)
            {
                // An unreadable first reply returns an empty AutarkyDegree element and skips the
                // second request, but the document keeps the elements added so far.
                return new XElement("AutarkyDegree");
            }
            //Prüfung ob Result Fehler enthält -> falls ja: Exception werfen 
            var errors = resultXml.Descendants("ERROR").Select(o => new Error { Message = (string)o.Element("Message"), Number = (string)o.Element("Number") });

            // The context is the root's inner XML as sent, its children without the root element,
            // so the exception message carries the whole model.
            if (errors.Count() != 0)
                throw_NLPErrors(errors.First(), modelXML.DocumentElement.InnerXml.ToString());


            // Only the first PVOutputResult is used, and First throws if the reply has none.
            var resultXmlPVOutput = resultXml.Descendants("PVOutputResult").Select(o => new PVOutputResult { annualOutput = (string)o.Element("annualOutput") });
            PVOutputResult pvOutputResult = resultXmlPVOutput.First();
            double ertragNachLandarex = ConversionExtensions.ParseSingle(pvOutputResult.annualOutput);
            // Percentage by which solarErtrag divided by 3,600,000 differs from the service's
            // annual output: solarErtrag 18,000,000,000 gives 5000, and with annualOutput 4000
            // this is (5000 / 4000 − 1) × 100 = 25; a smaller solarErtrag gives a negative value,
            // and an annualOutput of 0 gives infinity or NaN, not an exception.
            double autarkieAufOderAb = ((solarErtrag / 3600000)  / ertragNachLandarex - 1) * 100;
            XmlNode area2 = modelXML.CreateElement("Autarkieaufoderab");
            // Written in invariant format into Inputs, so the second request carries it.
            area2.InnerText = ConversionExtensions.ToInvariantString(autarkieAufOderAb);
            pVDevices.AppendChild(area2);

            CreateWechselrichterABG(modelXML, xmlWechselrichter);

            //Ausführung NLP_ENTERPRISE Request und Ausgabe (String) des Resultats
            string resultString2 = proxy.GetDetailedResultDataSet(modelXML.DocumentElement.InnerXml.ToString(), snr);

            // A malformed second reply is not caught here, so XElement.Parse throws to the caller.
            XElement resultXml2 = XElement.Parse(resultString2);

            //Prüfung ob Result Fehler enthält -> falls ja: Exception werfen 
            var errors2 = resultXml2.Descendants("ERROR").Select(o => new Error { Message = (string)o.Element("Message"), Number = (string)o.Element("Number") });

            if (errors2.Count() != 0)
                throw_NLPErrors(errors2.First(), modelXML.DocumentElement.InnerXml.ToString());

            return resultXml2;
        }

        /// <summary>
        /// Returns without throwing when Number is empty, while null or any other Number throws.
        /// </summary>
        private static void throw_NLPErrors(Error error, string XdocAsString)
        {
            if (error.Number != "")
            {
                if (error.Number == "Clientapp_Mismatch_SnrId_And_ClientId")
                {
                    // Shows a modal message box first and only then throws, keeping the service
                    // message as the inner exception.
                    MessageBox.Show(Resources.RS_SnrBlocked);
                    throw new WebServiceException("Das Clientprogramm wird nicht unterstützt. Bitte gehen Sie auf den Menューpunkt „?“, „Info“, „Lizenz und System“, „Update“.", new Exception(error.Message));
                }
                else
                {
                    // Joins number, message and the caller's context, which is either the whole
                    // model XML or zip, residential flag and snr.
                    string NLPException = error.Number + ": " + error.Message + "; " + "Xdoc: " + XdocAsString;
                    throw new Exception("NLP Request Processing: " + NLPException);
                }
            }

        }

        /// <summary>
        /// Appends five fixed settings to the inverter element; it runs only after the first
        /// request, so only the second request carries them.
        /// </summary>
        private static void CreateWechselrichterABG(XmlDocument modelXML, XmlNode xmlWechselrichter)
        {
            XmlNode node_ABG = modelXML.CreateElement("AbgleichAktiv");
            node_ABG.InnerText = "0";
            xmlWechselrichter.AppendChild(node_ABG);

            XmlNode node_AbgleichInkl = modelXML.CreateElement("AbgleichInklunsive");
            node_AbgleichInkl.InnerText = "0.8";
            xmlWechselrichter.AppendChild(node_AbgleichInkl);

            XmlNode node_AbgleichMin = modelXML.CreateElement("AbgleichMinLeistung");
            node_AbgleichMin.InnerText = "0.05";
            xmlWechselrichter.AppendChild(node_AbgleichMin);

            XmlNode node_AbleichMax = modelXML.CreateElement("AbgleichMaxLeistung");
            node_AbleichMax.InnerText = "0.25";
            xmlWechselrichter.AppendChild(node_AbleichMax);

            XmlNode node_AbgleichLeistung = modelXML.CreateElement("AbgleichWirkleistung");
            node_AbgleichLeistung.InnerText = "1";
            xmlWechselrichter.AppendChild(node_AbgleichLeistung);
        }
    }
}
