using System;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
    public class GSzrdreq : GAppLogic, Telvovio.General.GeneratedBy.GALServerGenerator482, IGSzrdreq
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        GSzrdreqDataSet IGSzrdreq.GetSzrdreqList(GFilter<FilterSzrdreq>[] filters)
        {
            return GetSzrdreqList(filters, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public GSzrdreqDataSet GetSzrdreqList(GFilter<FilterSzrdreq>[] filters, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                return Trans_GetSzrdreqList(filters);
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
        void IGSzrdreq.CreateSzrdreqRow(GInt32 porCislo, GString agendaZadostID, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod, GString vysledekTyp)
        {
            CreateSzrdreqRow(porCislo, agendaZadostID, prijemce, puvodce, vysledekPopis, vysledekSubKod, vysledekTyp, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void CreateSzrdreqRow(GInt32 porCislo, GString agendaZadostID, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod, GString vysledekTyp, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_CreateSzrdreqRow(porCislo, agendaZadostID, prijemce, puvodce, vysledekPopis, vysledekSubKod, vysledekTyp);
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
        void IGSzrdreq.CreateSzrdreqRows(GString agendaZadostID, StatusTypeVysledekDetail[] vysledekDetails)
        {
            CreateSzrdreqRows(agendaZadostID, vysledekDetails, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void CreateSzrdreqRows(GString agendaZadostID, StatusTypeVysledekDetail[] vysledekDetails, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_CreateSzrdreqRows(agendaZadostID, vysledekDetails);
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
        void IGSzrdreq.UpdateSzrdreqRow(GString agendaZadostIDFilter, GInt32 porCisloFilter, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod)
        {
            UpdateSzrdreqRow(agendaZadostIDFilter, porCisloFilter, prijemce, puvodce, vysledekPopis, vysledekSubKod, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void UpdateSzrdreqRow(GString agendaZadostIDFilter, GInt32 porCisloFilter, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_UpdateSzrdreqRow(agendaZadostIDFilter, porCisloFilter, prijemce, puvodce, vysledekPopis, vysledekSubKod);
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

        public GSzrdreqDataSet Trans_GetSzrdreqList(GFilter<FilterSzrdreq>[] filters)
        {
            string l_sSQL = "SELECT szrdreq.agenda_zadost_id, szrdreq.por_cislo, szrdreq.vysledek_sub_kod, szrdreq.vysledek_popis, szrdreq.vysledek_typ, szrdreq.prijemce, szrdreq.puvodce ";
            l_sSQL = l_sSQL + " FROM vas.szrdreq szrdreq";
            l_sSQL = l_sSQL + " WHERE ";
            GWhereBuilder l_oWhere = VytvorWhere("szrdreq", filters);
            GSzrdreqDataSet l_oDataSet = new GSzrdreqDataSet();
            FillDataTable(l_oDataSet.szrdreq, l_sSQL, l_oWhere);
            return l_oDataSet;
        }
        public void Trans_Commit_CreateSzrdreqRow(GInt32 porCislo, GString agendaZadostID, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod, GString vysledekTyp)
        {
            GInsertUpdateBuilder l_oInsertUpdate = new GInsertUpdateBuilder();
            l_oInsertUpdate.Add("agenda_zadost_id", agendaZadostID);
            l_oInsertUpdate.Add("por_cislo", porCislo);
            l_oInsertUpdate.Add("vysledek_sub_kod", vysledekSubKod == null ? new GString("") : vysledekSubKod);
            l_oInsertUpdate.Add("vysledek_typ", vysledekTyp == null ? new GString("") : vysledekTyp);
            l_oInsertUpdate.Add("vysledek_popis", vysledekPopis == null ? new GString("") : vysledekPopis);
            l_oInsertUpdate.Add("prijemce", prijemce == null ? new GString("") : prijemce);
            l_oInsertUpdate.Add("puvodce", puvodce == null ? new GString("") : puvodce);
            Telvovio.Support.Database.SQL.Execute("INSERT INTO vas.szrdreq " + l_oInsertUpdate.Insert + " VALUES " + l_oInsertUpdate.Values, l_oInsertUpdate.InParams);
        }
        private void Trans_Commit_CreateSzrdreqRows(GString agendaZadostID, StatusTypeVysledekDetail[] vysledekDetails)
        {
            for (int i = 0; i < vysledekDetails.Length; i++)
            {
                StatusTypeVysledekDetail vysledekDetail = vysledekDetails[i];
                GString prijemce = new GString("");
                if (vysledekDetail != null && vysledekDetail.Prijemce != null && vysledekDetail.Prijemce.Item != null)
                {
                    if (vysledekDetail.Prijemce.Item is int)
                    {
                        prijemce = vysledekDetail.Prijemce.Item.ToString();
                    }
                    else if (vysledekDetail.Prijemce.Item is SystemTypeRegistr)
                    {
                        prijemce = vysledekDetail.Prijemce.Item.ToString();
                    }
                    else if (vysledekDetail.Prijemce.Item is string)
                    {
                        prijemce = vysledekDetail.Prijemce.Item.ToString();
                    }
                }
                GString puvodce = new GString("");
                if (vysledekDetail != null && vysledekDetail.Puvodce != null && vysledekDetail.Puvodce.Item != null)
                {
                    if (vysledekDetail.Puvodce.Item is int)
                    {
                        puvodce = vysledekDetail.Puvodce.Item.ToString();
                    }
                    else if (vysledekDetail.Puvodce.Item is SystemTypeRegistr)
                    {
                        puvodce = vysledekDetail.Puvodce.Item.ToString();
                    }
                    else if (vysledekDetail.Puvodce.Item is string)
                    {
                        puvodce = vysledekDetail.Puvodce.Item.ToString();
                    }
                }
                GString vysledekPopis = new GString("");
                if (vysledekDetail != null && vysledekDetail.VysledekPopis != null)
                {
                    vysledekPopis = new GString(vysledekDetail.VysledekPopis);
                }
                GString vysledekSubKod = new GString("");
                if (vysledekDetail != null)
                {
                    vysledekSubKod = new GString(vysledekDetail.VysledekSubKod.ToString());
                }
                GString vysledekTyp = new GString("");
                CreateSzrdreqRow(new GInt32(i), agendaZadostID, prijemce, puvodce, vysledekPopis, vysledekSubKod, vysledekTyp, false);
            }
        }
        public void Trans_Commit_UpdateSzrdreqRow(GString agendaZadostIDFilter, GInt32 porCisloFilter, GString prijemce, GString puvodce, GString vysledekPopis, GString vysledekSubKod)
        {
            GInsertUpdateBuilder l_oInsertUpdate = new GInsertUpdateBuilder();
            l_oInsertUpdate.Add("prijemce", prijemce == null ? GString.Null : prijemce);
            l_oInsertUpdate.Add("puvodce", puvodce == null ? GString.Null : puvodce);
            l_oInsertUpdate.Add("vysledek_popis", vysledekPopis == null ? GString.Null : vysledekPopis);
            l_oInsertUpdate.Add("vysledek_sub_kod", vysledekSubKod == null ? GString.Null : vysledekSubKod);

            GWhereBuilder l_oWhere = new GWhereBuilder();
            l_oWhere.Add("agenda_zadost_id", OperatorEnum.Equal, agendaZadostIDFilter);
            l_oWhere.Add("por_cislo", OperatorEnum.Equal, porCisloFilter);
            Telvovio.Support.Database.SQL.Execute("UPDATE vas.szrdreq SET " + l_oInsertUpdate.UpdateSet + " WHERE " + l_oWhere.Where, l_oInsertUpdate.InParams);
        }
    }
}
