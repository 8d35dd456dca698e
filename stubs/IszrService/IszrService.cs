// Stand-in for the base-registers web service (ISZR): an HTTP server on 127.0.0.1 that reads the
// SOAP request of any handler and answers the operation's response, computed from the request and
// from the registry data file beside it (registry.xml). Requests sent with ?async are answered with
// OdpovedInfo only and their full response waits in the queue of the requesting AIS, which E100
// returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Stubs
{
    public sealed class IszrService : IDisposable
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>The message types of the module's interface by their element name.</summary>
        private static readonly Dictionary<string, Type> Messages = typeof(IszrOdpovedAbstractType).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<XmlRootAttribute>(false) != null && t.Namespace == typeof(IszrOdpovedAbstractType).Namespace)
            .ToDictionary(t => t.GetCustomAttribute<XmlRootAttribute>(false).ElementName);

        private readonly HttpListener Listener = new HttpListener();
        private readonly XElement Registry;
        private readonly Dictionary<int, List<XmlElement>> Queues = new Dictionary<int, List<XmlElement>>();

        /// <summary>One line per request received: path and query, SOAPAction header, the caller's address.</summary>
        public List<(string Url, string SoapAction, string RemoteAddress)> Received { get; } = new List<(string, string, string)>();

        public string Url { get; }

        public IszrService(int port, string registryFile = null)
        {
            Url = "http://127.0.0.1:" + port;
            Registry = XElement.Load(registryFile ?? Path.Combine(AppContext.BaseDirectory, "registry.xml"));
            Listener.Prefixes.Add(Url + "/");
        }

        public static void Main(string[] args)
        {
            using (IszrService service = new IszrService(args.Length > 0 ? int.Parse(args[0]) : 8080, args.Length > 1 ? args[1] : null))
            {
                service.Start();
                Console.WriteLine("ISZR stand-in listening on " + service.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            Listener.Start();
            new Thread(() =>
            {
                while (Listener.IsListening)
                {
                    try { Answer(Listener.GetContext()); }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => Listener.Close();

        private void Answer(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            lock (Received)
                Received.Add((context.Request.Url.PathAndQuery, context.Request.Headers["SOAPAction"], context.Request.RemoteEndPoint.Address.ToString()));
            Console.WriteLine("{0} {1} SOAPAction={2} from {3}", context.Request.HttpMethod, context.Request.Url.PathAndQuery, context.Request.Headers["SOAPAction"], context.Request.RemoteEndPoint);
            int status = 200;
            string answer;
            try
            {
                answer = Envelope(Respond(body, context.Request.Url.Query.Contains("async")));
            }
            catch (SoapFault fault)
            {
                status = 500;
                answer = Envelope("<soapenv:Fault><faultcode>soapenv:" + fault.Code + "</faultcode><faultstring>" + SecurityElement(fault.Message) + "</faultstring></soapenv:Fault>");
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string SecurityElement(string text) => System.Security.SecurityElement.Escape(text);

        private sealed class SoapFault : Exception
        {
            public SoapFault(string code, string message) : base(message) => Code = code;
            public string Code { get; }
        }

        private static string Envelope(string content) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"" + SoapNs + "\"><soapenv:Header/><soapenv:Body>" + content + "</soapenv:Body></soapenv:Envelope>";

        /// <summary>The response element of the request in the body.</summary>
        private string Respond(string soapRequest, bool async)
        {
            XmlDocument document = new XmlDocument();
            try { document.LoadXml(soapRequest); }
            catch (XmlException ex) { throw new SoapFault("Client", "Chybný požadavek: " + ex.Message); }
            XmlNamespaceManager ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("soapenv", SoapNs);
            XmlElement element = document.SelectSingleNode("/soapenv:Envelope/soapenv:Body/*", ns) as XmlElement;
            if (element == null || !Messages.TryGetValue(element.LocalName, out Type requestType) || !Messages.TryGetValue(element.LocalName + "Response", out Type responseType))
                throw new SoapFault("Client", "Neznámá operace: " + element?.LocalName);

            object request = new XmlSerializer(requestType).Deserialize(new XmlNodeReader(element));
            ZadostInfoType zadostInfo = requestType.GetProperties().First(p => p.Name == "ZadostInfo").GetValue(request) as ZadostInfoType;
            if (zadostInfo == null || !Registry.Elements("Ais").Any(a => (int)a.Attribute("cislo") == zadostInfo.Ais))
                throw new SoapFault("Client", "Není autorizován pro volání metody.");

            IszrOdpovedAbstractType response = (IszrOdpovedAbstractType)Activator.CreateInstance(responseType);
            response.OdpovedInfo = new OdpovedInfoType
            {
                AgendaZadostId = zadostInfo.AgendaZadostId,
                CasOdpovedi = DateTime.Now,
                IszrZadostId = Guid.NewGuid().ToString(),
                Status = new StatusType { VysledekKod = VysledekKodType.Item0 },
            };
            Compute(request, response, zadostInfo.Ais);

            if (async && !(request is IszrAsyncOdpovedZFrontyType))
            {
                lock (Queues)
                {
                    if (!Queues.ContainsKey(zadostInfo.Ais))
                        Queues[zadostInfo.Ais] = new List<XmlElement>();
                    Queues[zadostInfo.Ais].Add(ToElement(response));
                }
                IszrOdpovedAbstractType accepted = (IszrOdpovedAbstractType)Activator.CreateInstance(responseType);
                accepted.OdpovedInfo = response.OdpovedInfo;
                response = accepted;
            }
            return ToElement(response).OuterXml;
        }

        private static XmlElement ToElement(object value)
        {
            XmlDocument document = new XmlDocument();
            using (XmlWriter writer = document.CreateNavigator().AppendChild())
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            return document.DocumentElement;
        }

        private static void Refuse(IszrOdpovedAbstractType response, string subKod, string popis)
        {
            response.OdpovedInfo.Status.VysledekKod = VysledekKodType.ISZRKo;
            response.OdpovedInfo.Status.VysledekDetail = new[]
            {
                new StatusTypeVysledekDetail { VysledekSubKod = subKod, VysledekPopis = popis, Puvodce = new SystemType { Item = SystemTypeRegistr.ISZR } },
            };
        }

        private XElement Agenda(string kod) => Registry.Elements("Agenda").FirstOrDefault(a => (string)a.Attribute("kod") == kod?.Trim());

        /// <summary>The operations whose answer comes from the registry data.</summary>
        private void Compute(object request, IszrOdpovedAbstractType response, int ais)
        {
            // Only these four request types are worked out from registry.xml; every other
            // operation matches no case and is answered with just the OK OdpovedInfo set in
            // Respond, carrying none of the data the real registry service looks up for it.
            switch (request)
            {
                case IszrVypisOpravneniPolozkyType polozky:
                {
                    IszrVypisOpravneniPolozkyDataType data = polozky.Zadost?.IszrVypisOpravneniPolozkyData;
                    XElement agenda = Agenda(data?.Agenda);
                    if (agenda == null)
                    {
                        Refuse(response, "SEC-027", "SEC-027 : Agenda není registrována pro daný AIS.");
                        return;
                    }
                    XmlDocument text = new XmlDocument();
                    PolozkaType[] items = agenda.Elements("Role").Where(r => (string)r.Attribute("kod") == data.AgendovaRole?.Trim()).Elements("Polozka")
                        .Select(p => new PolozkaType { KodIszr = new XmlNode[] { text.CreateTextNode((string)p.Attribute("iszr")) }, KodRpp = new XmlNode[] { text.CreateTextNode((string)p.Attribute("rpp")) } })
                        .ToArray();
                    IszrVypisOpravneniPolozkyDataResponseType result = new IszrVypisOpravneniPolozkyDataResponseType();
                    if (items.Length > 0)
                        result.Polozka = items;
                    else
                        result.IszrAplikacniStatus = new IszrAplikacniStatusType
                        {
                            VysledekIszrKodType = "VAROVANI",
                            VysledekDetail = new[] { new IszrAplikacniStatusTypeVysledekDetail { VysledekSubKod = "S227_001", VysledekPopis = "S227_001: Nejsou evidována žádná oprávnění na položky" } },
                        };
                    ((IszrVypisOpravneniPolozkyResponseType)response).IszrOdpoved = new IszrVypisOpravneniPolozkyResponseTypeIszrOdpoved { IszrVypisOpravneniPolozkyDataResponse = result };
                    return;
                }
                case RppVypisAgendu6Type vypisAgendu:
                {
                    XElement agenda = Agenda(vypisAgendu.Zadost?.RppVypisAgendu6Data?.KodAgendy);
                    if (agenda == null)
                    {
                        Refuse(response, "RPP-001", "Agenda neexistuje.");
                        return;
                    }
                    ((RppVypisAgendu6ResponseType)response).RppOdpoved = new RppVypisAgendu6ResponseTypeRppOdpoved
                    {
                        RppVypisAgendu6DataResponse = new RppVypisAgendu6DataResponseType
                        {
                            KodAgendy = (string)agenda.Attribute("kod"),
                            NazevAgendy = (string)agenda.Attribute("nazev"),
                            AgendovaRole = agenda.Elements("Role").Select(r => (string)r.Attribute("kod")).ToArray(),
                        },
                    };
                    return;
                }
                case RppVypisSeznamPusobnostiOvm3Type pusobnosti:
                {
                    XElement ovm = Registry.Elements("Ovm").FirstOrDefault(o => (string)o.Attribute("id") == pusobnosti.Zadost?.RppVypisSeznamPusobnostiOvm3Data?.IdentifikatorOvm?.Trim());
                    if (ovm == null)
                    {
                        Refuse(response, "RPP-002", "OVM neexistuje.");
                        return;
                    }
                    ((RppVypisSeznamPusobnostiOvm3ResponseType)response).RppOdpoved = new RppVypisSeznamPusobnostiOvm3ResponseTypeRppOdpoved
                    {
                        RppVypisSeznamPusobnostiOvm3DataResponse = new RppVypisSeznamPusobnostiOvm3DataResponseType
                        {
                            SeznamPusobnostiVAgende = ovm.Elements("Agenda")
                                .Select(a => new PusobnostVAgendeType { KodAgendy = (string)a.Attribute("kod"), NazevAgendy = (string)Agenda((string)a.Attribute("kod"))?.Attribute("nazev") })
                                .ToArray(),
                        },
                    };
                    return;
                }
                case IszrAsyncOdpovedZFrontyType _:
                {
                    List<XmlElement> queued;
                    lock (Queues)
                    {
                        queued = Queues.TryGetValue(ais, out List<XmlElement> list) ? list : new List<XmlElement>();
                        Queues.Remove(ais);
                    }
                    ((IszrAsyncOdpovedZFrontyResponseType)response).IszrOdpoved = new IszrAsyncOdpovedZFrontyResponseTypeIszrOdpoved
                    {
                        IszrAsyncOdpovedZFrontyDataResponse = new IszrAsyncOdpovedZFrontyDataResponseType { Item = new AsyncDotazDataResponseType { Any = queued.ToArray() } },
                    };
                    return;
                }
            }
        }
    }
}
