// Plays the host for the tests: the host state, a fresh set of the host's rows before each test,
// and the registry stand-in started in-process.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Npgsql;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;
using Telvovio.Iszr.Server;
using Telvovio.Iszr.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telvovio.Iszr.Tests
{
    public static class Host
    {
        public static readonly IszrService Registry = StartRegistry();

        public static readonly string LogDirectory = Path.Combine(Path.GetTempPath(), "iszr-tests-" + Environment.ProcessId);

        private static IszrService StartRegistry()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            IszrService registry = new IszrService(port);
            registry.Start();
            return registry;
        }

        /// <summary>Empties the tables, then loads the example's host rows with the registry stand-in's URL and a log folder of the test run.</summary>
        public static void Reset()
        {
            GHost.Session = new GSessionInfo { IxsLpc = "L42", NazevRef = " Novák Jan ", LoginWin = "DOM\\novak", IxsZmp = 7 };
            GHost.Faze = "TEST";
            GHost.GinisPath = "";
            Execute("TRUNCATE vas.szrsreq, vas.szrdreq, vas.szrsage, vas.szrsagr, vas.szrsaro, vas.szrspol, vas.szrctrg, vas.szrcslu, vas.ginparam, vas.ginszmp, vas.ginspod, vas.ginllog CASCADE; UPDATE vas.gindbver SET major = 390, minor = 1, build = 0");
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "example.sql")));
            SetParameter("IszrUrl", Registry.Url);
            SetParameter("gin_iszr_logws", LogDirectory + "/@(faze)");
            lock (Registry.Received)
                Registry.Received.Clear();
        }

        public static void SetParameter(string name, string value)
        {
            Execute("DELETE FROM vas.ginparam WHERE nazev = $1", name);
            Execute("INSERT INTO vas.ginparam VALUES ($1, $2)", name, value);
        }

        public static object Scalar(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(GHost.ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                foreach (object parameter in parameters)
                    command.Parameters.Add(new NpgsqlParameter { Value = parameter ?? DBNull.Value });
                return command.ExecuteScalar();
            }
        }

        public static void Execute(string sql, params object[] parameters) => Scalar(sql, parameters);

        public static ISZRConfiguration Config() => new GISZRConfigurationFactory().CreateISZRGINISConfiguration();

        /// <summary>A handler of type T with the configuration given.</summary>
        public static T Handler<T>(ISZRConfiguration config) where T : GIszrWsAppLogic, new()
        {
            T handler = new T();
            handler.SetConfig(config);
            return handler;
        }
    }
}
