using System;
using System.Data;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
    public class GSzrsreq : GAppLogic, Telvovio.Iszr.Interface.IGSzrsreq
    {
        public GSzrsreq()
        {
        }

        public GSzrsreqDataSet Trans_GetSzrsreqList(GFilter<FilterSzrsreq>[] filters)
        {
            string vysledekDetailSelect = "'' as vysledek_detail_0, '' as vysledek_detail_1, ";

            if (ServerContext.TestMinDbVersion(380, 5, 31, 382, 1, 31))
            {
                vysledekDetailSelect = "vysledek_detail_0, vysledek_detail_1, ";
            }

            string aSQL = "SELECT szrsreq.agenda_zadost_id, szrsreq.cas_zadosti, szrsreq.agenda, szrsreq.agendova_role, szrsreq.typ_sluzby, szrsreq.ovm, szrsreq.ais, szrsreq.subjekt, szrsreq.uzivatel, szrsreq.duvod_ucel, szrsreq.predch_zadost_id, szrsreq.iszr_zadost_id, szrsreq.priorita_ais, szrsreq.cas_odpovedi, szrsreq.vysledek_kod, szrsreq.reg_odpoved_id, szrsreq.ixs_lpc, szrsreq.dat_zmena, szrsreq.zmenu_prov, " + vysledekDetailSelect + "(SELECT ginspod.nazev FROM vas.ginspod ginspod,vas.ginszmp z WHERE ginspod.ixs_su=z.ixs_su AND z.ixs_zmp = szrsreq.zmenu_prov ) AS nazev_su, (SELECT szrctrg.typ_registr_txt FROM vas.szrctrg szrctrg WHERE szrctrg.typ_registr=szrsreq.typ_registr) AS typ_registr_txt, (SELECT szrcslu.typ_sluzby_txt FROM vas.szrcslu szrcslu WHERE szrcslu.typ_sluzby=szrsreq.typ_sluzby) AS typ_sluzby_txt, (SELECT ginllog.revize FROM vas.ginllog ginllog WHERE ginllog.ixs_lpc=szrsreq.ixs_lpc) AS revize, (SELECT ginszmp.nazev_rf FROM vas.ginszmp ginszmp WHERE ginszmp.ixs_zmp=szrsreq.zmenu_prov) AS zmenu_prov_txt ";
            if (ServerContext.TestMinDbVersion(374, 7, 23, 376, 1, 14))
            {
                aSQL += ", szrsreq.ixp, szrsreq.akt_znacka, szrsreq.dotaz ";
            }
            aSQL += " FROM vas.szrsreq szrsreq WHERE ";

            GWhereBuilder aWhereBuilder = VytvorWhere<FilterSzrsreq>("szrsreq", filters);

            GSzrsreqDataSet datovaSada = new GSzrsreqDataSet();
            FillDataTable(datovaSada.szrsreq, aSQL, aWhereBuilder);
            return datovaSada;
        }

        public void Trans_Commit_CreateSzrsreqRow(GString agendaZadostID, GDateTime casZadosti, GString agenda, GString agendovaRole, GString ovm, GInt32 ais, GString subjekt, GString uzivatel, GString duvodUcel, GString predchZadostID, GString iszrZadostID, GInt32 prioritaAis, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString typSluzby)
        {
            GInsertUpdateBuilder aParamBuilder = new GInsertUpdateBuilder();
            aParamBuilder.Add("agenda_zadost_id", agendaZadostID);
            aParamBuilder.Add("cas_zadosti", casZadosti);
            aParamBuilder.Add("agenda", agenda);
            aParamBuilder.Add("agendova_role", agendovaRole);
            aParamBuilder.Add("typ_sluzby", typSluzby);
            aParamBuilder.Add("ovm", ovm);
            aParamBuilder.Add("ais", ais);
            aParamBuilder.Add("subjekt", subjekt);
            aParamBuilder.Add("uzivatel", uzivatel);
            aParamBuilder.Add("duvod_ucel", duvodUcel);
            aParamBuilder.Add("predch_zadost_id", predchZadostID == null ? GString.Null : predchZadostID);
            aParamBuilder.Add("iszr_zadost_id", iszrZadostID == null ? GString.Null : iszrZadostID);
            aParamBuilder.Add("priorita_ais", prioritaAis);
            aParamBuilder.Add("cas_odpovedi", casOdpovedi == null ? GDateTime.Null : casOdpovedi);
            aParamBuilder.Add("vysledek_kod", vysledekKod == null ? GString.Null : vysledekKod);
            aParamBuilder.Add("reg_odpoved_id", regOdpovedID == null ? GString.Null : regOdpovedID);
            aParamBuilder.Add("ixs_lpc", SessionInfo.IxsLpc);

            aParamBuilder.AddDZ();

            aParamBuilder.RunInsert(Database, "vas.szrsreq", true);
        }

        public void Trans_Commit_CreateSzrsreqRow(GString agendaZadostID, GDateTime casZadosti, GString agenda, GString agendovaRole, GString ovm, GInt32 ais, GString subjekt, GString uzivatel, GString duvodUcel, GString predchZadostID, GString iszrZadostID, GInt32 prioritaAis, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString typSluzby, GString ixp, GString aktZnacka, GString dotaz)
        {
            GInsertUpdateBuilder aParamBuilder = new GInsertUpdateBuilder();
            aParamBuilder.Add("agenda_zadost_id", agendaZadostID);
            aParamBuilder.Add("cas_zadosti", casZadosti);
            aParamBuilder.Add("agenda", agenda);
            aParamBuilder.Add("agendova_role", agendovaRole);
            aParamBuilder.Add("typ_sluzby", typSluzby);
            aParamBuilder.Add("ovm", ovm);
            aParamBuilder.Add("ais", ais);
            aParamBuilder.Add("subjekt", subjekt);
            aParamBuilder.Add("uzivatel", uzivatel);
            aParamBuilder.Add("duvod_ucel", duvodUcel);
            aParamBuilder.Add("predch_zadost_id", predchZadostID == null ? GString.Null : predchZadostID);
            aParamBuilder.Add("iszr_zadost_id", iszrZadostID == null ? GString.Null : iszrZadostID);
            aParamBuilder.Add("priorita_ais", prioritaAis);
            aParamBuilder.Add("cas_odpovedi", casOdpovedi == null ? GDateTime.Null : casOdpovedi);
            aParamBuilder.Add("vysledek_kod", vysledekKod == null ? GString.Null : vysledekKod);
            aParamBuilder.Add("reg_odpoved_id", regOdpovedID == null ? GString.Null : regOdpovedID);
            aParamBuilder.Add("ixs_lpc", SessionInfo.IxsLpc);
            aParamBuilder.AddDZ();
            aParamBuilder.Add("ixp", ixp);

            if (aktZnacka != null && !aktZnacka.IsNullOrEmpty && aktZnacka.Value.Length > 30)
            {
                aParamBuilder.Add("akt_znacka", GString.Left(aktZnacka, 30));
            }
            else
            {
                aParamBuilder.Add("akt_znacka", aktZnacka);
            }

            aParamBuilder.Add("dotaz", dotaz);

            aParamBuilder.RunInsert(Database, "vas.szrsreq", true);
        }

        public void Trans_Commit_UpdateSzrsreqRow(GString agendaZadostIDFilter, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString iszrZadostID, GString vysledekDetail0, GString vysledekDetail1)
        {
            GInsertUpdateBuilder aParamBuilder = new GInsertUpdateBuilder();
            aParamBuilder.Add("cas_odpovedi", casOdpovedi);
            aParamBuilder.Add("vysledek_kod", vysledekKod);
            aParamBuilder.Add("reg_odpoved_id", regOdpovedID);
            aParamBuilder.Add("ixs_lpc", SessionInfo.IxsLpc);
            aParamBuilder.Add("iszr_zadost_id", iszrZadostID);

            if (ServerContext.TestMinDbVersion(380, 5, 31, 382, 1, 31))
            {
                if (vysledekDetail0 != null && !vysledekDetail0.IsNullOrEmpty)
                {
                    aParamBuilder.Add("vysledek_detail_0", GString.Left(vysledekDetail0, 254));
                }

                if (vysledekDetail1 != null && !vysledekDetail1.IsNullOrEmpty)
                {
                    aParamBuilder.Add("vysledek_detail_1", GString.Left(vysledekDetail1, 254));
                }
            }

            aParamBuilder.AddDZ();
            GWhereBuilder wBuilder = new GWhereBuilder();

            wBuilder.Add("agenda_zadost_id", OperatorEnum.Equal, agendaZadostIDFilter);

            Database.SQL.Execute("UPDATE vas.szrsreq SET " + aParamBuilder.UpdateSet + " WHERE " + wBuilder.Where, aParamBuilder.InParams);
        }

        #region GALServerGenerator
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        GSzrsreqDataSet Telvovio.Iszr.Interface.IGSzrsreq.GetSzrsreqList(GFilter<FilterSzrsreq>[] filters)
        {
            return GetSzrsreqList(filters, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public GSzrsreqDataSet GetSzrsreqList(GFilter<FilterSzrsreq>[] filters, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                return Trans_GetSzrsreqList(filters);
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

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        void Telvovio.Iszr.Interface.IGSzrsreq.CreateSzrsreqRow(GString agendaZadostID, GDateTime casZadosti, GString agenda, GString agendovaRole, GString ovm, GInt32 ais, GString subjekt, GString uzivatel, GString duvodUcel, GString predchZadostID, GString iszrZadostID, GInt32 prioritaAis, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString typSluzby)
        {
            CreateSzrsreqRow(agendaZadostID, casZadosti, agenda, agendovaRole, ovm, ais, subjekt, uzivatel, duvodUcel, predchZadostID, iszrZadostID, prioritaAis, casOdpovedi, vysledekKod, regOdpovedID, typSluzby, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void CreateSzrsreqRow(GString agendaZadostID, GDateTime casZadosti, GString agenda, GString agendovaRole, GString ovm, GInt32 ais, GString subjekt, GString uzivatel, GString duvodUcel, GString predchZadostID, GString iszrZadostID, GInt32 prioritaAis, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString typSluzby, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_CreateSzrsreqRow(agendaZadostID, casZadosti, agenda, agendovaRole, ovm, ais, subjekt, uzivatel, duvodUcel, predchZadostID, iszrZadostID, prioritaAis, casOdpovedi, vysledekKod, regOdpovedID, typSluzby);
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

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void CreateSzrsreqRow(GString agendaZadostID, GDateTime casZadosti, GString agenda, GString agendovaRole, GString ovm, GInt32 ais, GString subjekt, GString uzivatel, GString duvodUcel, GString predchZadostID, GString iszrZadostID, GInt32 prioritaAis, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString typSluzby, GString ixp, GString aktZnacka, GString dotaz, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_CreateSzrsreqRow(agendaZadostID, casZadosti, agenda, agendovaRole, ovm, ais, subjekt, uzivatel, duvodUcel, predchZadostID, iszrZadostID, prioritaAis, casOdpovedi, vysledekKod, regOdpovedID, typSluzby, ixp, aktZnacka, dotaz);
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

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        void Telvovio.Iszr.Interface.IGSzrsreq.UpdateSzrsreqRow(GString agendaZadostIDFilter, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString iszrZadostID, GString vysledekDetail0, GString vysledekDetail1)
        {
            UpdateSzrsreqRow(agendaZadostIDFilter, casOdpovedi, vysledekKod, regOdpovedID, iszrZadostID, vysledekDetail0, vysledekDetail1, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void UpdateSzrsreqRow(GString agendaZadostIDFilter, GDateTime casOdpovedi, GString vysledekKod, GString regOdpovedID, GString iszrZadostID, GString vysledekDetail0, GString vysledekDetail1, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_UpdateSzrsreqRow(agendaZadostIDFilter, casOdpovedi, vysledekKod, regOdpovedID, iszrZadostID, vysledekDetail0, vysledekDetail1);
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
        #endregion
    }
}
