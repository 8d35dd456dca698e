/*
 * Exposes the ISZR operation tagged E341 with SOAP action
 * IszrRppRezaCtiDetailOpravneniKZastupovani; its method only forwards the typed request to the
 * shared connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E341", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaCtiDetailOpravneniKZastupovani")]
	public class GIszrRppRezaCtiDetailOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaCtiDetailOpravneniKZastupovani, IGObject, IszrRppRezaCtiDetailOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaCtiDetailOpravneniKZastupovaniResponseType IszrRppRezaCtiDetailOpravneniKZastupovani(RppRezaCtiDetailOpravneniKZastupovaniType parametry)
		{
			// Sending and any error handling happen inside SendSOAPRequest. The typed response is
			// returned unchanged.
			return GetConnectionManager().SendSOAPRequest<RppRezaCtiDetailOpravneniKZastupovaniType, RppRezaCtiDetailOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
