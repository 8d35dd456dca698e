/*
 * Exposes the ISZR operation tagged E340 with SOAP action
 * IszrRppRezaCtiSeznamOpravneniKZastupovani, whose one method forwards its request to the
 * connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E340", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaCtiSeznamOpravneniKZastupovani")]
	public class GIszrRppRezaCtiSeznamOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaCtiSeznamOpravneniKZastupovani, IGObject, IszrRppRezaCtiSeznamOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaCtiSeznamOpravneniKZastupovaniResponseType IszrRppRezaCtiSeznamOpravneniKZastupovani(RppRezaCtiSeznamOpravneniKZastupovaniType parametry)
		{
			// Nothing is checked or changed here. Whatever SendSOAPRequest returns or throws
			// reaches the caller directly.
			return GetConnectionManager().SendSOAPRequest<RppRezaCtiSeznamOpravneniKZastupovaniType, RppRezaCtiSeznamOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
