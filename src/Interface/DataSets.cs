// The data sets that the table logics return, and the columns that their filters name
// (a filter member is its column, in lower case).
using System;
using System.Data;
using Telvovio.General;

namespace Telvovio.Iszr.Interface
{
    /// <summary>
    /// Agenda_zadost_id appears here and in FilterSzrdreq; it is the request id that IGSzrdreq also
    /// takes for the detail rows.
    /// </summary>
    public enum FilterSzrsreq { Agenda_zadost_id, Agenda, Typ_sluzby }

    public enum FilterSzrdreq { Agenda_zadost_id, Por_cislo }

    public enum FilterSzrsage { Agenda, Aktivita }

    public enum FilterSzrsagr { Agenda, Agendova_role, Aktivita }

    public enum FilterSzrspol { Ais, Agenda, Agendova_role }

    /// <summary>A row whose columns are read as framework values; DBNull reads as Null.</summary>
    public abstract class GDataRow : DataRow
    {
        protected GDataRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// DataRow.IsNull throws ArgumentException when the table lacks the column, so a row reads
        /// only columns its table was given; Convert.ToString turns a numeric value into its text.
        /// </summary>
        protected GString Text(string column) => IsNull(column) ? GString.Null : new GString(Convert.ToString(this[column]));

        /// <summary>
        /// Convert.ToInt16 throws OverflowException for a value outside -32768 to 32767, such as
        /// 40000.
        /// </summary>
        protected GInt16 Number16(string column) => IsNull(column) ? GInt16.Null : new GInt16(Convert.ToInt16(this[column]));

        /// <summary>
        /// The direct cast needs a DateTime in the column; any other stored type throws
        /// InvalidCastException.
        /// </summary>
        protected GDateTime Date(string column) => IsNull(column) ? GDateTime.Null : new GDateTime((DateTime)this[column]);
    }

    public class GDataTable<TRow> : TypedTableBase<TRow> where TRow : GDataRow
    {
        private readonly Func<DataRowBuilder, TRow> CreateRow;

        public GDataTable(string name, Func<DataRowBuilder, TRow> createRow)
        {
            TableName = name;
            CreateRow = createRow;
        }

        protected override Type GetRowType() => typeof(TRow);

        /// <summary>
        /// Together with GetRowType, this makes NewRow and loading give TRow instances, built by
        /// the delegate passed to the constructor.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => CreateRow(builder);
    }

    public class GSzrsreqDataSet : DataSet
    {
        /// <summary>
        /// The table starts with no columns; they come from whatever fills it.
        /// </summary>
        public GSzrsreqDataSet() => Tables.Add(szrsreq);

        public DataTable szrsreq { get; } = new DataTable("szrsreq");
    }

    public class GSzrdreqDataSet : DataSet
    {
        public GSzrdreqDataSet() => Tables.Add(szrdreq);

        public DataTable szrdreq { get; } = new DataTable("szrdreq");
    }

    public class GSzrsageDataSet : DataSet
    {
        public GSzrsageDataSet() => Tables.Add(Seznam);

        public DataTable Seznam { get; } = new DataTable("Seznam");
    }

    public class GSzrsagrDataSet : DataSet
    {
        public GSzrsagrDataSet() => Tables.Add(Seznam);

        public GDataTable<SeznamRow> Seznam { get; } = new GDataTable<SeznamRow>("Seznam", b => new SeznamRow(b));

        public class SeznamRow : GDataRow
        {
            public SeznamRow(DataRowBuilder builder) : base(builder) { }

            public GString agendova_role => Text("agendova_role");
            public GInt16 aktivita => Number16("aktivita");
            public GInt16 aktivita_szrsaro => Number16("aktivita_szrsaro");
            public GDateTime dat_zmena => Date("dat_zmena");
            public GString seznam_udaju => Text("seznam_udaju");
        }
    }

    public class GSzrspolDataSet : DataSet
    {
        public GSzrspolDataSet()
        {
            // Added here so the column exists before any load, whether or not the source has it;
            // the rows' setter then fills it.
            Seznam.Columns.Add("polozka_kod_rpp3", typeof(string));
            Tables.Add(Seznam);
        }

        public GDataTable<SeznamRow> Seznam { get; } = new GDataTable<SeznamRow>("Seznam", b => new SeznamRow(b));

        public class SeznamRow : GDataRow
        {
            public SeznamRow(DataRowBuilder builder) : base(builder) { }

            public GString polozka_kod_rpp => Text("polozka_kod_rpp");

            /// <summary>The first three characters of polozka_kod_rpp, computed by the list.</summary>
            public GString polozka_kod_rpp3
            {
                get => Text("polozka_kod_rpp3");
                // The cast to object lets ?? join a string with DBNull; a null GString, or one
                // whose Value is null, is stored as DBNull and read back as GString.Null.
                set => this["polozka_kod_rpp3"] = (object)value?.Value ?? DBNull.Value;
            }
        }
    }
}
