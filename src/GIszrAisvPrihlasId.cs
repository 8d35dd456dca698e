/*
 * Exposes the ISZR operation tagged E315 with SOAP action IszrAisvPrihlasId; its method only
 * forwards the request to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E315", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvPrihlasId")]
	public class GIszrAisvPrihlasId : GIszrWsAppLogic, IGIszrAisvPrihlasId, IGObject, IszrAisvPrihlasIdBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvPrihlasIdResponseType IszrAisvPrihlasId(AisvPrihlasIdType parametry)
		{
			// All sending work happens in SendSOAPRequest. The generic arguments tie this call to
			// the AisvPrihlasId request and response types.
			return GetConnectionManager().SendSOAPRequest<AisvPrihlasIdType, AisvPrihlasIdResponseType>(parametry, this);
		}
	}
}
