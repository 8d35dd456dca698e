/*
 * Exposes the ISZR operation tagged E319 with SOAP action IszrAisvCtiZmenyZalozAifo, and its
 * single method delegates the call to the shared connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E319", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrAisvCtiZmenyZalozAifo")]
	public class GIszrAisvCtiZmenyZalozAifo : GIszrWsAppLogic, IGIszrAisvCtiZmenyZalozAifo, IGObject, IszrAisvCtiZmenyZalozAifoBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public AisvCtiZmenyZalozAifoResponseType IszrAisvCtiZmenyZalozAifo(AisvCtiZmenyZalozAifoType parametry)
		{
			// The request and response types named here must match this operation. The instance is
			// passed so the manager receives this logic object.
			return GetConnectionManager().SendSOAPRequest<AisvCtiZmenyZalozAifoType, AisvCtiZmenyZalozAifoResponseType>(parametry, this);
		}
	}
}
