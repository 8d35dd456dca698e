using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using Telvovio.Support.Database;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.General.GeneratedBy;
using Telvovio.Iszr.Interface;


namespace Telvovio.Iszr.Server
{
    public class GSzrsagr : GAppLogic, IGSzrsagr, GALServerGenerator482
    {
        public const string SeznamUdajuRosGinis = "Ico ObchodniNazev FyzickaOsoba DatovaSchrankaROS PravniForma AdresaSidla" +
                                                  " Provozovny DatumVznikuOpravneni DatumZanikuOpravneni StatutarniOrgany";
        public const string SeznamUdajuRobGinis = "Prijmeni Jmeno DatumNarozeni MistoNarozeni DatovaSchrankaROB Obcanstvi" +
                                                  " AdresaPobytu DorucovaciAdresa Doklad DatumUmrti MistoUmrti";


        public GSzrsagr()
            : base()
        {
        }

        [GDbOperatorPriority(new string[] { "Filter", "Aktivita", "Dat_zmena" })]
        [GALCommandInfo(AgReadOnly = "szrsagr,szrsaro")]
        [GTransactionNameInfo("A800C759-754E-49A3-860D-30A82D193C33", "Spustit transakci pro nastavení aktivity modulu služby")]
        [GNewTransaction()]
        public GSzrsagrDataSet Trans_GetSzrsagrList(
                [GShowInWorkdialog()]
                        GFilter<FilterSzrsagr>[] filters)
        {
            string query = "SELECT szrsagr.agenda, szrsagr.agendova_role, szrsagr.nazev, szrsagr.aktivita, " +
                    "(SELECT szrsaro.aktivita FROM vas.szrsaro szrsaro WHERE szrsaro.agendova_role=szrsagr.agendova_role) AS aktivita_szrsaro, " +
                    "szrsagr.poznamka, szrsagr.ixs_lpc, " +
                    "szrsagr.dat_zmena, szrsagr.zmenu_prov, " +
                    "szrsagr.seznam_udaju, szrsagr.seznam_udaju_ros, " +
                    "(SELECT ginszmp.nazev_rf FROM vas.ginszmp ginszmp WHERE ginszmp.ixs_zmp=szrsagr.zmenu_prov) AS zmenu_prov_txt ";

            query += " FROM vas.szrsagr szrsagr WHERE ";
            GWhereBuilder builder = VytvorWhere("szrsagr", filters);

            GSzrsagrDataSet result = new GSzrsagrDataSet();
            FillDataTable(result.Seznam, query, builder);
            return result;
        }

        [GALCommandInfo(AgReadOnly = "szrsagr")]
        [GNewTransaction(GDbTransactionIsolation.ReadUncommited)]
        public GString Trans_GetRoleProOvereniVRob(
                        GString agenda,
                out string seznamUdajuRob)
        {
            GString result = new GString("");
            seznamUdajuRob = "";
            GFilter<FilterSzrsagr>[] filters = new GFilter<FilterSzrsagr>[] { new GFilter<FilterSzrsagr>(FilterSzrsagr.Agenda, OperatorEnum.Equal, agenda) };
            GSzrsagrDataSet vysledek = Trans_GetSzrsagrList(filters);
            GDataView dataView = new GDataView(vysledek.Seznam);
            dataView.Sort = " dat_zmena asc "; //Seradi podle data zmeny, kvuli tomu, aby dalsi znacka byla prekryta vetsi
            dataView.ApplySort();
            GDateTime dat = GetServerDateTime().AddMonths(-2);
            foreach (DataRow row in dataView)
            {
                GSzrsagrDataSet.SeznamRow roleRow = (GSzrsagrDataSet.SeznamRow)row;

                if (roleRow.aktivita == 100 && roleRow.aktivita_szrsaro == 100 && roleRow.dat_zmena > dat &&
                      roleRow.seznam_udaju != null && !roleRow.seznam_udaju.IsNullOrEmpty &&
                      roleRow.seznam_udaju.ToString().Trim().Length >= seznamUdajuRob.Length)
                {
                    result = roleRow.agendova_role;
                    seznamUdajuRob = roleRow.seznam_udaju.Trim();
                }
            }
            return result;
        }


        [GTransactionNameInfo("4EAA5A64-304B-42D4-AC69-6ED0E9C12E51", "Uložit seznam RO-S")]
        [GNewTransaction()]
        public void Trans_Commit_UlozSeznamUdajuRos(
                        [GHodn(1)]
                        GString agenda,
                        [GHodn(2)]
                        GString agendovaRole,
                        PolozkaType[] pol)
        {
            GString seznamUdajuRos = GString.Parse("");
            if (pol != null && pol.Length > 0)
                 seznamUdajuRos = MergeSeznamUdaju(SeznamUdajuRosGinis, pol);

            GInsertUpdateBuilder updBuilder = new GInsertUpdateBuilder();

            updBuilder.Add("seznam_udaju_ros", seznamUdajuRos);
            updBuilder.AddDZ();

            GWhereBuilder whereBuilder = new GWhereBuilder();
            whereBuilder.Add("agenda", OperatorEnum.Equal, agenda);
            whereBuilder.Add("agendova_role", OperatorEnum.Equal, agendovaRole);

            SQL.Execute("UPDATE vas.szrsagr SET " + updBuilder.UpdateSet + " WHERE " + whereBuilder.Where, updBuilder.InParams);
        }

        [GTransactionNameInfo("F2DA3EBF-FC6C-4DA1-AD8D-429B7A80D690", "Uložit seznam RO-B")]
        [GNewTransaction()]
        public void Trans_Commit_UlozSeznamUdajuRob(
                        [GHodn(1)]
                        GString agenda,
                        [GHodn(2)]
                        GString agendovaRole,
                        PolozkaType[] pol)
        {
            GString seznamUdajuRob = GString.Parse("");
            if (pol != null && pol.Length > 0)
                 seznamUdajuRob = MergeSeznamUdaju(SeznamUdajuRobGinis, pol);

            GInsertUpdateBuilder updBuilder = new GInsertUpdateBuilder();

            updBuilder.Add("seznam_udaju", seznamUdajuRob);
            updBuilder.AddDZ();

            GWhereBuilder whereBuilder = new GWhereBuilder();
            whereBuilder.Add("agenda", OperatorEnum.Equal, agenda);
            whereBuilder.Add("agendova_role", OperatorEnum.Equal, agendovaRole);

            SQL.Execute("UPDATE vas.szrsagr SET " + updBuilder.UpdateSet + " WHERE " + whereBuilder.Where, updBuilder.InParams);
        }

        [GTransactionNameInfo("E549B55D-C8CB-451F-BFEC-37C71B06E998", "Uložit seznam RO-B")]
        [GNewTransaction()]
        public void Trans_Commit_NastavAktivitu(
                        [GHodn(1)]
                        GString agenda,
                        [GHodn(2)]
                        GString agendovaRole,
                        [GHodn(3)]
                        GInt16 aktivita)
        {
            GInsertUpdateBuilder updBuilder = new GInsertUpdateBuilder();

            updBuilder.Add("aktivita", aktivita);
            updBuilder.AddDZ();

            GWhereBuilder whereBuilder = new GWhereBuilder();
            whereBuilder.Add("agenda", OperatorEnum.Equal, agenda);
            whereBuilder.Add("agendova_role", OperatorEnum.Equal, agendovaRole);

            SQL.Execute("UPDATE vas.szrsagr SET " + updBuilder.UpdateSet + " WHERE " + whereBuilder.Where, updBuilder.InParams);
        }

        [GTransactionNameInfo("8EEAA7BE-71B6-4411-8710-D5A83299EFC8", "Uložit seznam RO-B")]
        [GNewTransaction()]
        public void Trans_Commit_NastavAktivituSzrsaro(
                        [GHodn(1)]
                        GString agenda,
                        [GHodn(2)]
                        GString agendovaRole,
                        [GHodn(3)]
                        GInt16 aktivita)
        {
            GInsertUpdateBuilder updBuilder = new GInsertUpdateBuilder();

            updBuilder.Add("aktivita", aktivita);
            updBuilder.AddDZ();

            GWhereBuilder whereBuilder = new GWhereBuilder();
            whereBuilder.Add("agendova_role", OperatorEnum.Equal, agendovaRole);

            SQL.Execute("UPDATE vas.szrsaro SET " + updBuilder.UpdateSet + " WHERE " + whereBuilder.Where, updBuilder.InParams);
        }

        public string MergeSeznamUdaju(string seznamUdajuGinis, PolozkaType[] seznamUdajuSzr)
        {
            string seznamUdaju = "";
            foreach (string udaj in seznamUdajuGinis.Split(' '))
            {
                foreach (PolozkaType pol in seznamUdajuSzr)
                {
                    if (udaj.ToLower() == pol.KodIszr.ToString().ToLower())
                        seznamUdaju += udaj + " ";
                }
            }
            return seznamUdaju.Trim();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        GSzrsagrDataSet IGSzrsagr.GetSzrsagrList(GFilter<FilterSzrsagr>[] filters)
        {
            return GetSzrsagrList(filters, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public GSzrsagrDataSet GetSzrsagrList(GFilter<FilterSzrsagr>[] filters, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                    base.ReinitServerContext();
                return Trans_GetSzrsagrList(filters);
            }
            catch (GException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw base.GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                    CondDbDisconnect();
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        GString IGSzrsagr.GetRoleProOvereniVRob(GString agenda, out string seznamUdajuRob)
        {
            return GetRoleProOvereniVRob(agenda, out seznamUdajuRob, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public GString GetRoleProOvereniVRob(GString agenda, out string seznamUdajuRob, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                    base.ReinitServerContext();
                return Trans_GetRoleProOvereniVRob(agenda, out seznamUdajuRob);
            }
            catch (GException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw base.GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                    CondDbDisconnect();
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        void IGSzrsagr.UlozSeznamUdajuRos(GString agenda, GString agendovaRole, PolozkaType[] pol)
        {
            UlozSeznamUdajuRos(agenda, agendovaRole, pol, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void UlozSeznamUdajuRos(GString agenda, GString agendovaRole, PolozkaType[] pol, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                    base.ReinitServerContext();
                Trans_Commit_UlozSeznamUdajuRos(agenda, agendovaRole, pol);
                if (newTransaction)
                    base.Commit();
            }
            catch (GException)
            {
                if (newTransaction)
                    base.Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                    base.Rollback();
                throw base.GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                    CondDbDisconnect();
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        void IGSzrsagr.UlozSeznamUdajuRob(GString agenda, GString agendovaRole, PolozkaType[] pol)
        {
            UlozSeznamUdajuRob(agenda, agendovaRole, pol, true);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void UlozSeznamUdajuRob(GString agenda, GString agendovaRole, PolozkaType[] pol, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                    base.ReinitServerContext();
                Trans_Commit_UlozSeznamUdajuRob(agenda, agendovaRole, pol);
                if (newTransaction)
                    base.Commit();
            }
            catch (GException)
            {
                if (newTransaction)
                    base.Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                    base.Rollback();
                throw base.GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                    CondDbDisconnect();
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void NastavAktivitu(GString agenda, GString agendovaRole, GInt16 aktivita, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                    base.ReinitServerContext();
                Trans_Commit_NastavAktivitu(agenda, agendovaRole, aktivita);
                if (newTransaction)
                    base.Commit();
            }
            catch (GException)
            {
                if (newTransaction)
                    base.Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                    base.Rollback();
                throw base.GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                    CondDbDisconnect();
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("GALServerGenerator482", "488.4.0.0")]
        public void NastavAktivituSzrsaro(GString agenda, GString agendovaRole, GInt16 aktivita, bool newTransaction = false)
        {
            try
            {
                if (newTransaction)
                    base.ReinitServerContext();
                Trans_Commit_NastavAktivituSzrsaro(agenda, agendovaRole, aktivita);
                if (newTransaction)
                    base.Commit();
            }
            catch (GException)
            {
                if (newTransaction)
                    base.Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction)
                    base.Rollback();
                throw base.GetUnexpectedException(ex);
            }
            finally
            {
                if (newTransaction)
                    CondDbDisconnect();
            }
        }
    }
}
