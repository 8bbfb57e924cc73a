/*
 * Sends the two service requests as form-encoded POSTs through WebHelper to one address, picking
 * the operation with a get query value. Each value is escaped with null mapped to empty, and the
 * trimmed reply text is returned.
 */
using System;

namespace QuareTix.CPR_WebService
{
    public class CprProxy
    {
        // The service address: appSetting CprServiceUrl, else the code's own address.
        private static readonly string Url = System.Configuration.ConfigurationManager.AppSettings["CprServiceUrl"] ?? "http://webservice.example/nlpenterprise/webservice/webservice.aspx";

        public string GetElectricRateList(string zip, bool residential, string snr)
        {
            // string.Format writes residential as True or False.
            string parameters = string.Format("zip={0}&residential={1}&snr={2}",
                                              Uri.EscapeDataString(zip ?? ""), residential, Uri.EscapeDataString(snr ?? ""));
            try
            {
                return WebHelper.HttpPost(Url + "?get=getelectricratelist", parameters);
            }
            catch (Exception e)
            {
                // Any failure, including HTTP error statuses raised by GetResponse, is rethrown as
                // WebServiceException with the original as inner exception.
                throw new WebServiceException("Fehler bei Rückgabe der Webservice: " + e.Message, e);
            }
        }

        public string GetDetailedResultDataSet(string xdoc, string snr)
        {
            string parameters = string.Format("xdoc={0}&snr={1}", Uri.EscapeDataString(xdoc ?? ""), Uri.EscapeDataString(snr ?? ""));

            try
            {
                return WebHelper.HttpPost(Url + "?get=getdetailedresultdataset", parameters);
            }
            catch (Exception e)
            {
                throw new WebServiceException("Fehler bei Rückgabe der Webservice: " + e.Message, e);
            }
        }

    }
}
