// Plays the host: sets the host state from the environment, then calls the module's configuration
// factory, one handler (E03) against the registry stand-in, and the item-permission load of an agenda.
using System;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;
using Telvovio.Iszr.Server;

namespace Telvovio.Iszr.Example
{
    public static class Program
    {
        /// <summary>
        /// Falls back to defaultValue only when the variable is not set at all; a variable set to
        /// an empty string yields the empty string.
        /// </summary>
        private static string Setting(string name, string defaultValue) => Environment.GetEnvironmentVariable(name) ?? defaultValue;

        public static void Main(string[] args)
        {
            // int.Parse throws FormatException when ISZR_IXS_ZMP is set to anything but an
            // integer, before any registry call is made.
            GHost.Session = new GSessionInfo
            {
                IxsLpc = Setting("ISZR_IXS_LPC", "L1"),
                NazevRef = Setting("ISZR_NAZEV_REF", "Novák Jan"),
                LoginWin = Setting("ISZR_LOGIN_WIN", ""),
                IxsZmp = int.Parse(Setting("ISZR_IXS_ZMP", "7")),
            };
            GHost.Faze = Setting("ISZR_FAZE", "TEST");

            // Each call goes through the interface type, so it reaches the member even where the
            // class implements it explicitly.
            ISZRConfiguration config = ((IGISZRConfigurationFactory)new GISZRConfigurationFactory()).CreateISZRGINISConfiguration();
            Console.WriteLine("Configuration: URL {0}, AIS {1}", config.WS_UrlBase, config.ISZR_ZadostInfoIszr.Ais);

            RobCtiAifoResponseType response = ((IGIszrRobCtiAifo)new GIszrRobCtiAifo()).IszrRobCtiAifo(new RobCtiAifoType());
            Console.WriteLine("E03 IszrRobCtiAifo: result {0}, request {1}", response.OdpovedInfo.Status.VysledekKod, response.OdpovedInfo.AgendaZadostId);

            // A first command-line argument replaces the agenda of the default request info for
            // this one call; without one, that agenda is used.
            string agenda = args.Length > 0 ? args[0] : config.ISZR_ZadostInfoIszr.Agenda;
            int roles = ((IGSzrspol)new GSzrspol()).IszrVypisOpravneniPolozkyProAgendu(config.ISZR_ZadostInfoIszr.Ais, agenda);
            Console.WriteLine("Agenda {0}: item permissions loaded for {1} role(s)", agenda, roles);
        }
    }
}
