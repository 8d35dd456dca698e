/*
 * Exposes the ISZR operation tagged E320 with SOAP action IszrAisvCtiZmenyZalozIco, and forwards
 * each request to the connection manager unchanged.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E320", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvCtiZmenyZalozIco")]
	public class GIszrAisvCtiZmenyZalozIco : GIszrWsAppLogic, IGIszrAisvCtiZmenyZalozIco, IGObject, IszrAisvCtiZmenyZalozIcoBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvCtiZmenyZalozIcoResponseType IszrAisvCtiZmenyZalozIco(AisvCtiZmenyZalozIcoType parametry)
		{
			// Returns whatever typed response SendSOAPRequest produces; no checking of the result
			// happens here.
			return GetConnectionManager().SendSOAPRequest<AisvCtiZmenyZalozIcoType, AisvCtiZmenyZalozIcoResponseType>(parametry, this);
		}
	}
}
