/*
 * Exposes the ISZR operation tagged E338 with SOAP action IszrRppRezaPoskytniZastupovane; its
 * single method delegates the call to the connection manager.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E338", ISZRWsModeBehavior.Automatic, "")]
	[ISZRSoapAction("IszrRppRezaPoskytniZastupovane")]
	public class GIszrRppRezaPoskytniZastupovane : GIszrWsAppLogic, IGIszrRppRezaPoskytniZastupovane, IGObject, IszrRppRezaPoskytniZastupovaneBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public RppRezaPoskytniZastupovaneResponseType IszrRppRezaPoskytniZastupovane(RppRezaPoskytniZastupovaneType parametry)
		{
			// All transport work lives in SendSOAPRequest. This method adds no checking of the
			// request or the response.
			return GetConnectionManager().SendSOAPRequest<RppRezaPoskytniZastupovaneType, RppRezaPoskytniZastupovaneResponseType>(parametry, this);
		}
	}
}
