/*
 * Exposes the ISZR operation tagged E336 with SOAP action IszrRppRezaCtiOpravneniKZastupovani by
 * delegating its single call to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E336", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaCtiOpravneniKZastupovani")]
	public class GIszrRppRezaCtiOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaCtiOpravneniKZastupovani, IGObject, IszrRppRezaCtiOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaCtiOpravneniKZastupovaniResponseType IszrRppRezaCtiOpravneniKZastupovani(RppRezaCtiOpravneniKZastupovaniType parametry)
		{
			// Hands over the request and this logic object. The generic arguments fix the response
			// type that comes back.
			return GetConnectionManager().SendSOAPRequest<RppRezaCtiOpravneniKZastupovaniType, RppRezaCtiOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
