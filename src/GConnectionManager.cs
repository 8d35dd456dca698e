/*
 * Sends serialized SOAP requests to the ISZR web service and records each exchange in log files
 * and database rows. SendSOAPRequest is the entry point. It completes and serializes the request,
 * picks a client certificate when AIB is off, builds the URL, audits the request and creates a
 * journal ID. It then sends through a GIszrSoapClient chosen by the request's AIS number, or reads
 * a fake response file, and parses the reply into the response type. The JournalID field is state
 * shared across these steps: SendSOAPRequest sets it before FindIszrSoapClientByAIS copies it onto
 * the client.
 */
namespace Telvovio.Iszr.Server
{
    using Telvovio.General;
    using Telvovio.General.ApplicationInterface;
    using Telvovio.General.ApplicationServer;
    using Telvovio.Iszr.Interface;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// The manager is also the IGHttpProxyFactory handed to every client send, so the proxy always
    /// comes from this manager's configuration.
    /// </summary>
    public sealed class GConnectionManager : IGHttpProxyFactory
    {
        /// <summary>
        /// Journal ID of the request now being sent. It is set in SendSOAPRequest after the request
        /// audit, read when a client is created or taken from the pool, and passed to
        /// JournalWriter.OK.
        /// </summary>
        private IGExternalLogicJournalID JournalID;
        /// <summary>
        /// Clients keyed by AIS number. Entries are added on first use and never removed here, so
        /// each AIS keeps the binding rule that was looked up for its first request.
        /// </summary>
        private readonly Dictionary<int, GIszrSoapClient> IszrSoapClientPool = new Dictionary<int, GIszrSoapClient>();
        private readonly ISZRConfiguration ISZRConfig;
        private static readonly IGLogger Logger = GLogManager.CurrentClassLogger();

        public GConnectionManager(ISZRConfiguration iszrConfig)
        {
            this.ISZRConfig = iszrConfig;
        }

        /// <summary>
        /// Every header line is an XML comment, so the header can precede the raw XML in a log
        /// file. A null certificate, Faze or URL is written as the text null, and the version is
        /// that of the executing assembly.
        /// </summary>
        private string MakeLogHeader(X509Certificate clientCertificate, string wsUrl)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<!-- Certificate SN: " + (clientCertificate == null ? "null" : clientCertificate.GetSerialNumberString()) + " -->");
            sb.AppendLine("<!-- Certificate HS: " + (clientCertificate == null ? "null" : clientCertificate.GetCertHashString()) + " -->");
            sb.AppendLine("<!-- Certificate Issuer: " + (clientCertificate == null ? "null" : clientCertificate.Issuer) + " -->");
            sb.AppendLine("<!-- Certificate Subject: " + (clientCertificate == null ? "null" : clientCertificate.Subject) + " -->");
            sb.AppendLine("<!-- Faze: [" + (this.ISZRConfig.Faze ?? "null") + "] -->");
            sb.AppendLine(string.Format("<!-- ISZR version: {0} -->", Assembly.GetExecutingAssembly().GetName().Version));
            sb.AppendLine("<!-- Url: " + (wsUrl ?? "null") + " -->");

            return sb.ToString();
        }

        /// <summary>
        /// Sends the envelope with AIB credentials, the SOAP action and the configured timeout. Any
        /// failure is logged and written to a RESPONSE log file when file logging is on. It is then
        /// rethrown as a GException carrying the URL and the certificate serial number, or null for
        /// either.
        /// </summary>
        private string SendIszrWsData(object requestObject, string wsData, string wsUrl, GIszrWsAppLogic appLogic, X509Certificate clientCertificate, SecurityProtocolType protocol, IGTenant tenant, Action<WebResponse> postProcessResponse)
        {
            try
            {
                GIszrSoapClient iszrSoapClient = FindIszrSoapClientByAIS(requestObject);
                return iszrSoapClient.SendSOAPHttpData(wsUrl, clientCertificate, GetAIBCredentials(), wsData, this, protocol, GetWsSoapAction(appLogic), this.ISZRConfig.Timeout, tenant, postProcessResponse);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, FormattableStringFactory.Create("POST to: {0} FAILED", wsUrl));
                LogErrorToFile(wsUrl, clientCertificate, ex);
                throw new GException(24700005, 24750005, ex, wsUrl ?? "null", (clientCertificate == null) ? "null" : clientCertificate.GetSerialNumberString());
            }
        }

        /// <summary>
        /// Errors while writing this file are only logged, so they never replace the exception that
        /// SendIszrWsData rethrows.
        /// </summary>
        private void LogErrorToFile(string wsUrl, X509Certificate clientCertificate, Exception ex)
        {
            try
            {
                // LOG_Facilities is a flag set; this test passes whenever File is among the set
                // flags, whatever else is set.
                if ((this.ISZRConfig.LOG_Facilities & IszrLogFacilities.File) == IszrLogFacilities.File)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.AppendLine(MakeLogHeader(clientCertificate, wsUrl));
                    sb.AppendLine("<!-- ===================================================================================================================== -->");
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.AppendLine("<!-- [EXCEPTION] ========================================================================================================= -->");
                    sb.AppendLine(ex.ToString());
                    sb.AppendLine("<!-- ===================================================================================================================== -->");
                    File.AppendAllText(this.GetLogFullFileName("RESPONSE"), sb.ToString());
                }
            }
            catch (Exception ex2)
            {
                Logger.Error(ex2, FormattableStringFactory.Create("Cannot write ISZR error: {0} to file", ex));
            }
        }

        /// <summary>
        /// When ExtractAis returns -1, each call makes a new, unpooled client with the default
        /// rule, and that client receives the current JournalID through the factory.
        /// </summary>
        private GIszrSoapClient FindIszrSoapClientByAIS(object requestObject)
        {
            int ais = ExtractAis(requestObject);
            if (ais > -1)
            {
                Logger.Debug((GLogString)"ZadostInfo.Ais={ais}", ais);

                // A client is created once per system number; each call hands it the JournalID of
                // the request being sent.
                if (!this.IszrSoapClientPool.ContainsKey(ais))
                {
                    this.IszrSoapClientPool.Add(ais, IszrSoapClientFactory(GetAISBindingRuleByRequest(ais)));
                }
                this.IszrSoapClientPool[ais].JournalID = this.JournalID;

                Logger.Debug((GLogString)"FindIszrSoapClientByAIS: POOLED CLIENT");
                return this.IszrSoapClientPool[ais];
            }
            Logger.Debug((GLogString)"FindIszrSoapClientByAIS: Default CLIENT");
            return this.IszrSoapClientFactory(ISZRConfiguration.AISBindingRule.Default);
        }

        /// <summary>
        /// The client captures the JournalID current at creation; for pooled clients it is
        /// overwritten on each later lookup.
        /// </summary>
        private GIszrSoapClient IszrSoapClientFactory(ISZRConfiguration.AISBindingRule aisBindingRule)
        {
            return new GIszrSoapClient(aisBindingRule, this.JournalID);
        }

        /// <summary>
        /// Picks the first configured rule whose AIS matches. With no rules, no match or a negative
        /// number it falls back to AISBindingRule.Default. Example: with rules for AIS 5 and 7, ais
        /// 7 yields the second rule and ais 9 the default.
        /// </summary>
        private ISZRConfiguration.AISBindingRule GetAISBindingRuleByRequest(int ais)
        {
            ISZRConfiguration.AISBindingRule aisBindingRuleByAis = null;

            if ((ais > -1) && (ISZRConfig.AISBindingRules != null))
            {
                aisBindingRuleByAis = this.ISZRConfig.AISBindingRules.FirstOrDefault(a => a.AIS == ais);
            }

            if (aisBindingRuleByAis == null)
            {
                aisBindingRuleByAis = ISZRConfiguration.AISBindingRule.Default;
            }

            Logger.Debug((GLogString)"FindAISBindingRuleByRequest({Ais}) => {AisBindingRule}", ais, aisBindingRuleByAis);
            return aisBindingRuleByAis;
        }

        /// <summary>
        /// Type tests run in this order and the first match wins. An unknown type is logged and
        /// yields -1, which routes the request to an unpooled default client.
        /// </summary>
        private static int ExtractAis(object request)
        {
            if (request is IszrAsyncOdpovedZFrontyType frontyOdpoved)
            {
                return frontyOdpoved.ZadostInfo.Ais;
            }

            if (request is IszrZadostAsyncAbstractType iszrZadost)
            {
                return iszrZadost.ZadostInfo.Ais;
            }

            if (request is ZadostAbstractType2 iszrZadost2)
            {
                return iszrZadost2.ZadostInfo.Ais;
            }

            if (request is ZadostAbstractType iszrZadost3)
            {
                return iszrZadost3.ZadostInfo.Ais;
            }

            Logger.Error((GLogString)"Unknown request type to extract AIS number: {AssemblyQualifiedName}", request.GetType().AssemblyQualifiedName);
            return -1;
        }

        /// <summary>
        /// The action comes from the app logic's ISZRSoapActionAttribute only when SendSoapAction
        /// is on. Otherwise, or when the attribute is absent, the value is a pair of quote
        /// characters.
        /// </summary>
        private string GetWsSoapAction(GIszrWsAppLogic appLogic)
        {
            string soapAction = "\"\"";
            if (ISZRConfig.SendSoapAction)
            {
                ISZRSoapActionAttribute iszrSoapActionAttribute = appLogic.FindAttribute<ISZRSoapActionAttribute>();

                if (iszrSoapActionAttribute != null)
                {
                    soapAction = iszrSoapActionAttribute.SoapAction;
                }
            }

            return soapAction;
        }

        /// <summary>
        /// HTTP_ProxyUrl selects one of three cases. Null builds the proxy from the four named
        /// settings keys. An empty string returns null, meaning no proxy. Any other value builds a
        /// proxy from the configured auth type, URL, login and password. Failures are wrapped in a
        /// GException.
        /// </summary>
        IWebProxy IGHttpProxyFactory.CreateWebProxy()
        {
            try
            {
                if (this.ISZRConfig.HTTP_ProxyUrl == null)
                {
                    return new GWebServiceServerLogic().GetWsProxy("gin_iszr_prsxt", "gin_iszr_prsxs", "gin_iszr_prsxu", "gin_iszr_prsxp", ':');
                }

                if (string.IsNullOrEmpty(this.ISZRConfig.HTTP_ProxyUrl))
                {
                    return null;
                }

                return new GWebServiceServerLogic().GetWsProxy((int)this.ISZRConfig.HTTP_ProxyAuthType, this.ISZRConfig.HTTP_ProxyUrl, this.ISZRConfig.HTTP_ProxyLogin, this.ISZRConfig.HTTP_ProxyPassword, ':');
            }
            catch (Exception innerException)
            {
                throw new GException(24700017, 24750015, innerException);
            }
        }

        /// <summary>
        /// Returns null when AIB is off. Otherwise the password is taken from the AIB_Password
        /// secret when one exists; the fallback logs an error and uses the trimmed gin_aib_psw
        /// database parameter.
        /// </summary>
        private NetworkCredential GetAIBCredentials()
        {
            if (!this.ISZRConfig.AIB_Enabled)
            {
                return null;
            }

            string strPassword = Return<string>.WhenExists<IPasswordSecret>(() => this.ISZRConfig.AIB_Password,
                secret => secret.Secret,
                () =>
                {
                    Logger.Error((GLogString)"Tajemství [gin_aib_psw] neexistuje - použije se hodnota parametru");
                    return new GServerContext().GetConfiguration().GetDatabaseParameter("gin_aib_psw").Trim();
                });

            // Only an exact empty string drops the domain; a null domain goes to the
            // three-argument constructor.
            if (this.ISZRConfig.AIB_Domain == "")
            {
                return new NetworkCredential(this.ISZRConfig.AIB_UserName, strPassword);
            }

            return new NetworkCredential(this.ISZRConfig.AIB_UserName, strPassword, this.ISZRConfig.AIB_Domain);
        }

        /// <summary>
        /// Joins WS_UrlBase, stripped of trailing slashes, with the app logic's ISZR code and a
        /// sync or async query. Example: base B/, code X, sync mode gives B/X?sync without AIB and
        /// B/iszr/publikace/X.asmx?sync with AIB. Any failure, including a missing configuration or
        /// base URL, is wrapped in a GException.
        /// </summary>
        private string MakeWsUrl(GIszrWsAppLogic appLogic)
        {
            try
            {
                string wsUrl = "";

                if (this.ISZRConfig == null)
                {
                    throw new GArgumentNullException(24700032, 24750027);
                }

                if (this.ISZRConfig.WS_UrlBase == null)
                {
                    throw new GArgumentNullException(24700033, 24750028);
                }

                bool syncMode = this.GetSyncMode(appLogic);

                if (!this.ISZRConfig.AIB_Enabled)
                {
                    wsUrl = string.Format(@"{0}/{1}?{2}", this.ISZRConfig.WS_UrlBase.TrimEnd(new char[] { '/' }), appLogic.GetISZRWsCode(), syncMode ? "sync" : "async");
                }
                else
                {
                    wsUrl = string.Format(@"{0}/iszr/publikace/{1}.asmx?{2}", this.ISZRConfig.WS_UrlBase.TrimEnd(new char[] { '/' }),
                        appLogic.GetISZRWsCode(), syncMode ? "sync" : "async");
                }

                Logger.Debug((GLogString)"Sestavená url pro ISZR[{Type}]: {WsUrl} ({SyncMode})", appLogic.GetType().Name, wsUrl, syncMode);
                return wsUrl;
            }
            catch (Exception innerException)
            {
                throw new GException(24700018, 24750016, innerException);
            }
        }

        /// <summary>
        /// With no ForceSyncMode list (null or empty), the app logic's own mode holds. With a list,
        /// sync is chosen exactly when the list contains the app's ISZR code. Example: for list {A}
        /// and code B, the call is async even if the app logic asks for sync.
        /// </summary>
        private bool GetSyncMode(GIszrWsAppLogic appLogic)
        {
            bool syncMode = appLogic.GetSyncMode();

            if (this.ISZRConfig.ForceSyncMode == null)
            {
                return syncMode;
            }

            if (this.ISZRConfig.ForceSyncMode.Count == 0)
            {
                return syncMode;
            }
            if (this.ISZRConfig.ForceSyncMode != null)
            {
                return this.ISZRConfig.ForceSyncMode.Contains(appLogic.GetISZRWsCode());
            }

            return syncMode;
        }

        /// <summary>
        /// Resolved from the service catalog on each access.
        /// </summary>
        private IGExternalLogicJournalWriter JournalWriter => GServiceCatalog.Mediate<IGExternalLogicJournalWriter>();

        /// <summary>
        /// A new serializer on each access; SendSOAPRequest uses one to build the envelope and
        /// another to parse the reply.
        /// </summary>
        private IGSoapSerializer SoapSerializer => new GIszrSoapSerializer();

        /// <summary>
        /// The order matters. The request is completed before serialization, so the audited and
        /// sent envelopes are the same string. JournalID is set before the send so the client
        /// receives it. With WS_FakeResponseFile set, nothing is sent and neither response audit
        /// runs, but the journal is still marked OK.
        /// </summary>
        internal Tresponse SendSOAPRequest<Trequest, Tresponse>(Trequest soapRequest, GIszrWsAppLogic appLogic)
        {
            DoplneniZadosti.DoplnZadost(soapRequest, this.ISZRConfig, appLogic);
            string soapData = this.SoapSerializer.MakeSOAPDocument(soapRequest);
            // Without AIB the client certificate is found by WS_CertHash. With AIB it stays null,
            // and the credentials from GetAIBCredentials are used instead.
            X509Certificate certificate = null;

            if (!ISZRConfig.AIB_Enabled)
            {
                certificate = GWinCertStorage.FindX509Certificate2(this.ISZRConfig.WS_CertHash);
            }

            string wsUrl = this.MakeWsUrl(appLogic);
            GString ixp = GString.Null;
            GString aktZnacka = GString.Null;
            GString dotaz = GString.Null;

            // Call-log values stay GString.Null when the app logic has no call-log config;
            // AuditZadost may then fill dotaz from the request's authorization data.
            if (appLogic.GetCallLogConfig() != null)
            {
                ixp = appLogic.GetCallLogConfig().Ixp;
                aktZnacka = appLogic.GetCallLogConfig().AktZnacka;
                dotaz = (GString)appLogic.GetCallLogConfig().Dotaz;
            }

            string typSluzby = appLogic.GetISZRWsCode();
            AuditZadost(soapData, soapRequest, typSluzby ?? "neurceno", certificate, wsUrl, ixp, aktZnacka, dotaz);
            JournalID = JournalWriter.CreateAibJournalID(typSluzby, GAppLogicExternalInvoker.GetSafe<IGSessionInfo>(() => appLogic.SessionInfo, (IGSessionInfo)null), appLogic.GetType(), ISZRConfig.WS_UrlBase);
            string content;
            string aibVersion = string.Empty;

            if (this.ISZRConfig.WS_FakeResponseFile == null)
            {
                Logger.Info((GLogString)"Odesílám SOAP-ISZR data({Length}) => {Url}", soapData.Length, wsUrl);
                // The response callback stores the revision header in aibVersion, which the
                // journal records later. With AIB on, a tenant built from the app logic goes with
                // the request.
                content = this.SendIszrWsData(soapRequest, soapData, wsUrl, appLogic, certificate, this.ISZRConfig.SecurityProtocol,
                    ISZRConfig.AIB_Enabled ? new GAibRequestTenant(appLogic) : null, ((WebResponse response) => { aibVersion = TryGetAibVersion(response); }));
                AuditOdpoved_FILESYSTEM(content, certificate, wsUrl);
            }
            else
            {
                Logger.Debug((GLogString)"Načítám data ze souboru");
                content = File.ReadAllText(this.ISZRConfig.WS_FakeResponseFile, Encoding.UTF8);
            }

            Tresponse soapResponse = (Tresponse)this.SoapSerializer.ParseSOAPResponse(content, typeof(Tresponse), wsUrl);
            // The journal is marked OK only after parsing succeeds; a send or parse exception
            // propagates before this call.
            JournalWriter.OK(JournalID, 0, string.Empty, aibVersion);
            if (this.ISZRConfig.WS_FakeResponseFile == null)
            {
                AuditOdpoved_GINIS(soapResponse);
            }

            return soapResponse;
        }

        /// <summary>
        /// A missing header, or any exception while reading the headers, gives the placeholder ---.
        /// </summary>
        private string TryGetAibVersion(WebResponse response)
        {
            try
            {
                if (response.Headers.AllKeys.Contains("x-telvovio-revize"))
                {
                    return response.Headers["x-telvovio-revize"];
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, (GLogString)"Cannot extract Revize from ISZR-response");
            }

            return "---";
        }

        /// <summary>
        /// The name is ISZR, a local timestamp to ten-thousandths of a second, the message type,
        /// the UTC file time and the thread id, as in
        /// ISZR.yyMMdd.HHmmss.ffff.REQUEST_&lt;filetime&gt;_&lt;thread&gt;.xml. The directory is
        /// created if missing, and any failure is wrapped in a GException.
        /// </summary>
        private string GetLogFullFileName(string messageType)
        {
            try
            {
                DateTime now = DateTime.Now;
                string path = string.Format("{0}{1}{2}_{3}_{4}.xml", "ISZR", now.ToString(".yyMMdd.HHmmss.ffff."), messageType, now.ToFileTimeUtc(), Thread.CurrentThread.ManagedThreadId);

                if (!Directory.Exists(this.ISZRConfig.LOG_Directory))
                {
                    Directory.CreateDirectory(this.ISZRConfig.LOG_Directory);
                }

                return Path.Combine(this.ISZRConfig.LOG_Directory, path);
            }
            catch (Exception innerException)
            {
                throw new GException(24700016, 24750014, innerException);
            }
        }

        /// <summary>
        /// Unlike LogErrorToFile, this method catches no exceptions, so a failed write reaches
        /// SendSOAPRequest before the response is parsed.
        /// </summary>
        private void AuditOdpoved_FILESYSTEM(string rawXML, X509Certificate clientCertificate, string wsUrl)
        {
            if ((this.ISZRConfig.LOG_Facilities & IszrLogFacilities.File) == IszrLogFacilities.File)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(MakeLogHeader(clientCertificate, wsUrl));
                sb.AppendLine("<!-- ===================================================================================================================== -->");
                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine("<!-- [SERVER - RESPONSE] ================================================================================================= -->");
                sb.AppendLine(rawXML);
                File.WriteAllText(this.GetLogFullFileName("RESPONSE"), sb.ToString());
            }
        }

        /// <summary>
        /// Only IszrOdpovedAbstractType responses supply OdpovedInfo. The first two VysledekDetail
        /// entries are each formatted as sub-code, space, description: sub-code 12 with description
        /// x gives "12 x", and a null description gives "12 ". Failures during formatting are only
        /// logged. Any other failure becomes a GException.
        /// </summary>
        private void AuditOdpoved_GINIS(object iszrOdpovedObject)
        {
            try
            {
                OdpovedInfoType odpovedInfo = null;
                string push = "";
                string topPopis = "";

                if (iszrOdpovedObject is IszrOdpovedAbstractType iszrOdpoved)
                {
                    odpovedInfo = iszrOdpoved.OdpovedInfo;

                    try
                    {
                        if (!object.ReferenceEquals(odpovedInfo, null) && !object.ReferenceEquals(odpovedInfo.Status, null))
                        {
                            if (!object.ReferenceEquals(odpovedInfo.Status.VysledekDetail, null) && (odpovedInfo.Status.VysledekDetail.Length > 0) && !object.ReferenceEquals(odpovedInfo.Status.VysledekDetail[0], null))
                            {
                                push = odpovedInfo.Status.VysledekDetail[0].VysledekSubKod.ToString() + " " + (object.ReferenceEquals(odpovedInfo.Status.VysledekDetail[0].VysledekPopis, null) ? "" : odpovedInfo.Status.VysledekDetail[0].VysledekPopis.ToString());
                            }

                            if (!object.ReferenceEquals(odpovedInfo.Status.VysledekDetail, null) && (odpovedInfo.Status.VysledekDetail.Length > 1) && !object.ReferenceEquals(odpovedInfo.Status.VysledekDetail[1], null))
                            {
                                topPopis = odpovedInfo.Status.VysledekDetail[1].VysledekSubKod.ToString() + " " + (object.ReferenceEquals(odpovedInfo.Status.VysledekDetail[1].VysledekPopis, null) ? "" : odpovedInfo.Status.VysledekDetail[1].VysledekPopis.ToString());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, (GLogString)"Cannot log ISZR error");
                    }
                }

                // Database audit needs both the Ginis flag and response info. The request row
                // found by AgendaZadostId is updated, then one detail row is created per
                // VysledekDetail entry.
                if ((this.ISZRConfig.LOG_Facilities & IszrLogFacilities.Ginis) == IszrLogFacilities.Ginis)
                {
                    if (!object.ReferenceEquals(odpovedInfo, null))
                    {
                        // A null Status writes an empty result code, and a null RegOdpovedId or
                        // IszrZadostId writes GString.Null.
                        new GSzrsreq().UpdateSzrsreqRow(new GString(odpovedInfo.AgendaZadostId), new GDateTime(odpovedInfo.CasOdpovedi), object.ReferenceEquals(odpovedInfo.Status, null) ? new GString("") : new GString(odpovedInfo.Status.VysledekKod.ToString()),
                            object.ReferenceEquals(odpovedInfo.RegOdpovedId, null) ? GString.Null : new GString(odpovedInfo.RegOdpovedId.ToString()), object.ReferenceEquals(odpovedInfo.IszrZadostId, null) ? GString.Null : new GString(odpovedInfo.IszrZadostId), new GString(push), new GString(topPopis), true);

                        if ((!object.ReferenceEquals(odpovedInfo, null) && !object.ReferenceEquals(odpovedInfo.Status, null)) && !object.ReferenceEquals(odpovedInfo.Status.VysledekDetail, null))
                        {
                            new GSzrdreq().CreateSzrdreqRows(odpovedInfo.AgendaZadostId, odpovedInfo.Status.VysledekDetail, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new GException(24700010, 24750008, ex);
            }
        }

        /// <summary>
        /// Runs in two phases with separate error codes. The first writes the REQUEST log file; its
        /// exception carries the file name, or null if the name was never built. The second creates
        /// the database row when Ginis logging is on and the request carries ZadostInfo.
        /// </summary>
        private void AuditZadost(string rawXML, object iszrZadostObject, string typSluzby, X509Certificate clientCertificate, string wsUrl, GString ixp, GString aktZnacka, GString dotaz)
        {
            string fullFileName = null;

            try
            {
                if ((this.ISZRConfig.LOG_Facilities & IszrLogFacilities.File) == IszrLogFacilities.File)
                {
                    fullFileName = this.GetLogFullFileName("REQUEST");
                    StringBuilder sb = new StringBuilder();

                    sb.Append(MakeLogHeader(clientCertificate, wsUrl));
                    sb.AppendLine("<!-- ===================================================================================================================== -->");
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.AppendLine("<!-- [SERVER - REQUEST =================================================================================================== -->");
                    sb.AppendLine(rawXML);
                    File.WriteAllText(fullFileName, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                throw new GException(24700020, 24750022, ex, fullFileName ?? "null");
            }

            try
            {
                ZadostInfoIszrType zadostInfo = null;
                AutorizaceType1 autorizaceInfo = null;

                // Only IszrZadostAbstractType supplies authorization info; async requests keep
                // autorizaceInfo null.
                if (iszrZadostObject is IszrZadostAbstractType iszrZadost)
                {
                    zadostInfo = iszrZadost.ZadostInfo;
                    autorizaceInfo = iszrZadost.AutorizaceInfo;
                }
                else if (iszrZadostObject is IszrZadostAsyncAbstractType asyncIszrZadost)
                {
                    zadostInfo = asyncIszrZadost.ZadostInfo;
                }

                // When no query text was given, SeznamUdaju from the authorization is used, cut to
                // its leftmost 254 characters. Without authorization info, dotaz stays as passed.
                if (dotaz == null || dotaz.ToString().Trim() == "")
                {
                    if (autorizaceInfo != null)
                    {
                        dotaz = new GString(autorizaceInfo.SeznamUdaju, true);
                        dotaz = GString.Left(dotaz, 254);
                    }
                }

                if (!object.ReferenceEquals(zadostInfo, null) && ((this.ISZRConfig.LOG_Facilities & IszrLogFacilities.Ginis) == IszrLogFacilities.Ginis))
                {
                    new GSzrsreq().CreateSzrsreqRow(zadostInfo.AgendaZadostId, zadostInfo.CasZadosti, zadostInfo.Agenda, zadostInfo.AgendovaRole, zadostInfo.Ovm, zadostInfo.Ais, zadostInfo.Subjekt, zadostInfo.Uzivatel, zadostInfo.DuvodUcel, zadostInfo.PredchoziZadostId,
                        zadostInfo.IszrZadostId, zadostInfo.PrioritaAis, null, null, null, typSluzby, ixp, aktZnacka, dotaz, true);
                }
            }
            catch (Exception ex)
            {
                throw new GException(24700011, 24750009, ex);
            }
        }
    }
}
