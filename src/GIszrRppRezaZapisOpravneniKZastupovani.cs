/*
 * Exposes the ISZR operation tagged E342 with SOAP action IszrRppRezaZapisOpravneniKZastupovani by
 * delegating its one call to the shared connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E342", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaZapisOpravneniKZastupovani")]
	public class GIszrRppRezaZapisOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaZapisOpravneniKZastupovani, IGObject, IszrRppRezaZapisOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaZapisOpravneniKZastupovaniResponseType IszrRppRezaZapisOpravneniKZastupovani(RppRezaZapisOpravneniKZastupovaniType parametry)
		{
			// Sending happens entirely inside SendSOAPRequest. The typed response is returned to
			// the caller unchanged.
			return GetConnectionManager().SendSOAPRequest<RppRezaZapisOpravneniKZastupovaniType, RppRezaZapisOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
