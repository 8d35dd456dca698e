using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Telvovio.Support.Database;
using Telvovio.General.GeneratedBy;
using Telvovio.Iszr.Interface;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using System.Data;

namespace Telvovio.Iszr.Server
{
	public class GSzrspol : GAppLogic, IGSzrspol, GALServerGenerator482

	{
        protected string m_sErrInfoTxt = "";
        public string ErrInfoTxt { get { return this.m_sErrInfoTxt; } }
        public GSzrspol()
        {

        }

		public GSzrspolDataSet Trans_GetSzrspolList(GFilter<FilterSzrspol>[] filters)
		{
            string sSelect = "SELECT szrspol.ais, szrspol.agenda, szrspol.agendova_role, szrspol.polozka_kod_rpp, szrspol.polozka_kod_iszr, szrspol.polozka_txt, szrspol.aktivita, szrspol.dat_zmena, szrspol.zmenu_prov, (SELECT ginszmp.nazev_rf FROM vas.ginszmp ginszmp WHERE ginszmp.ixs_zmp=szrspol.zmenu_prov) AS zmenu_prov_txt ";
            sSelect += " FROM vas.szrspol szrspol WHERE ";
			GWhereBuilder where = this.VytvorWhere("szrspol", filters);

			GSzrspolDataSet dataSet = new GSzrspolDataSet();
			FillDataTable(dataSet.Seznam, sSelect, where);
            foreach(GSzrspolDataSet.SeznamRow dataRow in dataSet.Seznam)
            {
                dataRow.polozka_kod_rpp3 = dataRow.polozka_kod_rpp.ToString().Substring(0,3);
            }
			return dataSet;
		}

		public GInt32 Trans_GetCount(GFilter<FilterSzrspol>[] filters)
		{
			string sSelect = "SELECT Count(*) ";

			sSelect += " FROM vas.szrspol szrspol WHERE ";
			GWhereBuilder where = this.VytvorWhere("szrspol", filters);

			return Database.SQL.SelectCount(sSelect + where.Where);
		}

		public void Trans_Commit_CreateSzrspolRow(GInt32 ais, GString agenda, GString agendovaRole, GString polozka_kod_rpp, GString polozka_kod_iszr, GString polozka_txt, GInt16 aktivita)
		{
			GInsertUpdateBuilder query = new GInsertUpdateBuilder();
			query.AddKey("ais", ais);
			query.AddKey("agenda", agenda);
            query.AddKey("agendova_role", agendovaRole);
            query.AddKey("polozka_kod_rpp", polozka_kod_rpp);
			query.Add("polozka_kod_iszr", polozka_kod_iszr);
			query.Add("polozka_txt", polozka_txt);
			query.Add("aktivita", aktivita);
			query.AddDZ(null);
			query.RunInsertOrUpdate(this.Database, "szrspol", true);
		}

		public void Trans_Commit_DeleteSzrspolDleAisAgendyRole(GInt32 ais, GString agenda, GString agendovaRole)
        {
			Database.SQL.Execute("DELETE FROM vas.szrspol WHERE ais = ? AND agenda = ? AND agendova_role = ? ", ais, agenda, agendovaRole);
        }

		
		public void Trans_Commit_UlozSeznamUdajuProAgenduARoli(GInt32 ais, GString agenda, GString agendovaRole, PolozkaType[] polozky)
		{
            if (polozky != null)
            {
                // nejprve kvuli smazani stavajicich polozek, polozky budou doplneny primo ze seznamu polozek
                DeleteSzrspolDleAisAgendyRole(ais, agenda, agendovaRole);
                foreach (PolozkaType polozka in polozky)
                {
                    // pridej novou polozku z dat pro polozky
                    if (polozka != null)
                    {
                        CreateSzrspolRow(ais, agenda, agendovaRole, polozka.KodRpp.ToString(), polozka.KodIszr.ToString(), "X", 100, false);
                    }
                }
            }
        }

        public int Trans_Commit_IszrVypisOpravneniPolozkyProAgendu(GInt32 ais, GString agendaZadosti, GString roleZadosti, GString agenda)
        {
            int ret = 0;
            if (ais == null || ais.IsNull) ais = SharedLogic.GetIszrAis(false);
            if (ais == null || ais.IsNull) throw new GArgumentNullException(24700028);

            GSzrsagr szrsagr = new GSzrsagr();
            GSzrsagrDataSet ds = szrsagr.GetSzrsagrList(new GFilter<FilterSzrsagr>[] { new GFilter<FilterSzrsagr>(FilterSzrsagr.Agenda, OperatorEnum.Equal, agenda) }, false);
            foreach (GSzrsagrDataSet.SeznamRow szrsagrRow in ds.Seznam)
            {
                if (szrsagrRow.aktivita == 100 &&
                    szrsagrRow.aktivita_szrsaro != null && !szrsagrRow.aktivita_szrsaro.IsNull && szrsagrRow.aktivita_szrsaro == 100)
                {
                    GIszrVypisOpravneniPolozky(ais, agendaZadosti.Trim(), roleZadosti.Trim(), agenda.Trim(), szrsagrRow.agendova_role.Trim(), false);
                    if (this.ErrInfoTxt == "" || this.ErrInfoTxt.Trim() == "OK")
                    {
                        ret = ret + 1;
                    }
                    ZneaktivniRoliPriChybe(agenda, szrsagrRow.agendova_role, this.m_sErrInfoTxt);
                    ZrusAgenduPriChybe(agenda, this.m_sErrInfoTxt);
                }
            }
            return ret;
        }

        public int Trans_Commit_IszrVypisOpravneniPolozkyProAgendu(GInt32 ais, GString agenda)
        {
            int ret = 0;

            GSzrsagr szrsagr = new GSzrsagr();
            GSzrsagrDataSet ds = szrsagr.GetSzrsagrList(new GFilter<FilterSzrsagr>[] { new GFilter<FilterSzrsagr>(FilterSzrsagr.Agenda, OperatorEnum.Equal, agenda) }, false);
            foreach (GSzrsagrDataSet.SeznamRow szrsagrRow in ds.Seznam)
            {
                if (szrsagrRow.aktivita == 100 &&
                    szrsagrRow.aktivita_szrsaro != null && !szrsagrRow.aktivita_szrsaro.IsNull && szrsagrRow.aktivita_szrsaro == 100)
                {
                    GIszrVypisOpravneniPolozky(ais, GString.Null, GString.Null, agenda.Trim(), szrsagrRow.agendova_role.Trim(), false);
                    if (m_sErrInfoTxt == "")
                    {
                        ret = ret + 1;
                    }
                    ZneaktivniRoliPriChybe(agenda, szrsagrRow.agendova_role, m_sErrInfoTxt);
                    ZrusAgenduPriChybe(agenda, this.m_sErrInfoTxt);
                }
            }
            return ret;
        }

        private void ZrusAgenduPriChybe(GString agenda, string errTxt)
        {
            //SEC-027 : 
            //Agenda není registrována pro daný AIS.
            string sFind = "SEC-027 : Agenda není registrována pro daný AIS.";
            sFind = sFind.ToUpper();
            if (errTxt.ToUpper().IndexOf(sFind) > -1 || errTxt.ToUpper().Replace(" ", "").IndexOf(sFind.Replace(" ", "")) > -1)
            {
                GSzrsage szrsage = new GSzrsage();
                szrsage.NastavAktivitu(agenda, 900, false);
            }
        }

        private void ZneaktivniRoliPriChybe(GString agenda, GString role, string errTxt)
        {
            //S227_001: 
            //Nejsou evidována žádná oprávnění na položky.
            string sFind = "S227_001: Nejsou evidována žádná oprávnění na položky";
            sFind = sFind.ToUpper();
            if (errTxt.ToUpper().IndexOf(sFind) > -1 || errTxt.ToUpper().Replace(" ", "").IndexOf(sFind.Replace(" ", "")) > -1)
            {
                GSzrsagr szrsagr = new GSzrsagr();
                szrsagr.NastavAktivituSzrsaro(agenda, role, 500, false);
            }
        }

        public PolozkaType[] Trans_Commit_GIszrVypisOpravneniPolozky(GInt32 ais, GString agendaZadost, GString roleZadost, GString agenda, GString role)
        {
            this.m_sErrInfoTxt = "";
            PolozkaType[] polozky = null;
            ISZRConfiguration config = new GISZRConfigurationFactory().CreateISZRGINISConfiguration();
            GIszrVypisOpravneniPolozky request = new GIszrVypisOpravneniPolozky();
            request.SetConfig(config);
            config.ISZR_ZadostInfoIszr.DuvodUcel = "Načtení položek do databáze [" + agenda.Trim() + "][" + role.Trim() + "]";
            config.ISZR_ZadostInfoIszr.Ais = ais;
            if (agendaZadost == null || agendaZadost.IsNullOrEmpty)
            {
                config.ISZR_ZadostInfoIszr.Agenda = agenda;
            }
            else
            {
                config.ISZR_ZadostInfoIszr.Agenda = agendaZadost;
            }
            if (roleZadost == null || roleZadost.IsNullOrEmpty)
            {
                config.ISZR_ZadostInfoIszr.AgendovaRole = role;
            }
            else
            {
                config.ISZR_ZadostInfoIszr.AgendovaRole = roleZadost;
            }
            config.WS_SyncMode = true;

            IszrVypisOpravneniPolozkyType vypisRequest = new IszrVypisOpravneniPolozkyType()
            {
                Zadost = new IszrVypisOpravneniPolozkyTypeZadost()
                {
                    IszrVypisOpravneniPolozkyData = new IszrVypisOpravneniPolozkyDataType()
                    {
                        Ovm = config.ISZR_ZadostInfoIszr.Ovm,
                        Agenda = agenda.Trim(),
                        AgendovaRole = role.Trim()
                    }
                }
            };
            
            
            //zavolej GIB pro aktualni agendu & roli
            IszrVypisOpravneniPolozkyResponseType response = request.IszrVypisOpravneniPolozky(vypisRequest);

            VytvorErrTxt(role, response.OdpovedInfo, response.IszrOdpoved?.IszrVypisOpravneniPolozkyDataResponse?.IszrAplikacniStatus);
            if (response.IszrOdpoved != null &&
                response.IszrOdpoved.IszrVypisOpravneniPolozkyDataResponse != null &&
                response.IszrOdpoved.IszrVypisOpravneniPolozkyDataResponse.Polozka != null &&
                response.IszrOdpoved.IszrVypisOpravneniPolozkyDataResponse.Polozka.Length > 0)
            {
                PolozkaType[] _polozky = new PolozkaType[response.IszrOdpoved.IszrVypisOpravneniPolozkyDataResponse.Polozka.Length];
                int polozkaIdx = 0;
                foreach (PolozkaType polozka in response.IszrOdpoved.IszrVypisOpravneniPolozkyDataResponse.Polozka)
                {
                    // kvuli tomu, ze IIP nema WSDL, tak tady je hack na ziskani dat IszrVypisOpravneniPolozkyData
                    // V praxi se to konvertuje ze struktury XML na strukturu PolozkaType
                    PolozkaType tmpPolozka = new PolozkaType();
                    if (polozka.KodIszr.GetType() == typeof(System.Xml.XmlNode[]))
                    {
                        string kodIszrHelper = ((System.Xml.XmlNode[])polozka.KodIszr)[0].Value;
                        string kodRppHelper = ((System.Xml.XmlNode[])polozka.KodRpp)[0].Value;
                        tmpPolozka.KodIszr = kodIszrHelper;
                        tmpPolozka.KodRpp = kodRppHelper;
                        
                    }
                    else
                    {
                        tmpPolozka = polozka;
                    }
                    _polozky[polozkaIdx] = tmpPolozka;
                    polozkaIdx++;
                }
                polozky = _polozky;
                GSzrsagr szrsagrLogic = new GSzrsagr();
                this.UlozSeznamUdajuProAgenduARoli(ais, agenda, role, _polozky, true);
                szrsagrLogic.UlozSeznamUdajuRob(agenda, role, _polozky, true);
                szrsagrLogic.UlozSeznamUdajuRos(agenda, role, _polozky, true);
            }
            return polozky;
        }

        private void VytvorErrTxt(string role, OdpovedInfoType odpovedInfo, IszrAplikacniStatusType aplikacniStatus)
        {
            if (odpovedInfo != null)
            {
                this.m_sErrInfoTxt = role + odpovedInfo.Status.VysledekKod.ToString();
                if (odpovedInfo.Status.VysledekKod == VysledekKodType.Item0)
                {
                    this.m_sErrInfoTxt = "";
                }
                if (odpovedInfo.Status.VysledekDetail != null)
                {
                    foreach (StatusTypeVysledekDetail vysledekDetail in odpovedInfo.Status.VysledekDetail)
                    {
                        if (vysledekDetail != null)
                        {
                            this.m_sErrInfoTxt = this.m_sErrInfoTxt + " " + vysledekDetail.VysledekSubKod.ToString();
                        }
                        if (vysledekDetail.VysledekPopis != null)
                        {
                            this.m_sErrInfoTxt = this.m_sErrInfoTxt + " " + vysledekDetail.VysledekPopis.ToString();
                        }
                    }
                }
                if (aplikacniStatus != null)
                {
                    this.m_sErrInfoTxt = this.m_sErrInfoTxt + " " + aplikacniStatus.VysledekIszrKodType.ToString();
                    if (aplikacniStatus.VysledekDetail != null)
                    {
                        foreach (IszrAplikacniStatusTypeVysledekDetail vysledekDetail in aplikacniStatus.VysledekDetail)
                        {
                            if (vysledekDetail != null)
                            {
                                this.m_sErrInfoTxt = this.m_sErrInfoTxt + " " + vysledekDetail.VysledekSubKod.ToString();
                            }
                            if (vysledekDetail.VysledekPopis != null)
                            {
                                this.m_sErrInfoTxt = this.m_sErrInfoTxt + " " + vysledekDetail.VysledekPopis.ToString();
                            }
                        }
                    }
                }                
            }
            this.m_sErrInfoTxt = this.m_sErrInfoTxt.Trim();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        GSzrspolDataSet IGSzrspol.GetSzrspolList(GFilter<FilterSzrspol>[] filters)
        {
            return this.GetSzrspolList(filters, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public GSzrspolDataSet GetSzrspolList(GFilter<FilterSzrspol>[] filters, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                return this.Trans_GetSzrspolList(filters);
            }
            catch (GException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public GInt32 GetCount(GFilter<FilterSzrspol>[] filters, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                return this.Trans_GetCount(filters);
            }
            catch (GException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public void CreateSzrspolRow(GInt32 ais, GString agenda, GString agendovaRole, GString polozka_kod_rpp, GString polozka_kod_iszr, GString polozka_txt, GInt16 aktivita, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                this.Trans_Commit_CreateSzrspolRow(ais, agenda, agendovaRole, polozka_kod_rpp, polozka_kod_iszr, polozka_txt, aktivita);
                if (newTransaction)
                {
                    Commit();
                }
            }
            catch (GException)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public void DeleteSzrspolDleAisAgendyRole(GInt32 ais, GString agenda, GString agendovaRole, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                this.Trans_Commit_DeleteSzrspolDleAisAgendyRole(ais, agenda, agendovaRole);
                if (newTransaction)
                {
                    Commit();
                }
            }
            catch (GException)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        void IGSzrspol.UlozSeznamUdajuProAgenduARoli(GInt32 ais, GString agenda, GString agendovaRole, PolozkaType[] polozky)
        {
            this.UlozSeznamUdajuProAgenduARoli(ais, agenda, agendovaRole, polozky, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public void UlozSeznamUdajuProAgenduARoli(GInt32 ais, GString agenda, GString agendovaRole, PolozkaType[] polozky, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                this.Trans_Commit_UlozSeznamUdajuProAgenduARoli(ais, agenda, agendovaRole, polozky);
                if (newTransaction)
                {
                    Commit();
                }
            }
            catch (GException)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public int IszrVypisOpravneniPolozkyProAgendu(GInt32 ais, GString agendaZadosti, GString roleZadosti, GString agenda, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                int pocet = this.Trans_Commit_IszrVypisOpravneniPolozkyProAgendu(ais, agendaZadosti, roleZadosti, agenda);
                if (newTransaction)
                {
                    Commit();
                }
                return pocet;
            }
            catch (GException)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        int IGSzrspol.IszrVypisOpravneniPolozkyProAgendu(GInt32 ais, GString agenda)
        {
            return this.IszrVypisOpravneniPolozkyProAgendu(ais, agenda, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public int IszrVypisOpravneniPolozkyProAgendu(GInt32 ais, GString agenda, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                int pocet = this.Trans_Commit_IszrVypisOpravneniPolozkyProAgendu(ais, agenda);
                if (newTransaction)
                {
                    Commit();
                }
                return pocet;
            }
            catch (GException)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        PolozkaType[] IGSzrspol.GIszrVypisOpravneniPolozky(GInt32 ais, GString agendaZadost, GString roleZadost, GString agenda, GString role)
        {
            return this.GIszrVypisOpravneniPolozky(ais, agendaZadost, roleZadost, agenda, role, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public PolozkaType[] GIszrVypisOpravneniPolozky(GInt32 ais, GString agendaZadost, GString roleZadost, GString agenda, GString role, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                PolozkaType[] vysledek = this.Trans_Commit_GIszrVypisOpravneniPolozky(ais, agendaZadost, roleZadost, agenda, role);
                if (newTransaction)
                {
                    Commit();
                }
                return vysledek;
            }
            catch (GException)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                {
                    Rollback();
                }
                throw GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                {
                    CondDbDisconnect();
                }
            }
        }
	}
}
