using System.Net;

namespace QuareTix.Common
{
    /// <summary>
    /// The web client of the update check and download: it goes through the system's proxy with
    /// the user's default credentials.
    /// </summary>
    public class ProxyfiedWebClient : WebClient
    {
        public ProxyfiedWebClient()
        {
            Proxy = WebRequest.DefaultWebProxy;
            if (Proxy != null)
            {
                Proxy.Credentials = CredentialCache.DefaultCredentials;
            }
        }
    }
}
