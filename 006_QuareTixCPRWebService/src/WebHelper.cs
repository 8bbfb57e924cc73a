using System;
using System.Text;
using System.Net;
using System.IO;

namespace QuareTix.CPR_WebService
{
    public class WebHelper
    {
        /// <summary>
        /// parameters must already be URL-encoded, because ASCII encoding turns any other character
        /// into '?'. An HTTP error status makes GetResponse throw WebException. The returned text
        /// is trimmed.
        /// </summary>
        public static string HttpPost(string uri, string parameters)
        {
            // parameters: name1=value1&name2=value2	
            // Resource, gegen den URI aufgerufen wird
            WebRequest webRequest = WebRequest.Create(uri);
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";

            // HTTP-Parameter codieren, in Stream schreiben
            byte[] bytes = Encoding.ASCII.GetBytes(parameters);
            // ContentLength must be set before GetRequestStream opens the body.
            webRequest.ContentLength = bytes.Length;
            Stream requestOutputStream = webRequest.GetRequestStream();
            requestOutputStream.Write(bytes, 0, bytes.Length);
            requestOutputStream.Close();
            
            // Response vom WebService
            WebResponse webResponse = webRequest.GetResponse();
            if (webResponse == null)
                return null;

            // Antwort abholen
            // Closing the reader hands the connection back; otherwise later calls wait for one.
            using (StreamReader responseReader = new StreamReader(webResponse.GetResponseStream()))
            return responseReader.ReadToEnd().Trim();
        } 
    }
}
