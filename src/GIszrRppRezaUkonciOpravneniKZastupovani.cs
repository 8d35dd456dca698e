/*
 * Exposes the ISZR operation tagged E343 with SOAP action IszrRppRezaUkonciOpravneniKZastupovani;
 * its only method hands the request to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E343", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaUkonciOpravneniKZastupovani")]
	public class GIszrRppRezaUkonciOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaUkonciOpravneniKZastupovani, IGObject, IszrRppRezaUkonciOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaUkonciOpravneniKZastupovaniResponseType IszrRppRezaUkonciOpravneniKZastupovani(RppRezaUkonciOpravneniKZastupovaniType parametry)
		{
			// Passes the request and this logic object on. Any exception from the manager reaches
			// the caller directly.
			return GetConnectionManager().SendSOAPRequest<RppRezaUkonciOpravneniKZastupovaniType, RppRezaUkonciOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
