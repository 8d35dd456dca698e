// The table logics, called as the host calls them, checked in the database.
using System;
using System.Data;
using System.Linq;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;
using Telvovio.Iszr.Server;
using Xunit;

namespace Telvovio.Iszr.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests() => Host.Reset();

        private static GFilter<T>[] Filter<T>(T field, object value) where T : Enum => new[] { new GFilter<T>(field, OperatorEnum.Equal, value) };

        [Fact]
        public void Szrsreq_CreateListUpdate()
        {
            Host.Execute("INSERT INTO vas.szrcslu VALUES ('E03', 'Čtení AIFO'); INSERT INTO vas.ginllog VALUES ('L42', 'R7')");
            ((IGSzrsreq)new GSzrsreq()).CreateSzrsreqRow("id-1", DateTime.Now, "A1001", "CR1001", "00012345", 1001, "S", "U", "D", null, null, 0, null, null, null, "E03");
            new GSzrsreq().CreateSzrsreqRow("id-2", DateTime.Now, "A1001", "CR1001", "00012345", 1001, "S", "U", "D", null, null, 0, null, null, null, "E03", "P1", new string('Z', 40), "dotaz", true);
            ((IGSzrsreq)new GSzrsreq()).UpdateSzrsreqRow("id-2", DateTime.Now, "Item0", "reg-1", "iszr-1", new string('x', 300), "top");

            DataRow row = ((IGSzrsreq)new GSzrsreq()).GetSzrsreqList(Filter(FilterSzrsreq.Agenda_zadost_id, "id-2")).szrsreq.Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Item0", "iszr-1", "Odbor správních agend", "Čtení AIFO", "R7", "Novák Jan", "P1", new string('Z', 30), 254, "top" },
                new[] { row["vysledek_kod"], row["iszr_zadost_id"], row["nazev_su"], row["typ_sluzby_txt"], row["revize"], row["zmenu_prov_txt"], row["ixp"], row["akt_znacka"], ((string)row["vysledek_detail_0"]).Length, row["vysledek_detail_1"] });
            Assert.Equal(2, new GSzrsreq().GetSzrsreqList(Filter(FilterSzrsreq.Agenda, "A1001"), true).szrsreq.Rows.Count);

            Host.Execute("UPDATE vas.gindbver SET major = 370");
            DataTable older = new GSzrsreq().GetSzrsreqList(Filter(FilterSzrsreq.Agenda_zadost_id, "id-2"), true).szrsreq;
            Assert.Equal("", older.Rows[0]["vysledek_detail_0"]);
            Assert.False(older.Columns.Contains("ixp"));
        }

        [Fact]
        public void Szrdreq_CreateRowsListUpdate()
        {
            IGSzrdreq logic = new GSzrdreq();
            logic.CreateSzrdreqRows("id-1", new[]
            {
                new StatusTypeVysledekDetail { VysledekSubKod = "K0", Prijemce = new SystemType { Item = 1001 }, Puvodce = new SystemType { Item = SystemTypeRegistr.ROB } },
                new StatusTypeVysledekDetail { VysledekSubKod = "K1", VysledekPopis = "popis", Prijemce = new SystemType { Item = "00012345" } },
            });
            logic.CreateSzrdreqRow(5, "id-1", "P", "Q", "jiný", "K5", "T");
            logic.UpdateSzrdreqRow("id-1", 1, "1002", "RUIAN", "změněno", "K1b");

            DataRow[] rows = logic.GetSzrdreqList(Filter(FilterSzrdreq.Agenda_zadost_id, "id-1")).szrdreq.Select("", "por_cislo");
            Assert.Equal(new[] { "0|K0||1001|ROB", "1|K1b|změněno|1002|RUIAN", "5|K5|jiný|P|Q" },
                rows.Select(r => string.Join("|", r["por_cislo"], r["vysledek_sub_kod"], r["vysledek_popis"], r["prijemce"], r["puvodce"])));
        }

        [Fact]
        public void Szrsage_ListAndSetters()
        {
            new GSzrsage().NastavAktivitu("A1001", 900, true);
            new GSzrsage().NastavSPristRob("A1001", 1, true);

            DataRow row = ((IGSzrsage)new GSzrsage()).GetSzrsageList(Filter(FilterSzrsage.Agenda, "A1001")).Seznam.Rows[0];
            Assert.Equal(new object[] { "Evidence obyvatel", (short)900, (short)1, "Novák Jan" }, new[] { row["nazev"], row["aktivita"], row["s_prist_rob"], row["zmenu_prov_txt"] });
        }

        [Fact]
        public void Szrsagr_RoleForRob_ItemLists_AndActivity()
        {
            Host.Execute("UPDATE vas.szrsagr SET dat_zmena = localtimestamp, seznam_udaju = CASE agendova_role WHEN 'CR1001' THEN 'Jmeno Prijmeni' WHEN 'CR1002' THEN 'Jmeno' ELSE 'Jmeno Prijmeni DatumNarozeni' END");
            Host.Execute("UPDATE vas.szrsagr SET dat_zmena = localtimestamp - interval '3 months' WHERE agendova_role = 'CR1003'");
            Host.Execute("UPDATE vas.szrsagr SET dat_zmena = localtimestamp + interval '1 minute', seznam_udaju = 'Prijmeni' WHERE agendova_role = 'CR1002'");
            IGSzrsagr logic = new GSzrsagr();

            Assert.Equal("CR1001", (string)logic.GetRoleProOvereniVRob("A1001", out string seznam));
            Assert.Equal("Jmeno Prijmeni", seznam);
            new GSzrsagr().NastavAktivituSzrsaro("A1001", "CR1001", 500, true);
            Assert.Equal("CR1002", (string)logic.GetRoleProOvereniVRob("A1001", out seznam));

            PolozkaType[] items = new[] { "Jmeno", "Ico", "Neznamy", "DatumNarozeni" }.Select(k => new PolozkaType { KodIszr = k, KodRpp = "R" + k }).ToArray();
            logic.UlozSeznamUdajuRob("A1001", "CR1002", items);
            logic.UlozSeznamUdajuRos("A1001", "CR1002", items);
            new GSzrsagr().NastavAktivitu("A1001", "CR1002", 200, true);

            GSzrsagrDataSet.SeznamRow row = logic.GetSzrsagrList(Filter(FilterSzrsagr.Agendova_role, "CR1002")).Seznam.Single();
            Assert.Equal(new object[] { "Jmeno DatumNarozeni", "Ico", (short)200, (short)100 }, new object[] { row.seznam_udaju.Value, row["seznam_udaju_ros"], row.aktivita.Value, row.aktivita_szrsaro.Value });
            Assert.Equal((short)500, new GSzrsagr().GetSzrsagrList(Filter(FilterSzrsagr.Agendova_role, "CR1001"), true).Seznam.Single().aktivita_szrsaro.Value);
        }

        [Fact]
        public void Szrspol_CreateOrUpdate_ListCountReplaceDelete()
        {
            GSzrspol logic = new GSzrspol();
            logic.CreateSzrspolRow(1001, "A1001", "CR1001", "A0001", "Jmeno", "první", 100, true);
            logic.CreateSzrspolRow(1001, "A1001", "CR1001", "A0001", "Jmeno", "druhý", 100, true);
            ((IGSzrspol)logic).UlozSeznamUdajuProAgenduARoli(1001, "A1001", "CR1002", new[] { new PolozkaType { KodIszr = "Ico", KodRpp = "B0001" }, new PolozkaType { KodIszr = "Jmeno", KodRpp = "A0001" } });

            GSzrspolDataSet.SeznamRow first = ((IGSzrspol)logic).GetSzrspolList(Filter(FilterSzrspol.Agendova_role, "CR1001")).Seznam.Single();
            Assert.Equal(new object[] { "druhý", "A00" }, new object[] { first["polozka_txt"], first.polozka_kod_rpp3.Value });
            Assert.Equal(3, (int)logic.GetCount(Filter(FilterSzrspol.Ais, 1001), true));

            ((IGSzrspol)logic).UlozSeznamUdajuProAgenduARoli(1001, "A1001", "CR1002", new[] { new PolozkaType { KodIszr = "Prijmeni", KodRpp = "A0002" } });
            Assert.Equal("A0002", Host.Scalar("SELECT string_agg(polozka_kod_rpp, ',') FROM vas.szrspol WHERE agendova_role = 'CR1002'"));
            logic.DeleteSzrspolDleAisAgendyRole(1001, "A1001", "CR1001", true);
            Assert.Equal(1, (int)logic.GetCount(Filter(FilterSzrspol.Agenda, "A1001"), true));
        }

        [Fact]
        public void FailingStatement_RollsBackTheLogicsTransaction()
        {
            IGSzrspol logic = new GSzrspol();
            logic.UlozSeznamUdajuProAgenduARoli(1001, "A1001", "CR1001", new[] { new PolozkaType { KodIszr = "Jmeno", KodRpp = "A0001" } });

            Assert.Throws<GException>(() => logic.UlozSeznamUdajuProAgenduARoli(1001, "A1001", "CR1001", new[] { new PolozkaType { KodIszr = "Ico", KodRpp = "B0001" }, new PolozkaType { KodIszr = "X", KodRpp = new string('9', 60) } }));

            Assert.Equal("A0001", Host.Scalar("SELECT string_agg(polozka_kod_rpp, ',') FROM vas.szrspol"));
        }

        [Fact]
        public void WhereValues_AreQuotedLiterals()
        {
            Host.Execute("INSERT INTO vas.szrsage (agenda, nazev) VALUES ('O''Neil', 'apostrof'), ('x?', 'otazník')");

            Assert.Equal("apostrof", ((IGSzrsage)new GSzrsage()).GetSzrsageList(Filter(FilterSzrsage.Agenda, "O'Neil")).Seznam.Rows.Cast<DataRow>().Single()["nazev"]);
            Assert.Equal("otazník", ((IGSzrsage)new GSzrsage()).GetSzrsageList(new[] { new GFilter<FilterSzrsage>(FilterSzrsage.Agenda, OperatorEnum.Equal, "x?"), new GFilter<FilterSzrsage>(FilterSzrsage.Aktivita, OperatorEnum.Equal, GInt16.Null) }).Seznam.Rows.Cast<DataRow>().Single()["nazev"]);
        }
    }
}
