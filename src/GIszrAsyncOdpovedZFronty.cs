/*
 * Exposes the queue-read operation tagged E100 with SOAP action IszrAsyncOdpovedZFronty, which is
 * marked Synchronous where the other operations use Automatic. It returns the raw typed response.
 * An obsolete second method also converts that response through the GINIS converter.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	[ISZRCode("E100", ISZRWsModeBehavior.Synchronous, "")]
	[ISZRSoapAction("IszrAsyncOdpovedZFronty")]
	public sealed class GIszrAsyncOdpovedZFronty : GIszrWsAppLogic, IGIszrAsyncOdpovedZFronty, IGObject, IszrAsyncOdpovedZFrontyBinding
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public IszrAsyncOdpovedZFrontyResponseType IszrAsyncOdpovedZFronty(IszrAsyncOdpovedZFrontyType parametry)
		{
			// Returns the raw response without inspecting its status.
			// GIszrAsyncOdpovedZFrontyGINIS calls this method and then parses the result itself.
			return GetConnectionManager().SendSOAPRequest<IszrAsyncOdpovedZFrontyType, IszrAsyncOdpovedZFrontyResponseType>(parametry, this);
		}

		[System.Obsolete("Použijte Telvovio.Iszr.Server.GIszrAsyncOdpovedZFrontyGINIS.IszrAsyncOdpovedZFrontyParsed")]
		public IszrAsyncOdpovedZFrontyResponseTypeGINIS IszrAsyncOdpovedZFrontyParsed(IszrAsyncOdpovedZFrontyType parametry)
		{
			// A warning is logged on every call to this obsolete entry point before any work is
			// done.
			LOG.Warn("Modul používá nepodporovanou funkci. Není zaručen správný výsledek");
			// Fetches the raw response through this class's own method, then reuses the internal
			// converter of the GINIS class, so both entry points parse responses the same way.
			return GIszrAsyncOdpovedZFrontyGINIS.IszrAsyncOdpovedZFrontyParsed_Internal(this.IszrAsyncOdpovedZFronty(parametry));
		}

		private static readonly IGLogger LOG = GLogManager.CurrentClassLogger();
	}
}
