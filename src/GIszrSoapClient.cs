using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;

using Telvovio.General;
using Telvovio.Iszr.Interface;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;

namespace Telvovio.Iszr.Server
{
    /// <summary>
    /// Slouží jako vstupní zařízení pro zápis komunikace (vstup, výstup), všechny dotazy "do venku"
    /// tudy musí nejprve projít, aby se mohly zapsat do žurnálu.
    /// </summary>
    internal sealed class GIszrSoapClient
    {
        private readonly ISZRConfiguration.AISBindingRule BindingRule;
        internal IGExternalLogicJournalID                 JournalID;

        private static readonly IGLogger Logger = GLogManager.CurrentClassLogger();

        public GIszrSoapClient(ISZRConfiguration.AISBindingRule bindingRule, IGExternalLogicJournalID journalID)
        {
            this.BindingRule = bindingRule;
            this.JournalID   = journalID;
        }

        private IGExternalLogicJournalWriter JournalWriter => GServiceCatalog.Mediate<IGExternalLogicJournalWriter>();

        #region METHODS

        /// <summary>
        /// Returns the response body. An HTTP error that has a response body also returns that body
        /// instead of throwing. postProcessResponse is called only on success and must not be null.
        /// </summary>
        public string SendSOAPHttpData(
            string                             url, 
            X509Certificate                    clientCertificate, 
            NetworkCredential                  credentials, 
            string                             postData,
            IGHttpProxyFactory                 httpProxyFactory,
            SecurityProtocolType               protocol,
            string                             soapAction,
            int                                timeOut,
            IGTenant                           tenant,
            Action<WebResponse>                postProcessResponse)
        {
            try
            {
                // httpProxyFactory must not be null; CreateWebProxy is called on every request.
                WebRequest request = CreateWebRequest(url, soapAction, clientCertificate, httpProxyFactory.CreateWebProxy(), credentials, protocol, tenant, timeOut);

                // step 1:  Convert XML message to byte array, and     
                // step 2:  Get request stream, and Write data to it.
                byte[] postDataAsByteArray = postData != null ? Encoding.UTF8.GetBytes(postData) : Encoding.UTF8.GetBytes("");
                // The length is set before the request stream is opened, because the body must
                // match it exactly; a null postData sends an empty body of length 0.
                request.ContentLength      = postDataAsByteArray.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postDataAsByteArray, 0, postDataAsByteArray.Length);
                    stream.Flush();
                }

                //https://stackoverflow.com/a/47596557/2671504
                //https://docs.microsoft.com/cs-cz/dotnet/api/system.net.servicepointmanager.expect100continue?view=netframework-4.7.2
                //https://stackoverflow.com/questions/566437/http-post-returns-the-error-417-expectation-failed-c-sharp
                //přidáno z důvodu "podezřelé" odpovědi na ISZR "(417)Expectation Failed: N/A (Header-Content-Length: 407984)"
                //přidáním této řádky se to vyřešilo a vše je ok (nejspíše proto, že 407984 > INT16)
                //neměla by být žádná negativní "vedlejší" odezva.
                ServicePointManager.Expect100Continue      = false;
                // These are process-wide settings, set on every call, so they affect all later
                // requests in the AppDomain. They are set only after the body is written, so they
                // apply fully from the next call.
                ServicePointManager.DefaultConnectionLimit = 100;

                using (WebResponse response = request.GetResponse())
                using (Stream dataStream    = response.GetResponseStream())
                using (StreamReader reader  = new StreamReader(dataStream, Encoding.UTF8))
                {
                    string outputString = reader.ReadToEnd();    // response

                    // The callback runs after the body has been read, so it can inspect headers
                    // and status but not read the stream again.
                    postProcessResponse(response);
                    return outputString;
                }
            }
            catch (WebException webEx)  //sem se dostanu v poměrně regulérních případech jako jsou chybné certifikáty, certifikát nelze použít, nejedná se o kořen CA, nelze najít preferované URL apod.
            {
                Logger.Error(webEx.ToString());

                // Detect even error response from the backend side as we are including raw response from the AIS
                HttpWebResponse errorResponse = webEx.Response as HttpWebResponse;
                // Only an HttpWebResponse counts here. Its body, such as a SOAP fault, is
                // journaled with the HTTP status and returned to the caller as a normal result.
                if (errorResponse != null)
                    using (Stream dataStream   = webEx.Response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(dataStream, Encoding.UTF8))
                    {
                        JournalWriter.Error(JournalID, (int)errorResponse.StatusCode, "Chyba v ISZR-odpovědi");
                        return reader.ReadToEnd(); // response
                    }

                // With no HTTP response, for example on DNS, TLS or connection failures, the error
                // is journaled with code 0 and rethrown with the URL and certificate serial.
                JournalWriter.Error(JournalID, 0, "Chyba TCP/IP");
                throw new GIszrNetException(24700008, 24750005, webEx, url ?? "null", clientCertificate == null ? "null" : clientCertificate.GetSerialNumberString());
            }
            catch (Exception ex)    
            {
                JournalWriter.Error(JournalID, 0, "Neočekávaná chyba");
                throw new GException(24700022, 24750019, ex);
            }
        }

        private WebRequest CreateWebRequest(
            string                    url,
            string                    soapAction,
            X509Certificate           clientCertificate, 
            IWebProxy                 webProxy, 
            NetworkCredential         credentials, 
            SecurityProtocolType      protocol,
            IGTenant                  tenant,
            int                       timeout
        )
        {
            WebRequest webReq = GServiceCatalog.Mediate<IGHttpClientFactory>().CreateWebRequest(url, protocol);
            if (tenant != null)
                AibTenantFormatter.AddMultitenantHeadersNET48(webReq, tenant);

            // Timeouts under 100 ms are replaced by 100000 ms; for example 50 becomes 100000,
            // while 100 stays 100.
            if (timeout < 100)
            {
                Logger.Debug($"Timeout is too small (100ms) - setting to default");
                timeout = 100000;
            }

            Logger.Debug("Timeout is {timeout}ms", timeout);

            HttpWebRequest httpWebRequest = webReq as HttpWebRequest;
            if (httpWebRequest != null)
            {
                // A null rule counts as the default one, so no binding rule is added for it.
                if (!IsDefaultBindingRule(BindingRule))
                {
                    Logger.Debug("Trying to add binding-rule [{url}] [{BindingRule}] OK", url, BindingRule);
                    AddBindingRule(httpWebRequest, url);
                }
                else 
                    Logger.Debug("No binding rule was specified for {url}", url);

                httpWebRequest.ReadWriteTimeout = timeout;
                httpWebRequest.KeepAlive        = true; 

                if (clientCertificate != null)
                    httpWebRequest.ClientCertificates.Add(clientCertificate);
            }

            // The same value covers both the connect/response Timeout and ReadWriteTimeout set
            // above.
            webReq.Timeout      = timeout;
            webReq.ContentType  = "text/xml;";
            webReq.Headers ["SOAPAction"] = soapAction;

            if (credentials != null)
                webReq.Credentials = credentials;

            webReq.Method = "POST";

            if (webProxy  != null)
                webReq.Proxy = webProxy;

            return webReq;
        }

        /// <summary>
        /// Sets source (local) IP and port before sending request (https://docs.microsoft.com/en-us/dotnet/api/system.net.servicepoint.bindipendpointdelegate?view=netframework-4.7.2).
        /// </summary>
        private void AddBindingRule(HttpWebRequest httpWebRequest, string url)
        {
            // The delegate is set on the shared ServicePoint, so it applies to every request to
            // the same host, not just this one.
            httpWebRequest.ServicePoint.BindIPEndPointDelegate = (servicePoint, remoteEndPoint, retryCount) =>
            {
                IGLogger log                      = GLogManager.CurrentClassLogger();

                const int    MAX_RETRY            = 10;
                const float  FIRST_DELAY_MILIS    = 1;
                const float  BACKOFF_DELAY_FACTOR = 1.05f;

                // delayTmp is reset on each call, so every retry waits the same time: 1 * 1.05 =
                // 1.05 s, rounded to 1050 ms.
                float delayTmp = FIRST_DELAY_MILIS;
                // Throwing stops the framework from asking for more endpoints; retries 0 to 9 are
                // allowed.
                if (retryCount >= MAX_RETRY)    //MAX je z pochopitelých důvodů velice malé, obvykle se MAX nelze dostat
                    throw new GException(24700029, 24750024, BindingRule);

                if (retryCount > 0)    //na první pokus nezdržujeme
                {
                    delayTmp *= BACKOFF_DELAY_FACTOR;
                    Thread.Sleep((int)Math.Round(delayTmp * 1000));
                }

                log.Debug("Using binding-rule [{url}] ({retryCount}/{MAX_RETRY}) - next try after: {delay}(s): [{BindingRule}]", url, retryCount, MAX_RETRY, delayTmp, BindingRule);
                // BindingRule.IP must be a parseable address, or Parse throws inside the connect
                // attempt.
                return new IPEndPoint(System.Net.IPAddress.Parse(BindingRule.IP), BindingRule.Port);
            };
        }

        private bool IsDefaultBindingRule(ISZRConfiguration.AISBindingRule bindingRule) =>
            bindingRule?.IsDefault ?? true;

        #endregion
    }
}
