/*
 * Exposes the ISZR operation tagged E337 with SOAP action IszrRppRezaPoskytniZastupujici,
 * forwarding its typed request to the shared connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E337", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaPoskytniZastupujici")]
	public class GIszrRppRezaPoskytniZastupujici : GIszrWsAppLogic, IGIszrRppRezaPoskytniZastupujici, IGObject, IszrRppRezaPoskytniZastupujiciBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaPoskytniZastupujiciResponseType IszrRppRezaPoskytniZastupujici(RppRezaPoskytniZastupujiciType parametry)
		{
			// The generic arguments select the types that are sent and received. The response is
			// returned without inspection.
			return GetConnectionManager().SendSOAPRequest<RppRezaPoskytniZastupujiciType, RppRezaPoskytniZastupujiciResponseType>(parametry, this);
		}
	}
}
