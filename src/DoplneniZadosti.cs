using Telvovio.General;
using Telvovio.Iszr.Interface;
using System;

namespace Telvovio.Iszr.Server
{
	/// <summary>
	/// Fills in missing request metadata (service code, request info, agenda request ID, request
	/// time) in place and returns the agenda request ID. Values the caller already set are kept.
	/// </summary>
	internal static class DoplneniZadosti
	{
		internal static string DoplnZadost(object zadostAbstractObject, ISZRConfiguration config, GIszrWsAppLogic appLogic)
		{
			try
			{
				// Order matters: the more derived types must be matched before their bases, or
				// they would fall into the generic branch and skip their own defaults.
				switch (zadostAbstractObject)
				{
					case IszrAsyncOdpovedZFrontyType zadostAbstract1:
						return DoplnZadost_IszrAsyncOdpovedZFrontyType(zadostAbstract1, config, appLogic);
					case IszrZadostAsyncAbstractType zadostAbstract2:
						return DoplnZadost_IszrZadostAsyncAbstractType(zadostAbstract2, config);
					case ZadostAbstractType2 zadostAbstractType:
						return DoplnZadost_ZadostAbstractType2(zadostAbstractType, config);
					case ZadostAbstractType zadostAbstract:
						return DoplnZadost_IszrZadostAbstractType(zadostAbstract, config);
				}
				// For an unrecognised object nothing is filled in, but a fresh ID is still
				// returned so the caller always gets one.
				return GenerateAgendaZadostID();
			}
			catch (Exception ex)
			{
				// Any failure, including a failed cast of the request info, is wrapped so callers
				// see one error code.
				throw new GException(24700021, 24750018, ex);
			}
		}

		private static string DoplnZadost_IszrAsyncOdpovedZFrontyType(IszrAsyncOdpovedZFrontyType zadostAbstract1, ISZRConfiguration config, GIszrWsAppLogic appLogic)
		{
			// The service code is taken from the calling logic only when absent, so an explicit
			// code wins.
			if (zadostAbstract1.KodAsyncSluzby == null)
			{
				zadostAbstract1.KodAsyncSluzby = appLogic.GetISZRWsCode();
			}
			if (zadostAbstract1.ZadostInfo == null)
			{
				// A copy of the configured request info is assigned, so the ID and time written
				// below stay with this request and the configured object is left as it was.
				zadostAbstract1.ZadostInfo = config.ISZR_ZadostInfoIszr.Copy();
			}
			string text;
			if (((ZadostInfoType)zadostAbstract1.ZadostInfo).AgendaZadostId == null)
			{
				text = GenerateAgendaZadostID();
				((ZadostInfoType)zadostAbstract1.ZadostInfo).AgendaZadostId = text;
			}
			else
			{
				text = ((ZadostInfoType)zadostAbstract1.ZadostInfo).AgendaZadostId;
			}
			// DateTime.MinValue marks an unset time. Local time is used, not UTC.
			if (zadostAbstract1.ZadostInfo != null && ((ZadostInfoType)zadostAbstract1.ZadostInfo).CasZadosti == DateTime.MinValue)
			{
				((ZadostInfoType)zadostAbstract1.ZadostInfo).CasZadosti = DateTime.Now;
			}
			return text;
		}

		private static string DoplnZadost_IszrZadostAsyncAbstractType(IszrZadostAsyncAbstractType zadostAbstract2, ISZRConfiguration config)
		{
			if (zadostAbstract2.ZadostInfo == null)
			{
				zadostAbstract2.ZadostInfo = config.ISZR_ZadostInfoIszr.Copy();
			}
			string text;
			if (((ZadostInfoType)zadostAbstract2.ZadostInfo).AgendaZadostId == null)
			{
				text = GenerateAgendaZadostID();
				((ZadostInfoType)zadostAbstract2.ZadostInfo).AgendaZadostId = text;
			}
			else
			{
				text = ((ZadostInfoType)zadostAbstract2.ZadostInfo).AgendaZadostId;
			}
			if (zadostAbstract2.ZadostInfo != null && ((ZadostInfoType)zadostAbstract2.ZadostInfo).CasZadosti == DateTime.MinValue)
			{
				((ZadostInfoType)zadostAbstract2.ZadostInfo).CasZadosti = DateTime.Now;
			}
			return text;
		}

		private static string DoplnZadost_IszrZadostAbstractType(ZadostAbstractType zadostAbstract, ISZRConfiguration config)
		{
			if (zadostAbstract.ZadostInfo == null)
			{
				zadostAbstract.ZadostInfo = (ZadostInfoType)config.ISZR_ZadostInfoIszr.Copy();
			}
			string text;
			if (zadostAbstract.ZadostInfo.AgendaZadostId == null)
			{
				text = GenerateAgendaZadostID();
				zadostAbstract.ZadostInfo.AgendaZadostId = text;
			}
			else
			{
				text = zadostAbstract.ZadostInfo.AgendaZadostId;
			}
			if (zadostAbstract.ZadostInfo != null && zadostAbstract.ZadostInfo.CasZadosti == DateTime.MinValue)
			{
				zadostAbstract.ZadostInfo.CasZadosti = DateTime.Now;
			}
			return text;
		}

		private static string DoplnZadost_ZadostAbstractType2(ZadostAbstractType2 zadostAbstractType, ISZRConfiguration config)
		{
			if (zadostAbstractType.ZadostInfo == null)
			{
				zadostAbstractType.ZadostInfo = (ZadostInfoType)config.ISZR_ZadostInfoIszr.Copy();
			}
			string text;
			if (zadostAbstractType.ZadostInfo.AgendaZadostId == null)
			{
				text = GenerateAgendaZadostID();
				zadostAbstractType.ZadostInfo.AgendaZadostId = text;
			}
			else
			{
				text = zadostAbstractType.ZadostInfo.AgendaZadostId;
			}
			if (zadostAbstractType.ZadostInfo != null && zadostAbstractType.ZadostInfo.CasZadosti == DateTime.MinValue)
			{
				zadostAbstractType.ZadostInfo.CasZadosti = DateTime.Now;
			}
			return text;
		}
		/// <summary>
		/// A lowercase hyphenated GUID, e.g. "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx", 36 characters.
		/// </summary>
		private static string GenerateAgendaZadostID()
		{
			return Guid.NewGuid().ToString("D").ToLower();
		}
	}
}
