// The configuration from the host's settings, and the logics that load data from the registry.
using System.Linq;
using System.Net;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;
using Telvovio.Iszr.Server;
using Xunit;

namespace Telvovio.Iszr.Tests
{
    public class RegistryLogicTests
    {
        public RegistryLogicTests() => Host.Reset();

        [Fact]
        public void Configuration_ComesFromSharedLogicAndParameters()
        {
            GHost.GinisPath = "/opt/ginis";
            Host.SetParameter("gin_iszr_logws", "@(ginis)/log/@(faze)");
            Host.SetParameter("gin_iszr_prot", "3072");
            Host.SetParameter("IszrCertificateHash", "AB12");

            ISZRConfiguration config = ((IGISZRConfigurationFactory)new GISZRConfigurationFactory()).CreateISZRGINISConfiguration();

            ZadostInfoIszrType info = config.ISZR_ZadostInfoIszr;
            Assert.Equal(new object[] { 1001, "00012345", "A1001", "CR1001", "Městský úřad", "L42 Novák Jan" }, new object[] { info.Ais, info.Ovm, info.Agenda, info.AgendovaRole, info.Subjekt, info.Uzivatel });
            Assert.Equal((Host.Registry.Url, true, "AB12"), (config.WS_UrlBase, config.WS_SyncMode, config.WS_CertHash));
            Assert.Equal(("/opt/ginis/log/TEST", IszrLogFacilities.File | IszrLogFacilities.Ginis, SecurityProtocolType.Tls12), (config.LOG_Directory, config.LOG_Facilities, config.SecurityProtocol));
        }

        [Fact]
        public void GatewayConfiguration_IsRefusedWithoutLicence()
        {
            Host.SetParameter("gin_aib_url", "http://gateway.local");

            Assert.Equal(24700026, Assert.Throws<GNonFatalException>(() => new GISZRConfigurationFactory().CreateISZRGINISConfiguration()).Code);
        }

        [Fact]
        public void UserId_WindowsLoginOrSessionName()
        {
            IGISZRConfigurationFactory factory = new GISZRConfigurationFactory();
            Assert.Equal("L42 Novák Jan", factory.GetCurrentGINIS_UserID());
            Host.SetParameter("gin_iszr_usrty", "1");
            Assert.Equal("novak", factory.GetCurrentGINIS_UserID());
            GHost.Session.LoginWin = "svoboda";
            Assert.Equal("svoboda", factory.GetCurrentGINIS_UserID());
            GHost.Session.LoginWin = " ";
            Assert.Equal("L42 Novák Jan", factory.GetCurrentGINIS_UserID());
        }

        [Fact]
        public void Szrsage_ReadsAgendaAndOvmCompetences()
        {
            ISZRConfiguration config = Host.Config();
            IGSzrsage logic = new GSzrsage();

            RppVypisAgendu6DataResponseType agenda = logic.GIszrRppVypisAgendu6(config, "A1001");
            PusobnostVAgendeType[] pusobnosti = logic.GIszrSeznamPusobnostiOvm3(null, "00012345");

            Assert.Equal("A1001 Evidence obyvatel CR1001 CR1002 CR1003", agenda.KodAgendy + " " + agenda.NazevAgendy + " " + string.Join(" ", agenda.AgendovaRole));
            Assert.Equal("Načtení agend a rolí SZR do jádra systému (agenda A1001)", config.ISZR_ZadostInfoIszr.DuvodUcel);
            Assert.Equal(new[] { "A1001", "A2002" }, pusobnosti.Select(p => p.KodAgendy));
            Assert.Null(logic.GIszrRppVypisAgendu6(null, "A9999"));
        }

        [Fact]
        public void Szrspol_LoadsTheItemsOfARole()
        {
            GSzrspol logic = new GSzrspol();

            PolozkaType[] items = ((IGSzrspol)logic).GIszrVypisOpravneniPolozky(1001, null, null, "A1001", "CR1001");

            Assert.Equal("", logic.ErrInfoTxt);
            Assert.Equal("Jmeno", Assert.IsType<string>(items[0].KodIszr));
            Assert.Equal(6L, Host.Scalar("SELECT count(*) FROM vas.szrspol WHERE agendova_role = 'CR1001'"));
            Assert.Equal("Prijmeni Jmeno DatumNarozeni AdresaPobytu|Ico ObchodniNazev", Host.Scalar("SELECT seznam_udaju || '|' || seznam_udaju_ros FROM vas.szrsagr WHERE agendova_role = 'CR1001'"));
        }

        [Fact]
        public void Szrspol_LoadsAnAgenda_AndMarksRefusals()
        {
            Host.Execute("INSERT INTO vas.szrsage (agenda, aktivita) VALUES ('A9999', 100); INSERT INTO vas.szrsaro VALUES ('CR9999', 100); INSERT INTO vas.szrsagr (agenda, agendova_role, aktivita) VALUES ('A9999', 'CR9999', 100)");
            IGSzrspol logic = new GSzrspol();

            Assert.Equal(2, logic.IszrVypisOpravneniPolozkyProAgendu(1001, "A1001"));
            Assert.Equal(0, logic.IszrVypisOpravneniPolozkyProAgendu(1001, "A9999"));
            Assert.Equal(2, new GSzrspol().IszrVypisOpravneniPolozkyProAgendu(GInt32.Null, "A1001", "CR1001", "A1001", true));

            Assert.Equal((short)500, Host.Scalar("SELECT aktivita FROM vas.szrsaro WHERE agendova_role = 'CR1003'"));
            Assert.Equal((short)900, Host.Scalar("SELECT aktivita FROM vas.szrsage WHERE agenda = 'A9999'"));
            Host.Execute("DELETE FROM vas.ginparam WHERE nazev = 'IszrAis'");
            Assert.Equal(24700028, Assert.Throws<GArgumentNullException>(() => new GSzrspol().IszrVypisOpravneniPolozkyProAgendu(GInt32.Null, "A1001", "CR1001", "A1001", true)).Code);
        }
    }
}
