// The module's configuration, the metadata on its handlers, and the interfaces that the host calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Telvovio.General;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;

namespace Telvovio.Iszr.Interface
{
    /// <summary>How a handler's call is sent; only ForceAsync and ForceSync override WS_SyncMode.</summary>
    public enum ISZRWsModeBehavior
    {
        Automatic, Synchronous, ServerAsync, ServerSync, ServerAsyncNeedReconnect, ForceAsync, ForceSync,
        /// <summary>
        /// These continue the same numbering, readOnly 7 through ZAS 13, after the send modes
        /// Automatic 0 through ForceSync 6; the E296 handler is marked readOnly.
        /// </summary>
        readOnly, modifyOnly, _default, Trigger, Queue, AsyncHodnotici, ZAS
    }

    /// <summary>Where calls are logged: File, the REQUEST/RESPONSE files in LOG_Directory (SOAP and SOAP_CLIENT name it too); Ginis, the szrsreq/szrdreq rows.</summary>
    [Flags]
    public enum IszrLogFacilities
    {
        None = 0,
        File = 1,
        /// <summary>
        /// SOAP and SOAP_CLIENT have the same value 1 as File, so any of the three sets the same
        /// bit, and which name Enum.ToString gives for 1 is not fixed.
        /// </summary>
        SOAP = File,
        SOAP_CLIENT = File,
        /// <summary>
        /// Ginis is bit 2, so File | Ginis is 3 and asks for both the files and the rows; None, 0,
        /// asks for neither.
        /// </summary>
        Ginis = 2,
    }

    public enum ISZRProxyAuthType { None = 0, Basic = 1 }

    /// <summary>The registry operation's code and how it is sent.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ISZRCodeAttribute : Attribute
    {
        /// <summary>
        /// Text becomes empty rather than null here, so attributes written with two arguments, as
        /// on the E296 handler, still give a string.
        /// </summary>
        public ISZRCodeAttribute(string code, ISZRWsModeBehavior wsModeBehavior) : this(code, wsModeBehavior, "") { }

        public ISZRCodeAttribute(string code, ISZRWsModeBehavior wsModeBehavior, string text)
        {
            Code = code;
            WsModeBehavior = wsModeBehavior;
            Text = text;
        }

        public string Code { get; }
        public ISZRWsModeBehavior WsModeBehavior { get; }
        public string Text { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ISZRSoapActionAttribute : Attribute
    {
        /// <summary>
        /// The E296 handler passes its method name, IszrRppVypisSeznamPusobnostiOvm3, which is also
        /// the XmlRoot name of its request element.
        /// </summary>
        public ISZRSoapActionAttribute(string soapAction) => SoapAction = soapAction;

        public string SoapAction { get; }
    }

    /// <summary>
    /// All members are plain settable properties that start at their type's default: null for
    /// strings, lists and arrays, false, 0, None. So an unset Timeout of 0 is under 100 and takes
    /// 100000, and an unset LOG_Facilities logs nowhere.
    /// </summary>
    public class ISZRConfiguration : GAppLogicExternalConfiguration
    {
        /// <summary>The request info that a request without its own gets.</summary>
        public ZadostInfoIszrType ISZR_ZadostInfoIszr { get; set; }
        public string WS_UrlBase { get; set; }
        public bool WS_SyncMode { get; set; }
        public string WS_CertHash { get; set; }
        /// <summary>When set, nothing is sent and the response is read from this file.</summary>
        public string WS_FakeResponseFile { get; set; }
        public IszrLogFacilities LOG_Facilities { get; set; }
        public string LOG_Directory { get; set; }
        public string AIB_UserName { get; set; }
        public IPasswordSecret AIB_Password { get; set; }
        public string AIB_Domain { get; set; }
        public bool SendSoapAction { get; set; }
        public SecurityProtocolType SecurityProtocol { get; set; }
        /// <summary>In milliseconds; under 100 the default of 100000 is taken.</summary>
        public int Timeout { get; set; }
        public string Faze { get; set; }
        /// <summary>Null: the proxy from the database parameters; empty: no proxy.</summary>
        public string HTTP_ProxyUrl { get; set; }
        public ISZRProxyAuthType HTTP_ProxyAuthType { get; set; }
        public string HTTP_ProxyLogin { get; set; }
        public string HTTP_ProxyPassword { get; set; }
        /// <summary>When not empty, the codes sent synchronously; every other code goes async.</summary>
        public List<string> ForceSyncMode { get; set; }
        public AISBindingRule[] AISBindingRules { get; set; }

        /// <summary>The local address and port that requests of one AIS are sent from.</summary>
        public class AISBindingRule
        {
            public int AIS { get; set; }
            public string IP { get; set; }
            public int Port { get; set; }
            public bool IsDefault { get; set; }

            /// <summary>
            /// An expression-bodied property, so each read builds a new rule and changing one
            /// leaves the next untouched; it holds AIS -1, IP null and Port 0.
            /// </summary>
            public static AISBindingRule Default => new AISBindingRule { AIS = -1, IsDefault = true };

            /// <summary>
            /// IsDefault wins over the other members: a rule with AIS 12, IP host and Port 8443
            /// prints AIS 12 =&gt; host:8443, and the same rule with IsDefault set prints default.
            /// </summary>
            public override string ToString() => IsDefault ? "default" : string.Format("AIS {0} => {1}:{2}", AIS, IP, Port);
        }
    }

    /// <summary>What the caller tells about a call, stored with its szrsreq row.</summary>
    public class ISZRCallLogInformation
    {
        public GString Ixp { get; set; }
        public GString AktZnacka { get; set; }
        public string Dotaz { get; set; }
    }

    public interface IGISZRConfigurable
    {
        void SetConfig(ISZRConfiguration iszrConfig);
        void SetCallLogConfig(ISZRCallLogInformation callLogInformation);
        ISZRCallLogInformation GetCallLogConfig();
    }

    public interface IGISZRConfigurationFactory
    {
        /// <summary>
        /// Program.cs calls this on a new GISZRConfigurationFactory and reads WS_UrlBase and the
        /// default request info's Ais and Agenda from the result.
        /// </summary>
        ISZRConfiguration CreateISZRGINISConfiguration();
        string GetCurrentGINIS_UserID();
    }

    public interface IGSzrsreq
    {
        GSzrsreqDataSet GetSzrsreqList(GFilter<FilterSzrsreq>[] filters);
        /// <summary>
        /// The first twelve parameters follow ZadostInfoType's members in the same order,
        /// agendaZadostID to prioritaAis; casOdpovedi, vysledekKod and regOdpovedID follow
        /// OdpovedInfoType's reply time, result code and registry reply id, and typSluzby is the
        /// column FilterSzrsreq.Typ_sluzby names.
        /// </summary>
        void CreateSzrsreqRow(GString agendaZadostID, GDateTime casZadosti, GString agenda, GString agendovaRole, GString ovm, GInt32 ais, GString subjekt, GString uzivatel, GString duvodUcel, GString predchZadostID, GString iszrZadostID, GInt32 prioritaAis, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString typSluzby);
        void UpdateSzrsreqRow(GString agendaZadostIDFilter, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString iszrZadostID, GString vysledekDetail0, GString vysledekDetail1);
    }

    public interface IGSzrdreq
    {
        GSzrdreqDataSet GetSzrdreqList(GFilter<FilterSzrdreq>[] filters);
        void CreateSzrdreqRow(GInt32 porCislo, GString agendaZadostID, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod, GString vysledekTyp);
        /// <summary>
        /// Takes a request's whole VysledekDetail array at once; CreateSzrdreqRow takes one detail
        /// split into strings, its SystemType Prijemce and Puvodce included, plus porCislo, which
        /// together with agendaZadostID is what FilterSzrdreq filters on.
        /// </summary>
        void CreateSzrdreqRows(GString agendaZadostID, StatusTypeVysledekDetail[] vysledekDetails);
        void UpdateSzrdreqRow(GString agendaZadostIDFilter, GInt32 porCisloFilter, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod);
    }

    public interface IGSzrsage
    {
        GSzrsageDataSet GetSzrsageList(GFilter<FilterSzrsage>[] filters);
        /// <summary>
        /// Returns the E293 data part, the agenda's code, name and roles, not the whole response
        /// with its OdpovedInfo.
        /// </summary>
        RppVypisAgendu6DataResponseType GIszrRppVypisAgendu6(ISZRConfiguration l_oIszrConfiguration, GString agenda);
        /// <summary>
        /// Returns the E296 list of competences alone, not the response that carries it.
        /// </summary>
        PusobnostVAgendeType[] GIszrSeznamPusobnostiOvm3(ISZRConfiguration l_oIszrConfiguration, GString aisIco);
    }

    public interface IGSzrsagr
    {
        GSzrsagrDataSet GetSzrsagrList(GFilter<FilterSzrsagr>[] filters);
        GString GetRoleProOvereniVRob(GString agenda, out string seznamUdajuRob);
        void UlozSeznamUdajuRos(GString agenda, GString agendovaRole, PolozkaType[] pol);
        void UlozSeznamUdajuRob(GString agenda, GString agendovaRole, PolozkaType[] pol);
    }

    public interface IGSzrspol
    {
        GSzrspolDataSet GetSzrspolList(GFilter<FilterSzrspol>[] filters);
        void UlozSeznamUdajuProAgenduARoli(GInt32 ais, GString agenda, GString agendovaRole, PolozkaType[] polozky);
        /// <summary>
        /// Program.cs passes an int and a string here, so GInt32 and GString take those without a
        /// cast, and it prints the returned int as the number of roles loaded.
        /// </summary>
        int IszrVypisOpravneniPolozkyProAgendu(GInt32 ais, GString agenda);
        PolozkaType[] GIszrVypisOpravneniPolozky(GInt32 ais, GString agendaZadost, GString roleZadost, GString agenda, GString role);
    }

    public interface IGIszrVymennyFormat
    {
        VymennyFormat.VymennyFormatType LoadVymennyFormat(Stream inputStream);
    }

    public interface IGIszrAsyncOdpovedZFrontyGINIS
    {
        IszrAsyncOdpovedZFrontyResponseTypeGINIS IszrAsyncOdpovedZFrontyParsed(IszrAsyncOdpovedZFrontyType parametry);
    }
}
