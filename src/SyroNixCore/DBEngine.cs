/*
 * Runs SQL on PostgreSQL through Npgsql, binding every value as a positional parameter.
 * connectionString must be set before any call. GetTable, Fill, Execute and Scalar each open and
 * dispose a connection of their own. Insert and Update use a connection the caller has already
 * opened.
 */
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace SyroNixCore
{
    /// <summary>
    /// The database connection and the helpers that run SQL with positional parameters @p0, @p1, ...
    /// </summary>
    public static class DBEngine
    {
        /// <summary>Set at start from SyroNix.exe.config.</summary>
        public static string connectionString;

        /// <summary>
        /// Returns an open connection; the caller owns it and must dispose it.
        /// </summary>
        public static NpgsqlConnection GetConnection()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        public static NpgsqlCommand CreateCommand(NpgsqlConnection connection, string sql, object[] values)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? System.DBNull.Value);
            return command;
        }

        /// <summary>
        /// The result of a query as a table whose columns have the upper-case names the grids bind to.
        /// </summary>
        public static DataTable GetTable(string sql, params object[] values)
        {
            return Fill(new DataTable(), sql, values);
        }

        /// <summary>
        /// Loads into a scratch table, then copies the data by column name into the target.
        /// PostgreSQL returns unquoted names in lower case, such as clt_id. Name lookup in a
        /// DataTable ignores case when the name is unique, so clt_id fills a typed CLT_ID column,
        /// and a missing column is added in upper case.
        /// </summary>
        public static T Fill<T>(T table, string sql, params object[] values) where T : DataTable
        {
            using (var connection = GetConnection())
            using (var adapter = new NpgsqlDataAdapter(CreateCommand(connection, sql, values)))
            {
                var loaded = new DataTable();
                adapter.Fill(loaded);
                foreach (DataColumn column in loaded.Columns)
                    if (!table.Columns.Contains(column.ColumnName))
                        table.Columns.Add(column.ColumnName.ToUpperInvariant(), column.DataType);
                foreach (DataRow source in loaded.Rows)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in loaded.Columns)
                        row[column.ColumnName] = source[column];
                    table.Rows.Add(row);
                }
                // Marks the copied rows Unchanged, so a later save treats them as existing rows,
                // not new ones.
                table.AcceptChanges();
            }
            return table;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (var connection = GetConnection())
            using (var command = CreateCommand(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row. It gives null when the query yields no row,
        /// and DBNull.Value when that value is NULL.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = GetConnection())
            using (var command = CreateCommand(connection, sql, values))
                return command.ExecuteScalar();
        }

        /// <summary>Inserts the values into the columns; returns the returning column's value (or null).</summary>
        public static object Insert(NpgsqlConnection connection, string table, IList<string> columns, IList<object> values, string returning)
        {
            // With columns A, B and returning ID, the SQL is INSERT INTO T (A, B) VALUES (@p0,
            // @p1) RETURNING ID. The table and column names go into the text as given; only the
            // values are parameters.
            var parameters = new List<string>();
            for (int i = 0; i < columns.Count; i++)
                parameters.Add("@p" + i);
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", parameters) + ")" +
                (returning == null ? "" : " RETURNING " + returning);
            using (var command = CreateCommand(connection, sql, new List<object>(values).ToArray()))
                return command.ExecuteScalar();
        }

        /// <summary>Sets the columns to the values in the row whose key column holds keyValue.</summary>
        public static int Update(NpgsqlConnection connection, string table, IList<string> columns, IList<object> values, string key, object keyValue)
        {
            var assignments = new List<string>();
            for (int i = 0; i < columns.Count; i++)
                assignments.Add(columns[i] + " = @p" + i);
            // The key value comes after the column values, so its parameter is @p plus
            // columns.Count. With columns A, B the SQL is UPDATE T SET A = @p0, B = @p1 WHERE ID =
            // @p2.
            var all = new List<object>(values) { keyValue };
            string sql = "UPDATE " + table + " SET " + string.Join(", ", assignments) + " WHERE " + key + " = @p" + columns.Count;
            using (var command = CreateCommand(connection, sql, all.ToArray()))
                return command.ExecuteNonQuery();
        }
    }
}
