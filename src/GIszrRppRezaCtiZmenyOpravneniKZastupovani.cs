/*
 * Exposes the ISZR operation tagged E339 with SOAP action
 * IszrRppRezaCtiZmenyOpravneniKZastupovani; its method passes the request straight to the
 * connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E339", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaCtiZmenyOpravneniKZastupovani")]
	public class GIszrRppRezaCtiZmenyOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaCtiZmenyOpravneniKZastupovani, IGObject, IszrRppRezaCtiZmenyOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaCtiZmenyOpravneniKZastupovaniResponseType IszrRppRezaCtiZmenyOpravneniKZastupovani(RppRezaCtiZmenyOpravneniKZastupovaniType parametry)
		{
			// The request type and response type given here must match this operation's contract,
			// because the manager sends and reads exactly these types.
			return GetConnectionManager().SendSOAPRequest<RppRezaCtiZmenyOpravneniKZastupovaniType, RppRezaCtiZmenyOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
