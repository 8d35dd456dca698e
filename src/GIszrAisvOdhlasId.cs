/*
 * Exposes the ISZR operation tagged E316 with SOAP action IszrAisvOdhlasId by delegating its
 * single call to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E316", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvOdhlasId")]
	public class GIszrAisvOdhlasId : GIszrWsAppLogic, IGIszrAisvOdhlasId, IGObject, IszrAisvOdhlasIdBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvOdhlasIdResponseType IszrAisvOdhlasId(AisvOdhlasIdType parametry)
		{
			// Both the request and this logic object are handed on. The typed response is returned
			// as received.
			return GetConnectionManager().SendSOAPRequest<AisvOdhlasIdType, AisvOdhlasIdResponseType>(parametry, this);
		}
	}
}
