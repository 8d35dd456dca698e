/*
 * Matches a SOAP request object's exact runtime type to a hotfix that filters lines of its SOAP
 * text. Callers get a hotfix from GetIszrHotfixFor and, if it is not null, pass the object and its
 * lines to ApplyHotfix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
    sealed class GIszrXmlHotfix
    {
        private static readonly Dictionary<Type, IszrHotfix> IszrHotfixTable = new Dictionary<Type, IszrHotfix>()
        {
            { typeof(RobCtiPodleUdaju2Type), new E278_RobCtiPodleUdaju2Type() },
        };


        internal static IszrHotfix GetIszrHotfixFor(object soapObject)
        {
            // The lookup uses the exact runtime type, so subclasses find no hotfix, and a null
            // soapObject throws.
            if (!IszrHotfixTable.ContainsKey(soapObject.GetType()))
                return null;
            return IszrHotfixTable[soapObject.GetType()];
        }


        internal abstract class IszrHotfix
        {
            public abstract IEnumerable<string> ApplyHotfix(object soapObject, IEnumerable<string> soapLines);

        }

        private sealed class E278_RobCtiPodleUdaju2Type : IszrHotfix
        {
            public override IEnumerable<string> ApplyHotfix(object soapObject, IEnumerable<string> soapLines)
            {
                var robCtiPodleUdaju2Type = soapObject as RobCtiPodleUdaju2Type;
                // Both null checks are taken once, before the lazy loop runs, and they need Zadost
                // and RobCtiPodleUdaju2Data to be set.
                var adresaPobytuNull = robCtiPodleUdaju2Type.Zadost.RobCtiPodleUdaju2Data.AdresaPobytu == null;
                var jmenoNull = robCtiPodleUdaju2Type.Zadost.RobCtiPodleUdaju2Data.Jmeno == null;

                foreach (var soapLine in soapLines)
                {
                   
                    // Any line that contains the opening tag is dropped when that property is
                    // null, and the remaining lines are passed through in order.
                    if (soapLine.Contains("<AdresaPobytu") && adresaPobytuNull)
                        continue;

                    if (soapLine.Contains("<Jmeno") && jmenoNull)
                        continue;

                    yield return soapLine;
                }
            }
        }

    }
}
