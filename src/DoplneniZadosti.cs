/*
 * Fills in missing request metadata before a request is sent and returns the agenda request ID in
 * use. For each of four request shapes it gives the request a ZadostInfo copied from configuration
 * if it has none, a new lowercase GUID as AgendaZadostId if that is null, and the current local
 * time as CasZadosti if that is still DateTime.MinValue. The queue-response shape also gets its
 * async service code from the app logic. Any other object, including null, is left alone and only
 * a fresh ID is returned.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;
using System;

namespace Telvovio.Iszr.Server
{
	internal static class DoplneniZadosti
	{
		internal static string DoplnZadost(object zadostAbstractObject, ISZRConfiguration config, GIszrWsAppLogic appLogic)
		{
			try
			{
				// The cases are tested in order and the first matching type pattern wins. A null
				// argument matches none of them.
				switch (zadostAbstractObject)
				{
					case IszrAsyncOdpovedZFrontyType zadostZFronty:
						return DoplnZadost_IszrAsyncOdpovedZFrontyType(zadostZFronty, config, appLogic);
					case IszrZadostAsyncAbstractType zadostAsync:
						return DoplnZadost_IszrZadostAsyncAbstractType(zadostAsync, config);
					case ZadostAbstractType2 zadostAbstractType:
						return DoplnZadost_ZadostAbstractType2(zadostAbstractType, config);
					case ZadostAbstractType zadostAbstract:
						return DoplnZadost_IszrZadostAbstractType(zadostAbstract, config);
				}
				// Reached for null or an unlisted type. The ID returned here is not written
				// anywhere, so a caller cannot find it on the object afterwards.
				return GenerateAgendaZadostID();
			}
			catch (Exception ex)
			{
				// Any failure, such as a null configuration or a null configured ZadostInfo when
				// one must be copied, surfaces only as this GException, with the original as its
				// inner exception.
				throw new GException(24700021, 24750018, ex);
			}
		}

		/// <summary>
		/// Unlike the other three variants, this one also sets KodAsyncSluzby, but only when it is
		/// null, so a code the caller has already set is kept.
		/// </summary>
		private static string DoplnZadost_IszrAsyncOdpovedZFrontyType(IszrAsyncOdpovedZFrontyType zadostZFronty, ISZRConfiguration config, GIszrWsAppLogic appLogic)
		{
			if (zadostZFronty.KodAsyncSluzby == null)
			{
				zadostZFronty.KodAsyncSluzby = appLogic.GetISZRWsCode();
			}
			if (zadostZFronty.ZadostInfo == null)
			{
				// A copy of the configured request info is assigned, so the ID and time written
				// below stay with this request and the configured object is left as it was.
				zadostZFronty.ZadostInfo = config.ISZR_ZadostInfoIszr.Copy();
			}
			string agendaZadostId;
			// An AgendaZadostId the caller has already set is kept and returned unchanged, so
			// filling the same request twice yields the same ID.
			if (zadostZFronty.ZadostInfo.AgendaZadostId == null)
			{
				agendaZadostId = GenerateAgendaZadostID();
				zadostZFronty.ZadostInfo.AgendaZadostId = agendaZadostId;
			}
			else
			{
				agendaZadostId = zadostZFronty.ZadostInfo.AgendaZadostId;
			}
			// DateTime.MinValue, the default of an unset DateTime, counts as no time. Any other
			// value, even an old one, is kept.
			if (zadostZFronty.ZadostInfo != null && zadostZFronty.ZadostInfo.CasZadosti == DateTime.MinValue)
			{
				zadostZFronty.ZadostInfo.CasZadosti = DateTime.Now;
			}
			return agendaZadostId;
		}

		/// <summary>
		/// Same steps as the queue-response variant, but without the async service code.
		/// </summary>
		private static string DoplnZadost_IszrZadostAsyncAbstractType(IszrZadostAsyncAbstractType zadostAsync, ISZRConfiguration config)
		{
			if (zadostAsync.ZadostInfo == null)
			{
				zadostAsync.ZadostInfo = config.ISZR_ZadostInfoIszr.Copy();
			}
			string agendaZadostId;
			if (zadostAsync.ZadostInfo.AgendaZadostId == null)
			{
				agendaZadostId = GenerateAgendaZadostID();
				zadostAsync.ZadostInfo.AgendaZadostId = agendaZadostId;
			}
			else
			{
				agendaZadostId = zadostAsync.ZadostInfo.AgendaZadostId;
			}
			if (zadostAsync.ZadostInfo != null && zadostAsync.ZadostInfo.CasZadosti == DateTime.MinValue)
			{
				zadostAsync.ZadostInfo.CasZadosti = DateTime.Now;
			}
			return agendaZadostId;
		}

		/// <summary>
		/// Same fill-in steps, for the ZadostAbstractType shape.
		/// </summary>
		private static string DoplnZadost_IszrZadostAbstractType(ZadostAbstractType zadostAbstract, ISZRConfiguration config)
		{
			if (zadostAbstract.ZadostInfo == null)
			{
				zadostAbstract.ZadostInfo = config.ISZR_ZadostInfoIszr.Copy();
			}
			string agendaZadostId;
			if (zadostAbstract.ZadostInfo.AgendaZadostId == null)
			{
				agendaZadostId = GenerateAgendaZadostID();
				zadostAbstract.ZadostInfo.AgendaZadostId = agendaZadostId;
			}
			else
			{
				agendaZadostId = zadostAbstract.ZadostInfo.AgendaZadostId;
			}
			if (zadostAbstract.ZadostInfo != null && zadostAbstract.ZadostInfo.CasZadosti == DateTime.MinValue)
			{
				zadostAbstract.ZadostInfo.CasZadosti = DateTime.Now;
			}
			return agendaZadostId;
		}

		/// <summary>
		/// Same fill-in steps, for the ZadostAbstractType2 shape.
		/// </summary>
		private static string DoplnZadost_ZadostAbstractType2(ZadostAbstractType2 zadostAbstractType, ISZRConfiguration config)
		{
			if (zadostAbstractType.ZadostInfo == null)
			{
				zadostAbstractType.ZadostInfo = config.ISZR_ZadostInfoIszr.Copy();
			}
			string agendaZadostId;
			if (zadostAbstractType.ZadostInfo.AgendaZadostId == null)
			{
				agendaZadostId = GenerateAgendaZadostID();
				zadostAbstractType.ZadostInfo.AgendaZadostId = agendaZadostId;
			}
			else
			{
				agendaZadostId = zadostAbstractType.ZadostInfo.AgendaZadostId;
			}
			if (zadostAbstractType.ZadostInfo != null && zadostAbstractType.ZadostInfo.CasZadosti == DateTime.MinValue)
			{
				zadostAbstractType.ZadostInfo.CasZadosti = DateTime.Now;
			}
			return agendaZadostId;
		}
		private static string GenerateAgendaZadostID()
		{
			// The "D" format gives 32 hex digits in 8-4-4-4-12 groups joined by hyphens, 36
			// characters in all, and ToLower keeps them lowercase.
			return Guid.NewGuid().ToString("D").ToLower();
		}
	}
}
