/*
 * Builds the typed data set behind the load protocol: a single table, dtDataLoadLog, with columns
 * NMB, Name, Complete, DTStart and DTEnd. Its rows are dtDataLoadLogRow objects, whose properties
 * read and write those columns. The constructor registers the table, so rows from
 * NewdtDataLoadLogRow can be added to its Rows.
 */
using System;
using System.Data;

namespace SyroNixCore
{
    /// <summary>
    /// The protocol of a data load: one row per step with its number, name, completion and times.
    /// </summary>
    public class dsDataLoadLog : DataSet
    {
        public dsDataLoadLog()
        {
            DataSetName = "dsDataLoadLog";
            Tables.Add(dtDataLoadLog);
        }

        public dtDataLoadLogDataTable dtDataLoadLog { get; } = new dtDataLoadLogDataTable();

        public class dtDataLoadLogDataTable : DataTable
        {
            public dtDataLoadLogDataTable() : base("dtDataLoadLog")
            {
                Columns.Add("NMB", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Complete", typeof(int));
                Columns.Add("DTStart", typeof(DateTime));
                Columns.Add("DTEnd", typeof(DateTime));
            }

            public dtDataLoadLogRow NewdtDataLoadLogRow() { return (dtDataLoadLogRow)NewRow(); }

            protected override Type GetRowType() { return typeof(dtDataLoadLogRow); }

            /// <summary>
            /// This override makes NewRow build dtDataLoadLogRow objects; without it the cast in
            /// NewdtDataLoadLogRow would throw InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtDataLoadLogRow(builder); }
        }

        public class dtDataLoadLogRow : DataRow
        {
            internal dtDataLoadLogRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The int and DateTime getters cast the cell directly, so reading a DBNull cell throws
            /// InvalidCastException. An example is DTEnd of a step opened by LogRecordAdd and not
            /// yet closed. Name uses as and gives null instead.
            /// </summary>
            public int NMB { get { return (int)this["NMB"]; } set { this["NMB"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public int Complete { get { return (int)this["Complete"]; } set { this["Complete"] = value; } }
            public DateTime DTStart { get { return (DateTime)this["DTStart"]; } set { this["DTStart"] = value; } }
            public DateTime DTEnd { get { return (DateTime)this["DTEnd"]; } set { this["DTEnd"] = value; } }
        }
    }
}
