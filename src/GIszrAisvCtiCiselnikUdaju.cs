/*
 * Exposes the ISZR operation tagged E321 with SOAP action IszrAisvCtiCiselnikUdaju; its only
 * method hands the request to the shared connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E321", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvCtiCiselnikUdaju")]
	public class GIszrAisvCtiCiselnikUdaju : GIszrWsAppLogic, IGIszrAisvCtiCiselnikUdaju, IGObject, IszrAisvCtiCiselnikUdajuBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvCtiCiselnikUdajuResponseType IszrAisvCtiCiselnikUdaju(AisvCtiCiselnikUdajuType parametry)
		{
			// The generic arguments fix the request type that is sent and the response type that
			// is returned.
			return GetConnectionManager().SendSOAPRequest<AisvCtiCiselnikUdajuType, AisvCtiCiselnikUdajuResponseType>(parametry, this);
		}
	}
}
