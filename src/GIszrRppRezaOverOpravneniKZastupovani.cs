/*
 * Exposes the ISZR operation tagged E335 with SOAP action IszrRppRezaOverOpravneniKZastupovani by
 * forwarding each typed request to the shared connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E335", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaOverOpravneniKZastupovani")]
	public class GIszrRppRezaOverOpravneniKZastupovani : GIszrWsAppLogic, IGIszrRppRezaOverOpravneniKZastupovani, IGObject, IszrRppRezaOverOpravneniKZastupovaniBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaOverOpravneniKZastupovaniResponseType IszrRppRezaOverOpravneniKZastupovani(RppRezaOverOpravneniKZastupovaniType parametry)
		{
			// Returns the manager's typed response as is. This logic object is passed together
			// with the request.
			return GetConnectionManager().SendSOAPRequest<RppRezaOverOpravneniKZastupovaniType, RppRezaOverOpravneniKZastupovaniResponseType>(parametry, this);
		}
	}
}
