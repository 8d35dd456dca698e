// Stand-in for the maker's database layer (Telvovio.Support.Database) and the application
// server's query builders, on PostgreSQL through Npgsql. Given SQL uses OleDb-style `?`
// placeholders; they are bound in order. Values of the where builder are written into its text as
// quoted literals, because its callers pass that text alone.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;
using Telvovio.General;
using Telvovio.General.ApplicationServer;

namespace Telvovio.Support.Database
{
    /// <summary>A connection, with the transaction of the logic that opened it.</summary>
    public sealed class GDbContext
    {
        public NpgsqlConnection Connection { get; private set; }
        public NpgsqlTransaction Transaction { get; private set; }
        private string ConnectionString;

        [ThreadStatic] private static Stack<GDbContext> Contexts;
        [ThreadStatic] private static GDbContext Default;

        private static Stack<GDbContext> Stack => Contexts ?? (Contexts = new Stack<GDbContext>());

        /// <summary>A new connection to the host's database, whose search_path covers vas.</summary>
        private static NpgsqlConnection Connect()
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(GHost.ConnectionString);
            builder.SearchPath = builder.SearchPath ?? "vas,public";
            NpgsqlConnection connection = new NpgsqlConnection(builder.ToString());
            connection.Open();
            return connection;
        }

        /// <summary>The innermost open transaction; without one, a connection of this thread without a transaction.</summary>
        public static GDbContext Current
        {
            get
            {
                if (Stack.Count > 0)
                    return Stack.Peek();
                if (Default == null || Default.Connection.State != ConnectionState.Open || Default.ConnectionString != GHost.ConnectionString)
                    Default = new GDbContext { Connection = Connect(), ConnectionString = GHost.ConnectionString };
                return Default;
            }
        }

        public static void Open()
        {
            NpgsqlConnection connection = Connect();
            Stack.Push(new GDbContext { Connection = connection, Transaction = connection.BeginTransaction() });
        }

        /// <summary>Closes the innermost transaction's connection; what it did not commit is rolled back.</summary>
        public static void Close()
        {
            GDbContext context = Stack.Pop();
            context.Transaction.Dispose();
            context.Connection.Dispose();
        }
    }

    public sealed class GDatabase
    {
        public GSql SQL => new GSql(GDbContext.Current);
    }

    /// <summary>Statements on one connection, in its transaction.</summary>
    public sealed class GSql
    {
        private readonly GDbContext Context;

        public GSql(GDbContext context) => Context = context;

        private NpgsqlCommand Command(string sql, object[] parameters)
        {
            StringBuilder text = new StringBuilder();
            bool quoted = false;
            int index = 0;
            foreach (char c in sql)
            {
                if (c == '\'')
                    quoted = !quoted;
                if (c == '?' && !quoted)
                    text.Append('$').Append(++index);
                else
                    text.Append(c);
            }
            NpgsqlCommand command = new NpgsqlCommand(text.ToString(), Context.Connection, Context.Transaction);
            foreach (object parameter in parameters ?? Array.Empty<object>())
                command.Parameters.Add(new NpgsqlParameter { Value = ToDbValue(parameter) ?? DBNull.Value });
            return command;
        }

        /// <summary>The plain value of a framework value; null for a Null.</summary>
        internal static object ToDbValue(object value)
        {
            switch (value)
            {
                case GString s: return s.Value;
                case GInt16 i16: return i16.IsNull ? null : (object)i16.Value;
                case GInt32 i32: return i32.IsNull ? null : (object)i32.Value;
                case GDateTime d: return d.Value == null ? null : (object)DateTime.SpecifyKind(d.Value.Value, DateTimeKind.Unspecified);
                case DateTime dt: return DateTime.SpecifyKind(dt, DateTimeKind.Unspecified);
                default: return value;
            }
        }

        public int Execute(string sql, params object[] parameters)
        {
            using (NpgsqlCommand command = Command(sql, parameters))
                return command.ExecuteNonQuery();
        }

        public object SelectScalar(string sql, params object[] parameters)
        {
            using (NpgsqlCommand command = Command(sql, parameters))
                return command.ExecuteScalar();
        }

        public int SelectCount(string sql) => Convert.ToInt32(SelectScalar(sql));

        public void Fill(DataTable table, string sql)
        {
            using (NpgsqlCommand command = Command(sql, null))
            using (NpgsqlDataReader reader = command.ExecuteReader())
                table.Load(reader);
        }
    }

    /// <summary>Statements on the current connection.</summary>
    public static class SQL
    {
        public static int Execute(string sql, params object[] parameters) => new GDatabase().SQL.Execute(sql, parameters);
    }

    /// <summary>The rows of a table in the order of Sort.</summary>
    public sealed class GDataView : IEnumerable<DataRow>
    {
        private readonly DataView View;

        public GDataView(DataTable table) => View = new DataView(table);

        public string Sort { get; set; }

        public void ApplySort() => View.Sort = Sort?.Trim();

        public IEnumerator<DataRow> GetEnumerator() => View.Cast<DataRowView>().Select(r => r.Row).GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Telvovio.General.ApplicationServer
{
    using Telvovio.Support.Database;

    public enum OperatorEnum
    {
        Equal,
    }

    public sealed class GFilter<T> where T : Enum
    {
        public GFilter(T field, OperatorEnum @operator, object value)
        {
            Field = field;
            Operator = @operator;
            Value = value;
        }

        public T Field { get; }
        public OperatorEnum Operator { get; }
        public object Value { get; }
    }

    public sealed class GWhereBuilder
    {
        private readonly List<string> Conditions = new List<string>();

        public void Add(string column, OperatorEnum @operator, object value)
        {
            object plain = GSql.ToDbValue(value);
            Conditions.Add(plain == null ? column + " IS NULL" : column + " = " + Literal(plain));
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case string s: return "'" + s.Replace("'", "''") + "'";
                case DateTime d: return "'" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case bool b: return b ? "TRUE" : "FALSE";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The conditions joined by AND, with their values; TRUE when there are none.</summary>
        public string Where => Conditions.Count == 0 ? "TRUE" : string.Join(" AND ", Conditions);
    }

    /// <summary>Columns and values of an insert or update; the values are bound as parameters.</summary>
    public sealed class GInsertUpdateBuilder
    {
        private readonly List<(string Column, object Value, bool Key)> Columns = new List<(string, object, bool)>();

        public void Add(string column, object value) => Columns.Add((column, value, false));

        public void AddKey(string column, object value) => Columns.Add((column, value, true));

        /// <summary>The change stamp: dat_zmena (now when not given) and zmenu_prov, the signed-in user.</summary>
        public void AddDZ(GDateTime datZmena = null)
        {
            Add("dat_zmena", datZmena ?? (GDateTime)DateTime.Now);
            Add("zmenu_prov", GHost.Session.IxsZmp);
        }

        public string Insert => "(" + string.Join(", ", Columns.Select(c => c.Column)) + ")";

        public string Values => "(" + string.Join(", ", Columns.Select(c => "?")) + ")";

        /// <summary>The columns other than the keys, each set to its parameter.</summary>
        public string UpdateSet => string.Join(", ", Columns.Where(c => !c.Key).Select(c => c.Column + " = ?"));

        /// <summary>All values in the order they were added.</summary>
        public object[] InParams => Columns.Select(c => c.Value).ToArray();

        private string KeyWhere => string.Join(" AND ", Columns.Where(c => c.Key).Select(c => c.Column + " = ?"));

        private object[] KeyParams => Columns.Where(c => c.Key).Select(c => c.Value).ToArray();

        /// <summary>Inserts the row on the database's current connection; the statement always binds its values.</summary>
        public void RunInsert(GDatabase database, string table, bool withParameters) =>
            database.SQL.Execute("INSERT INTO " + table + " " + Insert + " VALUES " + Values, InParams);

        /// <summary>Updates the row of the keys when it exists, else inserts it.</summary>
        public void RunInsertOrUpdate(GDatabase database, string table, bool withParameters)
        {
            GSql sql = database.SQL;
            if (Convert.ToInt64(sql.SelectScalar("SELECT count(*) FROM " + table + " WHERE " + KeyWhere, KeyParams)) == 0)
                RunInsert(database, table, withParameters);
            else
                sql.Execute("UPDATE " + table + " SET " + UpdateSet + " WHERE " + KeyWhere,
                    Columns.Where(c => !c.Key).Select(c => c.Value).Concat(KeyParams).ToArray());
        }
    }
}
