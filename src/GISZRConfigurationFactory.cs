/*
 * Builds the ISZR configuration from the current server context. Base values come from shared
 * logic. Database parameters then switch on AIB after a licence check, enable file logging with
 * placeholder expansion, and override the security protocol. GetCurrentGINIS_UserID supplies the
 * Uzivatel field of the request info.
 */
namespace Telvovio.Iszr.Server
{
    using Telvovio.General;
    using Telvovio.General.ApplicationServer;
    using Telvovio.Iszr.Interface;
    using System;
    using System.Net;

    public class GISZRConfigurationFactory : GAppLogic, IGISZRConfigurationFactory
    {
        public virtual string GetCurrentGINIS_UserID()
        {
            string login = null;
            if ((base.ServerContext != null) && (base.ServerContext.GetSessionInfo() != null))
            {
                if (base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_usrty", "0") == "1")
                {
                    string loginWin = (string)base.ServerContext.GetLoginInfo().LoginWin.Trim();
                    string[] strArray = loginWin.Split(new char[] { '\\' });
                    login = (strArray.Length > 1) ? strArray[1] : loginWin;
                }
                if ((login == null) || (login == ""))
                {
                    login = (string)(base.ServerContext.GetSessionInfo().IxsLpc + (GString)" " + base.ServerContext.GetSessionInfo().NazevRef.Trim());
                }
            }
            return login;
        }

        public ISZRConfiguration CreateISZRGINISConfiguration()
        {
            // Starts with Ginis-only logging, AIB off and no SOAP action; the blocks below may
            // change these.
            ISZRConfiguration iszrGINISConfiguration = new ISZRConfiguration
            {
                ISZR_ZadostInfoIszr = new ZadostInfoIszrType
                {
                    Ais = base.ServerContext.GetSharedLogic().IszrAis.BaseValue,
                    AisSpecified = true,
                    Ovm = base.ServerContext.GetSharedLogic().IszrOvm.BaseValueTrimmed,
                    Agenda = base.ServerContext.GetSharedLogic().IszrDefaultAgenda.BaseValueTrimmed,
                    AgendovaRole = base.ServerContext.GetSharedLogic().IszrDefaultRole.BaseValueTrimmed,
                    DuvodUcel = base.ServerContext.GetSharedLogic().IszrDefaultDuvodUcel.BaseValueTrimmed,
                    Uzivatel = this.GetCurrentGINIS_UserID(),
                    Subjekt = base.ServerContext.GetSharedLogic().IszrSubjekt.BaseValueTrimmed
                },
                WS_UrlBase = (string)base.ServerContext.GetSharedLogic().IszrUrl,
                WS_SyncMode = base.ServerContext.GetSharedLogic().IszrSyncMode,
                WS_CertHash = (string)base.ServerContext.GetSharedLogic().IszrCertificateHash,
                LOG_Facilities = IszrLogFacilities.Ginis,
                AIB_Enabled = false,
                SendSoapAction = false
            };

            // A non-empty gin_aib_url switches to AIB and replaces the base URL. If
            // LicencniCertifikatExists fails for the listed codes, a non-fatal exception stops the
            // build.
            if (base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_aib_url", "").Trim() != "")
            {
                if (!SharedLogic.LicencniCertifikatExists("1051", "104"))
                {
                    throw new GNonFatalException(24700026, 24750023, new object[] { "[1051][104]" });
                }

                iszrGINISConfiguration.AIB_Enabled = true;
                iszrGINISConfiguration.WS_UrlBase = base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_aib_url", "").Trim();
                iszrGINISConfiguration.AIB_Password = base.Vault.GetPasswordSecret("gin_aib_psw");
                iszrGINISConfiguration.AIB_Domain = "";
                iszrGINISConfiguration.AIB_UserName = base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_aib_user", "");
                string[] strArray = iszrGINISConfiguration.AIB_UserName.Split(new char[] { '\\' });
                if (strArray.Length == 2)
                {
                    iszrGINISConfiguration.AIB_Domain = strArray[0];
                    iszrGINISConfiguration.AIB_UserName = strArray[1];
                }
            }

            // @(faze) and @(ginis) in the directory are replaced by the application Faze and the
            // GINIS path, and File is added to the logging flags.
            if (base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_logws", "") != "")
            {
                string logDirectory = base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_logws", "");
                logDirectory = logDirectory.Replace("@(faze)", base.ServerContext.GetApplicationInfo().Faze.ToString());
                logDirectory = logDirectory.Replace("@(ginis)", base.ServerContext.GetConfiguration().GinisPath);
                iszrGINISConfiguration.LOG_Directory = logDirectory;
                iszrGINISConfiguration.LOG_Facilities |= IszrLogFacilities.File;
            }

            // SystemDefault applies unless gin_iszr_prot is set; its value is read as the integer
            // of a SecurityProtocolType member.
            iszrGINISConfiguration.SecurityProtocol = SecurityProtocolType.SystemDefault;
            if (base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_prot", "") != "")
            {
                iszrGINISConfiguration.SecurityProtocol = (SecurityProtocolType)base.ServerContext.GetConfiguration().GetDatabaseParameter("gin_iszr_prot", (int)SecurityProtocolType.SystemDefault);
            }
            return iszrGINISConfiguration;
        }
    }
}
