/*
 * Supplies the endpoint address and binding for a SOAP client of the MantisConnect service. The
 * address is built once, at type initialization, from a Resource URL. CreateDefaultBinding returns
 * a new unsecured text/UTF-8 binding on each call.
 */
using System;
using System.ServiceModel;

namespace MantisConnect
{
    internal static class ServiceLocator3_2_4
    {
        public static System.ServiceModel.EndpointAddress Location =
            new System.ServiceModel.EndpointAddress(QuareTix.Contracts.Resource.RS_Mantis_URL);

        public static BasicHttpBinding CreateDefaultBinding()
        {
            // In buffered mode, MaxBufferSize may not exceed MaxReceivedMessageSize. Both are 64
            // KiB, so a larger response is rejected.
            var binding = new BasicHttpBinding
            {
                Name = "MantisConnectPortType",
                CloseTimeout = new TimeSpan(0, 1, 0),
                OpenTimeout = new TimeSpan(0, 1, 0),
                ReceiveTimeout = new TimeSpan(0, 1, 0),
                SendTimeout = new TimeSpan(0, 1, 0),
                AllowCookies = false,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferSize = 65536,
                MaxBufferPoolSize = 0x80000L,
                MaxReceivedMessageSize = 65536L,
                MessageEncoding = WSMessageEncoding.Text,
                TextEncoding = System.Text.Encoding.UTF8,
                TransferMode= TransferMode.Buffered,
                UseDefaultWebProxy = true
            };

            // These quotas make the XML reader reject, for example, strings over 8192 characters
            // or nesting deeper than 32.
            var quotas = new System.Xml.XmlDictionaryReaderQuotas
                {
                    MaxDepth = 32,
                    MaxStringContentLength = 8192,
                    MaxArrayLength = 16384,
                    MaxBytesPerRead = 4096,
                    MaxNameTableCharCount = 16384
                };

            binding.ReaderQuotas = quotas;
            binding.Security.Mode = BasicHttpSecurityMode.None;

            return binding;
        }
    }
}
