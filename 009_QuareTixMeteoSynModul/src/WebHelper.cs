/*
 * Checks whether the configured map server answers over HTTP, using a WebClient that goes through
 * the system proxy with the current user's credentials and sets its own timeout on each request.
 */
using System;
using System.Net;
using log4net;

namespace QuareTix.MeteoSynModul
{
    public class ProxyfiedWebClient : WebClient
    {
        public ProxyfiedWebClient()
        {
            TimeOut = 10000;
            UseSysProxy();
        }

        /// <summary>
        /// WebClient has no timeout of its own, so TimeOut, 10 seconds unless changed, is copied
        /// into every request it creates.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            if (request != null)
            {
                request.Timeout = TimeOut;
            }
            return request;
        }
        public int TimeOut { get; set; }

        private void UseSysProxy()
        {
            UseDefaultCredentials = true;


            IWebProxy systemWebProxy = WebRequest.GetSystemWebProxy();
            Proxy = systemWebProxy;

            Proxy.Credentials = CredentialCache.DefaultCredentials;
        }
    }

    public class WebHelper
    {
        private static readonly string TestUrl = Properties.Settings.Default.MapUrl;

        public bool MapServerIsReachable()
        {
            using (var client = new ProxyfiedWebClient())
            {
                client.TimeOut = 5000;
                try
                {
                    string result = client.DownloadString(TestUrl);
                    // The server counts as reachable only if the response text contains "head";
                    // any exception, including the 5-second timeout, is logged and gives false.
                    return result.Contains("head");
                }
                catch (Exception e)
                {
                    ILog logger = LogManager.GetLogger(typeof(WebHelper));
                    logger.Error("Server not reachable", e);
                    return false;
                }
            }
        }
    }
}
