#region

using System;
using System.IO;
using System.Net;
using System.Text;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Plain HTTP GET helpers for web images and name services.
    /// </summary>
    public static class WebUtility
    {
        /// <summary>
        /// Response of a GET request to the URL; the caller reads and closes it.
        /// </summary>
        public static HttpWebResponse WebResponseGet(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            return (HttpWebResponse)request.GetResponse();
        }

        /// <summary>
        /// Body of a GET request to the URL as text; empty when the request fails.
        /// </summary>
        public static string WebRequestGet(string url)
        {
            try
            {
                using (HttpWebResponse response = WebResponseGet(url))
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException)
            {
                return string.Empty;
            }
        }
    }
}
