using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

using Telvovio.General;

namespace Telvovio.Iszr.Server
{
    public sealed class GIszrSoapSerializer : IGSoapSerializer
    {
        private static readonly IGLogger Logger = GLogManager.CurrentClassLogger();

        #region IGSoapSerializer

        string IGSoapSerializer.MakeSOAPDocument(object soapObject)
        {
            string soapDocument;

            try
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    // The declaration is written by hand because the serializer's own first line
                    // is skipped in GetFixedSoapObjectAsLines.
                    stringWriter.WriteLine(@"<?xml version=""1.0""?>");
                    stringWriter.WriteLine(@"<soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"">");
                    stringWriter.WriteLine(@"<soapenv:Header/>");
                    stringWriter.WriteLine("<soapenv:Body>");
                    foreach(var serializedLine in GetFixedSoapObjectAsLines(soapObject))
                        stringWriter.WriteLine(serializedLine);

                    stringWriter.WriteLine("</soapenv:Body>");
                    stringWriter.WriteLine("</soapenv:Envelope>");
                    stringWriter.Flush();

                    soapDocument = stringWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                throw new GException(24700006, 24750006, ex, soapObject == null ? "null" : soapObject.ToString());
            }

            return soapDocument;
        }

        /// <summary>
        /// Odpověď ISZR vrací v SOAP obálce - která obsahuje vlastní odpověď. Funkce má za úkol vrátit k-dispozici deserializovaný objekt.
        /// v případě, že byla při chybě (SOAP - fault), pak pro zjednodušení (http vrací 200 při jakémkoliv výsledku neboť je doručen požadavek na
        /// WS... umí se tedy jednoduše vypořádat s chybovou hláškou, která by měla v tento okamžik přijít v podobném formátu:
        ///
        ///    <soapenv:Envelope xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/">
        ///        <soapenv:Header/>
        ///        <soapenv:Body>
        ///            <soapenv:Fault>
        ///                <faultcode>soapenv:Client</faultcode>
        ///                <faultstring>Není autorizován pro volání metody.</faultstring>
        ///            </soapenv:Fault>
        ///        </soapenv:Body>
        ///    </soapenv:Envelope>
        /// </summary>
        object IGSoapSerializer.ParseSOAPResponse(string soapXML, Type responseType, string url)
        {
            try
            {
                XmlDocument soapResponse = new XmlDocument();
                soapResponse.LoadXml(soapXML);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(soapResponse.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");

                // A Fault anywhere but directly under Envelope/Body is not detected, and the Body
                // is deserialized instead.
                var fault = soapResponse.SelectSingleNode("/soapenv:Envelope/soapenv:Body/soapenv:Fault", nsmgr);

                if (fault != null)
                {
                    var faultCode   = fault.SelectSingleNode("faultcode");
                    var faultString = fault.SelectSingleNode("faultstring");

                    // The fault elements are looked up without a namespace, so only unqualified
                    // faultcode/faultstring match; a Fault without either returns null.
                    if (faultCode != null || faultString != null)
                    {
                        Logger.Error("SOAP: ERROR: {Fault}\r\n{FaultString}", faultCode == null ? "null" : faultCode.InnerText, faultString == null ? "null" : faultString.InnerText);
                        throw new GIszrSOAPException(soapXML, 24700023, 24750003, faultCode == null ? "null" : faultCode.InnerText, faultString == null ? "null" : faultString.InnerText, url);
                    }
                    return null;
                }

                //už nejsme ve SOAP obálce, chcme jenom obsah části SOAP <body>...</body>
                string responseXmlSubString = soapResponse.SelectSingleNode("/soapenv:Envelope/soapenv:Body", nsmgr).InnerXml;
                using (StringReader sr     = new StringReader(responseXmlSubString))
                {
                    var serializer         = GSerializerFactory.GetXmlSerializer(responseType);
                    return serializer.Deserialize(sr);
                }
            }
            catch (GIszrSOAPException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The message gets at most 100 characters of the response plus a count of the
                // rest; for example 250 characters yields 100 shown and "dalších 150".
                string partialMessage = GetPartialMessage(soapXML);
                throw new GException(24700025, 24750002, ex, partialMessage);
            }
        }

        /// <summary>
        /// "Obsah je příliš dlouhý. Vypisuji jen část: [...až do sto znaků]"
        /// </summary>
        private string GetPartialMessage(string responseXML)
        {
            if (responseXML == null)
                return "null";

            if (responseXML.Length > 100)
                return responseXML.Substring(0, 100) + "... + dalších " + (responseXML.Length - 100) + " znaků";
            else
                return responseXML;
        }

        #endregion

        /// <summary>
        /// Slouží ke korekci serializace, kdy Microsoft &lt;SeznamUdaju /> umí už od verze 4.0 nepoužívat, pokud se použije parametr SOAPElement(IsNullable = true) + XmlElement("SeznamUdaju", typeof(PoleUdaju[])) + DefaultValue(typeof(PoleUdaju[]), "")
        /// </summary>
        private IEnumerable<string> GetFixedSoapObjectAsLines(object soapObject)
        {
            // The replacement swaps the whole line, so any other text on a line containing
            // "<SeznamUdaju />" is lost.
            var serialized = SoapObjectAsLines(soapObject)
                .Select(xmlLine => xmlLine.Contains("<SeznamUdaju />") ? "<SeznamUdaju></SeznamUdaju>" : xmlLine)
                .Skip(1) //<?xml version="1.0"?>' není nutné duplikovat
            ;

            // The hotfix gets the already adjusted lines, without the declaration.
            var iszrHotfix = GIszrXmlHotfix.GetIszrHotfixFor(soapObject);
            if (iszrHotfix != null)
                return iszrHotfix.ApplyHotfix(soapObject, serialized);

            return serialized;
        }

        /// <summary>
        /// soapObject must not be null. The lines are produced lazily, so serialization runs when
        /// the caller enumerates them.
        /// </summary>
        private IEnumerable<string> SoapObjectAsLines(object soapObject)
        {
            using (StringWriter swObject = new StringWriter())
            {
                GSerializerFactory.GetXmlSerializer(soapObject.GetType()).Serialize(swObject, soapObject);
                swObject.Flush();

                using (StringReader sr = new StringReader(swObject.ToString()))
                {
                    string lineXml;
                    while ((lineXml = sr.ReadLine()) != null)
                        yield return lineXml;
                }
            }
        }
    }
}
