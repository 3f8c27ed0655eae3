/*
 * Defines a typed DataSet with one table of soil textures, and an adapter that loads and saves its
 * rows in PostgreSQL. GetActualData fills a new CL_TEXTURE table through DBEngine.Fill, which
 * leaves the loaded rows Unchanged. Update inserts a row still in the Added state and stores the
 * id the database returns, or updates an existing row by CLT_ID, then accepts it.
 */
using System;
using System.Data;
using Npgsql;
using SyroNixCore;

namespace SyroNix
{
    /// <summary>
    /// Typed data set of the soil classifiers: the textures (CL_TEXTURE).
    /// </summary>
    public class CL_SOIL : DataSet
    {
        /// <summary>
        /// The property initializer of CL_TEXTURE has already run when this body starts, so the
        /// table exists and becomes the set's only table.
        /// </summary>
        public CL_SOIL()
        {
            DataSetName = "CL_SOIL";
            Tables.Add(CL_TEXTURE);
        }

        public CL_TEXTUREDataTable CL_TEXTURE { get; } = new CL_TEXTUREDataTable();

        public class CL_TEXTUREDataTable : DataTable
        {
            public CL_TEXTUREDataTable() : base("CL_TEXTURE")
            {
                // New rows get ids -1, -2, ... until they are saved. Loaded rows keep the database
                // id that Fill writes, and Update replaces a negative id with the one from
                // RETURNING CLT_ID.
                DataColumn id = Columns.Add("CLT_ID", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                Columns.Add("CLT_NAME", typeof(string));
                Columns.Add("CLT_TYPE", typeof(byte));
                Columns.Add("CLT_ENABLE", typeof(bool));
                Columns.Add("CLT_IMAGE", typeof(byte[]));
                Columns.Add("CLT_BL_R", typeof(short));
                Columns.Add("CLT_BL_G", typeof(short));
                Columns.Add("CLT_BL_B", typeof(short));
                Columns.Add("CLT_TRANSPARENT", typeof(bool));
                Columns.Add("STATUS", typeof(string));
                Columns.Add("CREATOR", typeof(string));
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes NewRow and the Rows collection produce
            /// CL_TEXTURERow, so rows of this table can be cast to it.
            /// </summary>
            protected override Type GetRowType() { return typeof(CL_TEXTURERow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CL_TEXTURERow(builder); }
        }

        public class CL_TEXTURERow : DataRow
        {
            internal CL_TEXTURERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts the stored object, and a DBNull value makes the cast throw
            /// InvalidCastException. Check the matching Is...Null method first where one exists.
            /// </summary>
            public int CLT_ID { get { return (int)this["CLT_ID"]; } set { this["CLT_ID"] = value; } }
            public byte[] CLT_IMAGE { get { return (byte[])this["CLT_IMAGE"]; } set { this["CLT_IMAGE"] = value; } }
            public short CLT_BL_R { get { return (short)this["CLT_BL_R"]; } set { this["CLT_BL_R"] = value; } }
            public short CLT_BL_G { get { return (short)this["CLT_BL_G"]; } set { this["CLT_BL_G"] = value; } }
            public short CLT_BL_B { get { return (short)this["CLT_BL_B"]; } set { this["CLT_BL_B"] = value; } }
            public bool CLT_TRANSPARENT { get { return (bool)this["CLT_TRANSPARENT"]; } set { this["CLT_TRANSPARENT"] = value; } }

            public bool IsCLT_BL_RNull() { return IsNull("CLT_BL_R"); }
            public bool IsCLT_BL_GNull() { return IsNull("CLT_BL_G"); }
            public bool IsCLT_BL_BNull() { return IsNull("CLT_BL_B"); }
            public bool IsCLT_TRANSPARENTNull() { return IsNull("CLT_TRANSPARENT"); }
        }
    }
}

namespace SyroNix.CL_SOILTableAdapters
{
    /// <summary>
    /// Reads and writes CL_TEXTURE rows of the typed data set.
    /// </summary>
    public class CL_TEXTURETableAdapter
    {
        private static readonly string[] Columns = { "CLT_NAME", "CLT_TYPE", "CLT_ENABLE", "CLT_IMAGE", "CLT_BL_R", "CLT_BL_G", "CLT_BL_B", "CLT_TRANSPARENT", "STATUS" };

        public NpgsqlConnection Connection { get; } = new NpgsqlConnection(DBEngine.connectionString);

        /// <summary>The textures that are not deleted, of the given type (0: every type).</summary>
        public CL_SOIL.CL_TEXTUREDataTable GetActualData(int type)
        {
            // When @p0 is 0 every type is kept; with type 3, only rows whose CLT_TYPE is 3 are
            // kept.
            return DBEngine.Fill(new CL_SOIL().CL_TEXTURE,
                "SELECT CLT_ID, CLT_NAME, CLT_TYPE, CLT_ENABLE, CLT_IMAGE, CLT_BL_R, CLT_BL_G, CLT_BL_B, CLT_TRANSPARENT, STATUS, CREATOR " +
                "FROM CL_TEXTURE WHERE STATUS <> 'D' AND (@p0 = 0 OR CLT_TYPE = @p0) ORDER BY CLT_ID", type);
        }

        /// <summary>Inserts a new row (it gets its id) or updates an existing one.</summary>
        public int Update(CL_SOIL.CL_TEXTURERow row)
        {
            var values = new object[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
                values[i] = row[Columns[i]];
            Connection.Open();
            try
            {
                // The row state chooses insert or update. A row loaded by GetActualData is
                // Unchanged after Fill, so it takes the UPDATE branch.
                if (row.RowState == DataRowState.Added)
                    row.CLT_ID = Convert.ToInt32(DBEngine.Insert(Connection, "CL_TEXTURE", Columns, values, "CLT_ID"));
                else
                    DBEngine.Update(Connection, "CL_TEXTURE", Columns, values, "CLT_ID", row.CLT_ID);
            }
            finally
            {
                Connection.Close();
            }
            // Accepting only after the statement succeeds leaves a failed row Added or Modified,
            // so the next call saves it again.
            row.AcceptChanges();
            // Returns 1 whenever no exception is thrown.
            return 1;
        }
    }
}
