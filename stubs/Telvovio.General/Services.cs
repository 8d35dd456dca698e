// Stand-in for the maker's service catalog and the services that the module asks it for: the
// journal of external calls, the HTTP client and proxy factories, the multi-tenant headers, the
// XML serializer cache and the Windows certificate store lookup.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;

namespace Telvovio.General
{
    public interface IGObject { }

    public interface IGSoapSerializer
    {
        string MakeSOAPDocument(object soapObject);
        object ParseSOAPResponse(string soapXML, Type responseType, string url);
    }

    public static class GSerializerFactory
    {
        private static readonly ConcurrentDictionary<Type, XmlSerializer> Serializers = new ConcurrentDictionary<Type, XmlSerializer>();

        public static XmlSerializer GetXmlSerializer(Type type) => Serializers.GetOrAdd(type, t => new XmlSerializer(t));
    }

    public static class GServiceCatalog
    {
        private static readonly Dictionary<Type, object> Services = new Dictionary<Type, object>
        {
            { typeof(IGExternalLogicJournalWriter), new GExternalLogicJournal() },
            { typeof(IGHttpClientFactory), new GHttpClientFactory() },
        };

        public static T Mediate<T>() => (T)Services[typeof(T)];
    }

    public static class GWinCertStorage
    {
        /// <summary>The certificate with this thumbprint from the "My" store of the user, else of the machine; null when none.</summary>
        public static X509Certificate2 FindX509Certificate2(string hash)
        {
            if (string.IsNullOrWhiteSpace(hash))
                return null;
            foreach (StoreLocation location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                using (X509Store store = new X509Store(StoreName.My, location))
                {
                    try { store.Open(OpenFlags.ReadOnly); }
                    catch (CryptographicException) { continue; } // no such store here (on Unix, the machine's)
                    X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, hash.Replace(" ", ""), false);
                    if (found.Count > 0)
                        return found[0];
                }
            }
            return null;
        }
    }
}

namespace Telvovio.General.ApplicationInterface
{
    public interface IGExternalLogicJournalID { }

    public interface IGExternalLogicJournalWriter
    {
        IGExternalLogicJournalID CreateAibJournalID(string serviceCode, IGSessionInfo session, Type logicType, string url);
        void OK(IGExternalLogicJournalID id, int code, string message, string version);
        void Error(IGExternalLogicJournalID id, int code, string message);
    }

    /// <summary>The host's journal of external calls: each entry is kept and written to the host log.</summary>
    public sealed class GExternalLogicJournal : IGExternalLogicJournalWriter
    {
        public sealed class Entry : IGExternalLogicJournalID
        {
            public string ServiceCode, LogicType, Url, Status = "STARTED", Message, Version;
            public int Code;
            public GString IxsLpc;
        }

        private static readonly IGLogger Logger = GLogManager.CurrentClassLogger();

        public static readonly List<Entry> Entries = new List<Entry>();

        public IGExternalLogicJournalID CreateAibJournalID(string serviceCode, IGSessionInfo session, Type logicType, string url)
        {
            Entry entry = new Entry { ServiceCode = serviceCode, LogicType = logicType?.Name, Url = url, IxsLpc = session?.IxsLpc };
            lock (Entries)
                Entries.Add(entry);
            Logger.Info("Journal: {Service} {Logic} {Url} started by {IxsLpc}", serviceCode, entry.LogicType, url, entry.IxsLpc);
            return entry;
        }

        public void OK(IGExternalLogicJournalID id, int code, string message, string version) => Finish(id, "OK", code, message, version);

        public void Error(IGExternalLogicJournalID id, int code, string message) => Finish(id, "ERROR", code, message, null);

        private static void Finish(IGExternalLogicJournalID id, string status, int code, string message, string version)
        {
            if (id is Entry entry)
            {
                entry.Status = status;
                entry.Code = code;
                entry.Message = message;
                entry.Version = version;
            }
            Logger.Info("Journal: {Service} {Status} {Code} {Message} {Version}", (id as Entry)?.ServiceCode, status, code, message, version);
        }
    }

    public interface IGHttpClientFactory
    {
        WebRequest CreateWebRequest(string url, SecurityProtocolType protocol);
    }

    public sealed class GHttpClientFactory : IGHttpClientFactory
    {
        public WebRequest CreateWebRequest(string url, SecurityProtocolType protocol)
        {
            ServicePointManager.SecurityProtocol = protocol;
            return WebRequest.Create(url);
        }
    }

    public interface IGHttpProxyFactory
    {
        IWebProxy CreateWebProxy();
    }

    public interface IGTenant
    {
        string TenantId { get; }
    }

    /// <summary>The tenant of a gateway request: the host application's phase.</summary>
    public sealed class GAibRequestTenant : IGTenant
    {
        public GAibRequestTenant(GAppLogic appLogic) => TenantId = appLogic.ServerContext.GetApplicationInfo().Faze;

        public string TenantId { get; }
    }

    public static class AibTenantFormatter
    {
        public static void AddMultitenantHeadersNET48(WebRequest request, IGTenant tenant) =>
            request.Headers["x-telvovio-tenant"] = tenant.TenantId;
    }
}
