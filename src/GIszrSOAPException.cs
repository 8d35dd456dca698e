using Telvovio.General;

namespace Telvovio.Iszr.Server
{
	/// <summary>Nastala chyba v metodice a při odesílání žádosti. Uživatelská chyba</summary>
	public class GIszrSOAPException : GException
	{
		/// <summary>Nastala chyba v metodice a při odesílání žádosti. Uživatelská chyba</summary>
		public string FullResponseText { get; set; }

		/// <summary>Nastala chyba v metodice a při odesílání žádosti. Uživatelská chyba</summary>
		public GIszrSOAPException(string fullResponseText, int code, int resourceCode, params object[] parameters)
			: base(code, resourceCode, parameters)
		{
			// Keeps the whole response text alongside the error code, so the reply can still be
			// inspected after the failure.
			this.FullResponseText = fullResponseText;
		}
	}
}
