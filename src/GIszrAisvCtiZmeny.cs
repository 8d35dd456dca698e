/*
 * Exposes the ISZR operation tagged E317 with SOAP action IszrAisvCtiZmeny by forwarding the typed
 * request to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E317", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvCtiZmeny")]
	public class GIszrAisvCtiZmeny : GIszrWsAppLogic, IGIszrAisvCtiZmeny, IGObject, IszrAisvCtiZmenyBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvCtiZmenyResponseType IszrAisvCtiZmeny(AisvCtiZmenyType parametry)
		{
			// Passes this logic object along with the request. The response comes back already
			// typed as AisvCtiZmenyResponseType.
			return GetConnectionManager().SendSOAPRequest<AisvCtiZmenyType, AisvCtiZmenyResponseType>(parametry, this);
		}
	}
}
