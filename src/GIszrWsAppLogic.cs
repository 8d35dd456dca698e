/*
 * Base application logic for ISZR registry calls. It holds the ISZR configuration and the call-log
 * settings and passes both to the child logic objects it creates. The connection manager is built
 * lazily on first request; if no configuration was set, a factory-made one is used and stored.
 * Sync mode and the service code are read from an ISZRCodeAttribute on the concrete class.
 */
using Telvovio.General;

using System.Linq;
using System.Reflection;

using Telvovio.Iszr.Interface;
using Telvovio.General.ApplicationServer;
using Telvovio.General.ApplicationInterface;

namespace Telvovio.Iszr.Server
{
    [AibModule(AibModules.ISZR_REGISTRY, 1051, 104, "ISZR – registry")]
    public class GIszrWsAppLogic : GAppLogic, IGISZRConfigurable
    {
        #region PRIVATE PROPERTIES

        private GConnectionManager _ConnectionManager;
        /// <summary>
        /// Once built, the manager is reused. Because the fallback configuration is also stored in
        /// IszrConfig, GetSyncMode and any children created afterwards see it.
        /// </summary>
        protected GConnectionManager GetConnectionManager()
        {
            //singleton vzor, instanci vytvořenou z hlavního vstupu z komunikace se nevytváří...
            if (_ConnectionManager == null)
            {
                if (IszrConfig == null)
                    IszrConfig = new GISZRConfigurationFactory().CreateISZRGINISConfiguration();

                _ConnectionManager = new GConnectionManager(IszrConfig);
            }

            return _ConnectionManager;
        }

        private ISZRConfiguration IszrConfig { get; set; }

        #endregion
        #region PROTECTED METHODS

        /// <summary>
        /// Children share the same configuration and call-log objects, not copies, so later changes
        /// to them show up in every child. Without a configuration the child builds its own.
        /// </summary>
        protected T CreateChildLogic<T>() where T : GIszrWsAppLogic, new()
        {
            var logic = new T();
            // A null configuration is not passed on, so the child falls back to the factory in its
            // own GetConnectionManager. The call-log settings are passed even when null.
            if (IszrConfig != null) logic.SetConfig(IszrConfig);
            logic.SetCallLogConfig(IszrCallLogConfig);

            return logic;
        }

        #endregion
        #region IGISZRConfigurable

        public void SetConfig(ISZRConfiguration iszrConfig) => 
            IszrConfig = CheckLogDirectory(iszrConfig);

        private ISZRConfiguration CheckLogDirectory(ISZRConfiguration iszrConfig)
        {
            //hlásíme jen tehdy, když je nastaven flag ale není nastavena cesta
            if ((iszrConfig.LOG_Facilities & IszrLogFacilities.SOAP_CLIENT) == IszrLogFacilities.SOAP_CLIENT && string.IsNullOrEmpty(iszrConfig.LOG_Directory))
            {
                Log.Error("Volající modul požaduje logování ISZR, ale nezajistil korektní konfiguraci parametru LOG_Directory");
                // XOR clears the flag only because the condition has just confirmed it is set. For
                // example, SOAP_CLIENT together with another flag and an empty directory leaves
                // only the other flag. The passed object itself is changed.
                iszrConfig.LOG_Facilities ^= IszrLogFacilities.SOAP_CLIENT;
            }

            return iszrConfig;
        }

        protected ISZRCallLogInformation IszrCallLogConfig { get; set; }

        public void SetCallLogConfig(ISZRCallLogInformation callLogInformation) => 
            IszrCallLogConfig = callLogInformation;

        public ISZRCallLogInformation GetCallLogConfig() => 
            IszrCallLogConfig;

        #region Telvovio.Iszr.ICPBridge.IConfigurableISZR

        internal bool GetSyncMode()
        {
            var codeAttr = FindAttribute<ISZRCodeAttribute>();
            // Requires the concrete class to carry ISZRCodeAttribute. Without it, FindAttribute
            // yields null and this access throws.
            switch (codeAttr.WsModeBehavior)
            {
                case ISZRWsModeBehavior.ForceAsync: return false;
                case ISZRWsModeBehavior.ForceSync:  return true;
                // Any other mode defers to WS_SyncMode, which needs a configuration already set
                // through SetConfig or GetConnectionManager.
                default:                            return IszrConfig.WS_SyncMode;
            }
        }

        public string GetISZRWsCode() => 
            FindAttribute<ISZRCodeAttribute>().Code;

        /// <summary>
        /// Searches the type's attributes, inherited ones included, and returns the first one
        /// assignable to T, or null when there is none.
        /// </summary>
        public T FindAttribute<T>() => 
            (T)GetType().GetCustomAttributes(true).FirstOrDefault(a => a is T);

        #endregion
        #endregion
    }
}
