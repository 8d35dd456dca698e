using System;
using Telvovio.General;
using Telvovio.Support.Database;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;

namespace Telvovio.Iszr.Server
{
    public class GSzrsage : GAppLogic, IGSzrsage, Telvovio.General.GeneratedBy.GALServerGenerator482
    {
        private string m_sErrInfoTxt = "";
        public GSzrsageDataSet Trans_GetSzrsageList(GFilter<FilterSzrsage>[] filters)
        {
            string l_sSQL = "SELECT szrsage.agenda, szrsage.nazev, szrsage.aktivita, szrsage.poznamka, szrsage.ixs_lpc, szrsage.dat_zmena, szrsage.zmenu_prov, szrsage.ur_pri, szrsage.priz_agr, szrsage.dat_od, szrsage.dat_do, szrsage.ag_role_num, szrsage.ag_role_status, szrsage.seznam_udaju, szrsage.s_prist_rob, szrsage.seznam_udaju_ros, (SELECT ginszmp.nazev_rf FROM vas.ginszmp ginszmp WHERE ginszmp.ixs_zmp=szrsage.zmenu_prov) AS zmenu_prov_txt ";
            l_sSQL += " FROM vas.szrsage szrsage WHERE ";

            GWhereBuilder l_oWhere = VytvorWhere("szrsage", filters);
            GSzrsageDataSet l_oDataSet = new GSzrsageDataSet();
            FillDataTable(l_oDataSet.Seznam, l_sSQL, l_oWhere);

            return l_oDataSet;
        }
        public void Trans_Commit_NastavSPristRob(GString agenda, GInt16 sPristRob)
        {
            GInsertUpdateBuilder l_oInsertUpdate = new GInsertUpdateBuilder();
            l_oInsertUpdate.Add("s_prist_rob", sPristRob);
            l_oInsertUpdate.AddDZ();
            GWhereBuilder l_oWhere = new GWhereBuilder();
            l_oWhere.Add("agenda", OperatorEnum.Equal, agenda);

            Telvovio.Support.Database.SQL.Execute("UPDATE vas.szrsage SET " + l_oInsertUpdate.UpdateSet + " WHERE " + l_oWhere.Where, l_oInsertUpdate.InParams);
        }
        public void Trans_Commit_NastavAktivitu(GString agenda, GInt16 aktivita)
        {
            GInsertUpdateBuilder l_oInsertUpdate = new GInsertUpdateBuilder();
            l_oInsertUpdate.Add("aktivita", aktivita);
            l_oInsertUpdate.AddDZ();
            GWhereBuilder l_oWhere = new GWhereBuilder();
            l_oWhere.Add("agenda", OperatorEnum.Equal, agenda);

            Telvovio.Support.Database.SQL.Execute("UPDATE vas.szrsage SET " + l_oInsertUpdate.UpdateSet + " WHERE " + l_oWhere.Where, l_oInsertUpdate.InParams);
        }

        public RppVypisAgendu6DataResponseType Trans_Commit_GIszrRppVypisAgendu6(ISZRConfiguration l_oIszrConfiguration, GString agenda)
        {
            RppVypisAgendu6DataResponseType response = null;
            if (l_oIszrConfiguration == null)
            {
                l_oIszrConfiguration = new GISZRConfigurationFactory().CreateISZRGINISConfiguration();
            }
            if (ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_logws", "") != "")
            {
                String l_Logws = ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_logws", "");
                l_Logws = l_Logws.Replace("@(faze)", ServerContext.GetApplicationInfo().Faze.ToString());
                l_Logws = l_Logws.Replace("@(ginis)", ServerContext.GetConfiguration().GinisPath);
                l_oIszrConfiguration.LOG_Directory = l_Logws;
                l_oIszrConfiguration.LOG_Facilities = l_oIszrConfiguration.LOG_Facilities | IszrLogFacilities.SOAP;
            }
            if (l_oIszrConfiguration.ISZR_ZadostInfoIszr.DuvodUcel == "")
            {
                l_oIszrConfiguration.ISZR_ZadostInfoIszr.DuvodUcel = "Načtení agend a rolí SZR do jádra systému (agenda " + agenda + ")";
            }

            GIszrRppVypisAgendu6 ws = new GIszrRppVypisAgendu6();
            ws.SetConfig(l_oIszrConfiguration);

            RppVypisAgendu6Type request = new RppVypisAgendu6Type
            {
                Zadost = new RppVypisAgendu6TypeZadost
                {
                    RppVypisAgendu6Data = new RppVypisAgendu6DataType
                    {
                        KodAgendy = agenda
                    }
                },
                AutorizaceInfo = new AutorizaceType1()
                {
                    SeznamUdaju = "AgendaKodNazev Cinnosti"
                }
            };
            RppVypisAgendu6ResponseType resp = ws.IszrRppVypisAgendu6(request);
            if (resp.RppOdpoved != null)
            {
                m_sErrInfoTxt = "OK ale není naplněno výsledné pole";
                if (resp.RppOdpoved.RppVypisAgendu6DataResponse != null)
                {
                    response = resp.RppOdpoved.RppVypisAgendu6DataResponse;
                    m_sErrInfoTxt = "OK";
                }
            }
            else
            {
                m_sErrInfoTxt = resp.OdpovedInfo.Status.ToString();
            }
            return response;
        }

        public PusobnostVAgendeType[] Trans_Commit_GIszrSeznamPusobnostiOvm3(ISZRConfiguration l_oIszrConfiguration, GString aisIco)
        {

            PusobnostVAgendeType[] response = null;
            if (l_oIszrConfiguration == null)
            {
                l_oIszrConfiguration = new GISZRConfigurationFactory().CreateISZRGINISConfiguration();
            }
            GIszrRppVypisSeznamPusobnostiOvm3 ws = new GIszrRppVypisSeznamPusobnostiOvm3();

            if (ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_logws", "") != "")
            {
                String l_Logws = ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_logws", "");
                l_Logws = l_Logws.Replace("@(faze)", ServerContext.GetApplicationInfo().Faze.ToString());
                l_Logws = l_Logws.Replace("@(ginis)", ServerContext.GetConfiguration().GinisPath);
                l_oIszrConfiguration.LOG_Directory = l_Logws;
                l_oIszrConfiguration.LOG_Facilities = l_oIszrConfiguration.LOG_Facilities | IszrLogFacilities.SOAP;
            }
            ws.SetConfig(l_oIszrConfiguration);

            if (l_oIszrConfiguration.ISZR_ZadostInfoIszr.DuvodUcel == "")
            {
                l_oIszrConfiguration.ISZR_ZadostInfoIszr.DuvodUcel = "Načtení agend SZR do jádra systému.";
            }

            RppVypisSeznamPusobnostiOvm3Type request = new RppVypisSeznamPusobnostiOvm3Type
            {
                Zadost = new RppVypisSeznamPusobnostiOvm3TypeZadost
                {
                    RppVypisSeznamPusobnostiOvm3Data = new RppVypisSeznamPusobnostiOvm3DataType
                    {
                        IdentifikatorOvm = aisIco
                    }
                },
                AutorizaceInfo = new AutorizaceType1()
                {
                    SeznamUdaju = "RPPCti AgendaKodNazev Cinnosti"
                }
            };
            RppVypisSeznamPusobnostiOvm3ResponseType resp = ws.IszrRppVypisSeznamPusobnostiOvm3(request);
            if (resp.RppOdpoved != null)
            {
                m_sErrInfoTxt = "OK ale není naplněno výsledné pole";
                if (resp.RppOdpoved.RppVypisSeznamPusobnostiOvm3DataResponse != null && resp.RppOdpoved.RppVypisSeznamPusobnostiOvm3DataResponse.SeznamPusobnostiVAgende != null)
                {
                    response = resp.RppOdpoved.RppVypisSeznamPusobnostiOvm3DataResponse.SeznamPusobnostiVAgende;
                    m_sErrInfoTxt = "OK";
                }
            }
            else
            {
                m_sErrInfoTxt = resp.OdpovedInfo.Status.ToString();
            }
            return response;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        GSzrsageDataSet IGSzrsage.GetSzrsageList(GFilter<FilterSzrsage>[] filters)
        {
            return GetSzrsageList(filters, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public GSzrsageDataSet GetSzrsageList(GFilter<FilterSzrsage>[] filters, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                return Trans_GetSzrsageList(filters);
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
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public void NastavSPristRob(GString agenda, GInt16 sPristRob, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_NastavSPristRob(agenda, sPristRob);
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
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public void NastavAktivitu(GString agenda, GInt16 aktivita, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                Trans_Commit_NastavAktivitu(agenda, aktivita);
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
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        RppVypisAgendu6DataResponseType IGSzrsage.GIszrRppVypisAgendu6(ISZRConfiguration l_oIszrConfiguration, GString agenda)
        {
            return GIszrRppVypisAgendu6(l_oIszrConfiguration, agenda, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public RppVypisAgendu6DataResponseType GIszrRppVypisAgendu6(ISZRConfiguration l_oIszrConfiguration, GString agenda, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                RppVypisAgendu6DataResponseType result = Trans_Commit_GIszrRppVypisAgendu6(l_oIszrConfiguration, agenda);
                if (newTransaction)
                {
                    Commit();
                }
                return result;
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
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        PusobnostVAgendeType[] IGSzrsage.GIszrSeznamPusobnostiOvm3(ISZRConfiguration l_oIszrConfiguration, GString aisIco)
        {
            return GIszrSeznamPusobnostiOvm3(l_oIszrConfiguration, aisIco, true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        public PusobnostVAgendeType[] GIszrSeznamPusobnostiOvm3(ISZRConfiguration l_oIszrConfiguration, GString aisIco, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                {
                    ReinitServerContext();
                }
                PusobnostVAgendeType[] result = Trans_Commit_GIszrSeznamPusobnostiOvm3(l_oIszrConfiguration, aisIco);
                if (newTransaction)
                {
                    Commit();
                }
                return result;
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
