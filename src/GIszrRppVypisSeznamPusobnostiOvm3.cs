using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
    /// <summary>
    /// The competences of an OVM in agendas, the newer version of E129; the same shape as its RPP
    /// neighbours in GIszrRobCtiZmeny.cs.
    /// </summary>
    [ISZRCode("E296", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisSeznamPusobnostiOvm3")]
    public class GIszrRppVypisSeznamPusobnostiOvm3 : GIszrWsAppLogic, IGIszrRppVypisSeznamPusobnostiOvm3
    {
        public RppVypisSeznamPusobnostiOvm3ResponseType IszrRppVypisSeznamPusobnostiOvm3(RppVypisSeznamPusobnostiOvm3Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisSeznamPusobnostiOvm3Type, RppVypisSeznamPusobnostiOvm3ResponseType>(parametry, this);
        }
    }
}
