/*
 * Exposes the ISZR operation tagged E318 with SOAP action IszrAisvCtiZmenyId; the method only
 * delegates to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E318", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvCtiZmenyId")]
	public class GIszrAisvCtiZmenyId : GIszrWsAppLogic, IGIszrAisvCtiZmenyId, IGObject, IszrAisvCtiZmenyIdBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvCtiZmenyIdResponseType IszrAisvCtiZmenyId(AisvCtiZmenyIdType parametry)
		{
			// Sending, and any failure during the call, is handled entirely inside
			// SendSOAPRequest. This method adds no steps of its own.
			return GetConnectionManager().SendSOAPRequest<AisvCtiZmenyIdType, AisvCtiZmenyIdResponseType>(parametry, this);
		}
	}
}
