/*
 * Sends an address-search request to the connection manager's SOAP sender without changing it, and
 * returns the typed response; the class attributes attach a service code and a SOAP action name.
 */
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
    [ISZRCode("E37", ISZRWsModeBehavior.ZAS, "")]
    [ISZRSoapAction("IszrRuianVyhledejAdresu")]
    public class GIszrRuianVyhledejAdresu : GIszrWsAppLogic, IGIszrRuianVyhledejAdresu, Telvovio.Iszr.Interface.IszrRuianVyhledejAdresuBinding
    {
        public RuianVyhledejAdresuResponseType IszrRuianVyhledejAdresu(RuianVyhledejAdresuType parametry)
        {
            // Nothing here catches exceptions, so any failure thrown by SendSOAPRequest reaches
            // the caller directly.
            return GetConnectionManager().SendSOAPRequest<RuianVyhledejAdresuType, RuianVyhledejAdresuResponseType>(parametry, this);
        }
    }
}
