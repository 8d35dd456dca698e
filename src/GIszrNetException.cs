/*
 * Wraps a network failure in a GException and attaches a text dump of the inner WebException's
 * response: its URI, cache flag, length, content type and mutual-authentication flag, each header,
 * and then the raw body. The dump is built once in the constructor and kept in
 * DetailedNetworkInfo. ToString appends it after a separator line, and the body alone is also kept
 * in DetailedNetworkErrorResponse.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Telvovio.General;

namespace Telvovio.Iszr.Server
{
    public class GIszrNetException : GException
    {
        public string DetailedNetworkInfo { get; set; }
        /// <summary>
        /// Holds the raw response body read as UTF-8. It stays null when the inner exception is not
        /// a WebException or carries no response.
        /// </summary>
        public string DetailedNetworkErrorResponse { get; set; }

        /// <summary>
        /// The separator is always appended; a null DetailedNetworkInfo then contributes an empty
        /// string.
        /// </summary>
        public override string ToString() =>
            string.Concat(
                base.ToString(), 
                "\r\n\r\n=====================================================================================================================\r\n",
                DetailedNetworkInfo == null ? "" : DetailedNetworkInfo
            );

        public GIszrNetException(int code, int resourceCode, Exception ex) : base(code, resourceCode, ex) =>
            DetailedNetworkInfo = BuildWebExInfo(ex);

        public GIszrNetException(int code, int resourceCode, Exception ex, params object[] parameters) : base(code, resourceCode, ex, parameters) =>
            DetailedNetworkInfo = BuildWebExInfo(ex);

        /// slouží k generování dodatečných informací, které lze přiložit k výjimce
        private string BuildWebExInfo(Exception ex)
        {
            var detailedNetworkInfo = new StringBuilder();

            // Any other exception type, including a null ex, skips this block and returns an empty
            // string, so DetailedNetworkInfo becomes "" rather than null.
            if (ex is WebException)
            {
                var webEx = (ex as WebException);
                var resp  = webEx.Response;

                // With no response, a localized notice is written and every field below prints the
                // literal "null".
                if (resp == null)
                    detailedNetworkInfo.AppendLine(GResources.GetResourceText(24750021));

                if (resp != null)
                {
                    // The body is read here, before the fields are formatted, because it is
                    // appended as the last block of the dump.
                    using (var dataStream = resp.GetResponseStream())
                    using (var reader     = new StreamReader(dataStream, Encoding.UTF8))
                        DetailedNetworkErrorResponse = reader.ReadToEnd();
                }

                detailedNetworkInfo.AppendFormat("[ResponseUri]\t{0}\r\n",                 resp == null ? "null" : resp.ResponseUri.ToString());
                detailedNetworkInfo.AppendFormat("[IsFromCache]\t{0}\r\n",                 resp == null ? "null" : resp.IsFromCache.ToString());
                detailedNetworkInfo.AppendFormat("[ContentLength]\t{0}\r\n",               resp == null ? "null" : resp.ContentLength.ToString());
                detailedNetworkInfo.AppendFormat("[ContentType]\t{0}\r\n",                 resp == null ? "null" : resp.ContentType);
                detailedNetworkInfo.AppendFormat("[IsMutuallyAuthenticated]\t{0}\r\n",     resp == null ? "null" : resp.IsMutuallyAuthenticated.ToString());

                if (resp != null && resp.Headers != null)
                    foreach (var key in resp.Headers.AllKeys)
                    {
                        var val = webEx.Response.Headers[key];
                        detailedNetworkInfo.AppendFormat("[Header: {0}] {1}\r\n", key == null ? "null" : key.ToString(), 
                                                                                  val == null ? "null" : val.ToString());
                    }

                detailedNetworkInfo.AppendLine();
                detailedNetworkInfo.AppendLine();
                // The body follows two blank lines after the headers. It is "null" when there was
                // no response.
                detailedNetworkInfo.AppendLine(DetailedNetworkErrorResponse == null ? "null" : DetailedNetworkErrorResponse);
            }

            return detailedNetworkInfo.ToString();
        }
    }
}
