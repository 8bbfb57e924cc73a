using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Linq;
using QuareTix.WebServices.CleanPowerFinance;

namespace QuareTix.WebServices.CleanPowerFinance
{
    /// <summary>
    /// Proxy client for using the CleanPowerFinance web services interface
    /// Wraps the service proxy WCF methods for a more .NET like feel
    /// </summary>
    public class CleanPowerFinance : IDisposable
    {
        /// <summary>
        /// The proxy is built once per instance from a named endpoint configuration, so that name
        /// must exist in the application's config file or construction fails.
        /// </summary>
        private EstimatorWebServiceSoapClient client = new EstimatorWebServiceSoapClient("ENDPOINT_CONFIGURATION_NAME");
        private string _LastErrorMessage;

        /// <summary>
        /// Obtains the error message from the last call to the web service API
        /// </summary>
        public string LastErrorMessage
        {
            // Only set when the endpoint cannot be reached; a successful call does not clear it,
            // so it may still hold an older message.
            get { return _LastErrorMessage; }
        }
        /// <summary>
        /// Gets electric rate information using a zip code
        /// </summary>
        /// <param name="zipcode"></param>
        /// <returns></returns>
        public List<ElectricRate> GetElectricRatesFor(int zipcode)
        {
            var request = new GetElectricRateListRequest();
            request.zipCode = zipcode;
            // Zero is sent as the customer number for every lookup made by postal code alone.
            request.customerNumber = 0; // customer number placeholder

            return GetElectricRatesFor(request);
        }

        /// <summary>
        /// Gets a list of electric rates from the electric rate list request.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<ElectricRate> GetElectricRatesFor(GetElectricRateListRequest request)
        {
            //DataSet from the Webservice
            try
            {
                // Only EndpointNotFoundException is caught here; any other communication fault,
                // timeout or parse error propagates to the caller.
                GetElectricRateListResponse response = client.GetElectricRateList(request);

                var dataset = response.GetElectricRateListResult;
                // The returned DataSet is flattened to XML so each table row becomes a child
                // element of the root.
                var xmldata = dataset.GetXml();
                var xdoc = XElement.Parse(xmldata);
                List<ElectricRate> electricRateList = GetRatesListFromXML(xdoc);

                return electricRateList;
            }
            catch(EndpointNotFoundException e)
            {
                _LastErrorMessage = e.Message;
                // A null return, not an empty list, signals that the service could not be reached;
                // check LastErrorMessage.
                return null;
            }
        }
        /// <summary>
        /// Converts the Web service xml into a list of electric rates.
        /// </summary>
        /// <param name="xdoc"></param>
        /// <returns></returns>
        public List<ElectricRate> GetRatesListFromXML(XElement xdoc)
        {
            // Every listed child element must be present in each row; a missing one makes Element
            // return null and reading Value throws NullReferenceException.
            return xdoc.Elements().Select(o => new ElectricRate
            {
                cityName = o.Element("cityName").Value,
                electricRateName = o.Element("electricRateName").Value,
                utilityDescription = o.Element("utilityDescription").Value,
                electricRateDescription = o.Element("electricRateDescription").Value,
                rateDescription = o.Element("rateDescription").Value,
                meteringType = o.Element("meteringType").Value,
                defaultRate = o.Element("defaultRate").Value,
                utilityName = o.Element("utilityName").Value,
                electricRateFlag = o.Element("electricRateFlag").Value
            }).ToList();
        }
        #region IDisposable Members

        /// <summary>
        /// Disposes of Client current Web Service connection
        /// </summary>
        public void Dispose()
        {
            // Close can throw if the channel is faulted, in which case the channel is aborted instead.
            try
            {
                client.Close();
            }
            catch (CommunicationException)
            {
                client.Abort();
            }
            catch (TimeoutException)
            {
                client.Abort();
            }
        }

        #endregion
    }
}
