/*
 * Reads and saves the reference tables: classifiers and their terms, soil qualifiers, textures,
 * conventional signs, geodetic networks and calculation tables. Every call goes through DBEngine,
 * mostly as a single statement on its own connection; SaveTermin alone groups its statements in a
 * transaction. Most reads skip rows whose STATUS is 'D', and the Exists checks compare names
 * ignoring case and leave out the record's own id. The soil qualifiers keep state: a static table
 * is loaded once, edited by the caller and written back by SaveSoilSubkindADJ. SaveRow serves the
 * networks and the calculation tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace SyroNixCore
{
    /// <summary>
    /// Reads and writes the reference data of the classif schema.
    /// </summary>
    public static class DBHelper
    {
        /// <summary>The reason of the last failed save.</summary>
        public static string LastErrorMessage = "";

        /// <summary>
        /// Shared cache of the qualifiers. It is filled on the first GetSoilSubkindADJ and replaced
        /// by each LoadSoilSubkindADJ, and every caller edits the same table instance.
        /// </summary>
        private static DataTable soilSubkindAdj;

        #region Classifiers and terms

        public static DataSet GetClassifiers()
        {
            DataSet ds = new DataSet();
            // The result is the set's only table, Tables[0], with upper-case column names from
            // DBEngine.GetTable.
            ds.Tables.Add(DBEngine.GetTable("SELECT CL_ID, CL_NAME, CL_NOTE, CL_STRUCT FROM CLASSIFIERS ORDER BY CL_ID"));
            return ds;
        }

        public static string GetStructFromClType(string clId)
        {
            // clId must be a decimal number, or Convert.ToInt32 throws FormatException. No
            // matching row and a NULL structure both give an empty string.
            object value = DBEngine.Scalar("SELECT CL_STRUCT FROM CLASSIFIERS WHERE CL_ID = @p0", Convert.ToInt32(clId));
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The structure of the organisations classifier.</summary>
        public static string GetOrgStructFromClType()
        {
            return GetStructFromClType("1");
        }

        /// <summary>
        /// The terms of classifier clId as rows (CLT_ID, CODE, VAL) of its attribute values.
        /// </summary>
        public static DataTable GetTerminValues(int clId)
        {
            // The left join gives one row per attribute value, so a term repeats once per value. A
            // term with no values still appears once, with null CODE and VAL.
            return DBEngine.GetTable(
                "SELECT t.CLT_ID, v.CODE, v.VAL FROM CL_TERMIN t LEFT JOIN CL_TERMIN_VALUE v ON v.CLT_ID = t.CLT_ID " +
                "WHERE t.CL_ID = @p0 AND t.STATUS <> 'D' ORDER BY t.CLT_ID", clId);
        }

        /// <summary>
        /// Whether another term of the classifier has this value in its main attribute.
        /// </summary>
        public static bool ExistsTerminName(string clId, string name, string cltId)
        {
            // The name is compared only with values stored under the code that
            // Utils.GetMainAttributeCode returns for this classifier's structure.
            string mainCode = Utils.GetMainAttributeCode(GetStructFromClType(clId));
            int id;
            // An empty or non-numeric cltId leaves id at 0, so a term being created is checked
            // against every term except one with id 0.
            int.TryParse(cltId, out id);
            return Convert.ToInt32(DBEngine.Scalar(
                "SELECT COUNT(*) FROM CL_TERMIN t JOIN CL_TERMIN_VALUE v ON v.CLT_ID = t.CLT_ID " +
                "WHERE t.CL_ID = @p0 AND t.STATUS <> 'D' AND v.CODE = @p1 AND lower(v.VAL) = lower(@p2) AND t.CLT_ID <> @p3",
                Convert.ToInt32(clId), mainCode, name, id)) > 0;
        }

        /// <summary>
        /// Inserts a term when cltId is empty, otherwise updates it, with its attribute values; returns its id.
        /// </summary>
        public static string SaveTermin(int clId, string cltId, IDictionary<string, object> values)
        {
            // All statements run on one connection inside one transaction. If any of them throws,
            // the transaction is disposed without a commit and rolls back, so no partial term is
            // left.
            using (NpgsqlConnection connection = DBEngine.GetConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                // A new term gets STATUS 'A' and takes its id from RETURNING CLT_ID.
                if (cltId.Length == 0)
                    cltId = DBEngine.CreateCommand(connection, "INSERT INTO CL_TERMIN (CL_ID, STATUS) VALUES (@p0, 'A') RETURNING CLT_ID", new object[] { clId }).ExecuteScalar().ToString();
                int id = Convert.ToInt32(cltId);
                // All old values are deleted before the new ones are inserted, so the dictionary
                // replaces the whole set. A code that is not in the dictionary is removed.
                DBEngine.CreateCommand(connection, "DELETE FROM CL_TERMIN_VALUE WHERE CLT_ID = @p0", new object[] { id }).ExecuteNonQuery();
                // Values are stored as text formatted with the invariant culture, so 1.5 becomes
                // "1.5" in any locale; null and DBNull are stored as NULL.
                foreach (KeyValuePair<string, object> value in values)
                    DBEngine.CreateCommand(connection, "INSERT INTO CL_TERMIN_VALUE (CLT_ID, CODE, VAL) VALUES (@p0, @p1, @p2)",
                        new object[] { id, value.Key, value.Value == null || value.Value == DBNull.Value ? null : Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture) }).ExecuteNonQuery();
                transaction.Commit();
            }
            // Returns the new id as text, or the given cltId unchanged.
            return cltId;
        }

        public static void DeleteTermin(string cltId)
        {
            // Removes the term row itself rather than marking it 'D'.
            DBEngine.Execute("DELETE FROM CL_TERMIN WHERE CLT_ID = @p0", Convert.ToInt32(cltId));
        }

        /// <summary>
        /// Points every reference to the old term at the new one and deletes the old term when asked.
        /// </summary>
        public static void RenameTermin(string oldId, string newId, bool deleteOld)
        {
            // Both ids must be decimal numbers.
            int oldTerm = Convert.ToInt32(oldId), newTerm = Convert.ToInt32(newId);
            // Each listed column of CL_NETWORK, and below of CL_USLOV, that holds the old id gets
            // the new one. The column names are fixed here; only the ids are parameters.
            foreach (string column in new[] { "GN_TYPE", "GN_KIND", "GN_CLASS", "GN_RANK", "CLT_ID_ALT" })
                DBEngine.Execute("UPDATE CL_NETWORK SET " + column + " = @p0 WHERE " + column + " = @p1", newTerm, oldTerm);
            foreach (string column in new[] { "MARK_TYPE", "CENTER_TYPE" })
                DBEngine.Execute("UPDATE CL_USLOV SET " + column + " = @p0 WHERE " + column + " = @p1", newTerm, oldTerm);
            // Here the ids are passed as the strings given, matching the text form in which
            // SaveTermin writes VAL.
            DBEngine.Execute("UPDATE CL_TERMIN_VALUE SET VAL = @p0 WHERE CODE = 'type_center' AND VAL = @p1", newId, oldId);
            // The delete comes only after the listed references have been pointed at the new term.
            if (deleteOld)
                DeleteTermin(oldId);
        }

        #endregion

        #region Soil qualifiers

        /// <summary>Loads the qualifiers that are not deleted into the cached table.</summary>
        public static void LoadSoilSubkindADJ()
        {
            // Reloading discards any unsaved edits in the cache.
            soilSubkindAdj = DBEngine.GetTable("SELECT SSA_ID, SSA_NAME, SSA_DESCR, STATUS, CREATOR, DATE_CR FROM CL_SOIL_SUBKIND_ADJ WHERE STATUS <> 'D' ORDER BY SSA_ID");
            // New rows get ids -1, -2, ... so they stay apart from stored ids until
            // SaveSoilSubkindADJ writes the real one.
            DataColumn id = soilSubkindAdj.Columns["SSA_ID"];
            id.AutoIncrement = true;
            id.AutoIncrementSeed = -1;
            id.AutoIncrementStep = -1;
        }

        public static DataTable GetSoilSubkindADJ()
        {
            // The first call queries the database; later calls return the same cached table.
            if (soilSubkindAdj == null)
                LoadSoilSubkindADJ();
            return soilSubkindAdj;
        }

        /// <summary>Saves every change of the cached table; a new row gets its real id.</summary>
        public static void SaveSoilSubkindADJ()
        {
            // Select returns an array of the rows added or modified since the last accept; rows in
            // other states, Deleted included, are left as they are. Because the loop works on an
            // array, AcceptChanges can run inside it.
            foreach (DataRow row in GetSoilSubkindADJ().Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
            {
                // A new row's negative id is replaced by the value from RETURNING SSA_ID. Neither
                // statement writes CREATOR or DATE_CR.
                if (row.RowState == DataRowState.Added)
                    row["SSA_ID"] = DBEngine.Scalar("INSERT INTO CL_SOIL_SUBKIND_ADJ (SSA_NAME, SSA_DESCR, STATUS) VALUES (@p0, @p1, @p2) RETURNING SSA_ID",
                        row["SSA_NAME"], row["SSA_DESCR"], row["STATUS"]);
                else
                    DBEngine.Execute("UPDATE CL_SOIL_SUBKIND_ADJ SET SSA_NAME = @p0, SSA_DESCR = @p1, STATUS = @p2 WHERE SSA_ID = @p3",
                        row["SSA_NAME"], row["SSA_DESCR"], row["STATUS"], row["SSA_ID"]);
                // Each row is accepted right after its statement, so if a later row throws, the
                // rows already saved are not written again on the next call.
                row.AcceptChanges();
            }
        }

        public static bool ExistsSubkindAdj(int ssaId, string name)
        {
            // Matches names ignoring case among qualifiers not marked 'D', leaving out ssaId
            // itself. A new row's negative id matches no stored row.
            return Convert.ToInt32(DBEngine.Scalar("SELECT COUNT(*) FROM CL_SOIL_SUBKIND_ADJ WHERE STATUS <> 'D' AND lower(SSA_NAME) = lower(@p0) AND SSA_ID <> @p1", name, ssaId)) > 0;
        }

        /// <summary>True when no soil description holds both qualifiers.</summary>
        public static bool CheckBeforeRenameAdj(string oldId, string newId)
        {
            // If description 5 holds both qualifiers 3 and 4, the count for ("3", "4") is 1, so
            // the result is false.
            return Convert.ToInt32(DBEngine.Scalar(
                "SELECT COUNT(*) FROM SOIL_DESCR_ADJ a JOIN SOIL_DESCR_ADJ b ON b.SD_ID = a.SD_ID WHERE a.SSA_ID = @p0 AND b.SSA_ID = @p1",
                Convert.ToInt32(oldId), Convert.ToInt32(newId))) == 0;
        }

        /// <summary>
        /// Gives every soil description the new qualifier instead of the old one and deletes the old one when asked.
        /// </summary>
        public static void RenameAdj(string oldId, string newId, bool deleteOld)
        {
            int oldAdj = Convert.ToInt32(oldId), newAdj = Convert.ToInt32(newId);
            // First the old link is dropped wherever the description already has the new
            // qualifier, so the UPDATE cannot give one description the same qualifier twice. Say
            // description 5 holds 3 and 4 and description 6 holds 3: renaming 3 to 4 deletes (5,
            // 3) and turns (6, 3) into (6, 4).
            DBEngine.Execute("DELETE FROM SOIL_DESCR_ADJ a WHERE a.SSA_ID = @p0 AND EXISTS (SELECT 1 FROM SOIL_DESCR_ADJ b WHERE b.SD_ID = a.SD_ID AND b.SSA_ID = @p1)", oldAdj, newAdj);
            DBEngine.Execute("UPDATE SOIL_DESCR_ADJ SET SSA_ID = @p0 WHERE SSA_ID = @p1", newAdj, oldAdj);
            // The old qualifier is only marked 'D', so LoadSoilSubkindADJ no longer shows it.
            if (deleteOld)
                DBEngine.Execute("UPDATE CL_SOIL_SUBKIND_ADJ SET STATUS = 'D' WHERE SSA_ID = @p0", oldAdj);
        }

        public static DataTable GetAdmDistricts()
        {
            return DBEngine.GetTable("SELECT ADM_ID, ADM_NAME FROM ADM_DISTRICT ORDER BY ADM_ID");
        }

        public static DataTable GetPrefikses()
        {
            return DBEngine.GetTable("SELECT PRF_ID, PRF_PRINT_NAME, PRF_SNAME_ST, PRF_STATUS FROM PREFIKS ORDER BY PRF_ID");
        }

        #endregion

        #region Textures

        /// <summary>
        /// Type 0 returns textures of every type.
        /// </summary>
        public static SyroNix.CL_SOIL.CL_TEXTUREDataTable GetTextures(int type)
        {
            return new SyroNix.CL_SOILTableAdapters.CL_TEXTURETableAdapter().GetActualData(type);
        }

        public static void DeleteTexture(int id)
        {
            // Rows of CL_TEXTURE_PATTERN for this id are not touched here.
            DBEngine.Execute("DELETE FROM CL_TEXTURE WHERE CLT_ID = @p0", id);
        }

        public static DataTable GetTexturePatterns(int id)
        {
            return DBEngine.GetTable("SELECT CLP_ORDER, CLP_PATTERN FROM CL_TEXTURE_PATTERN WHERE CLT_ID = @p0 ORDER BY CLP_ORDER", id);
        }

        /// <summary>Replaces the texture's patterns by the comma-separated list, in its order.</summary>
        public static void UpdateTexturePatterns(int id, string patternList)
        {
            // The old patterns are deleted first, then each part is inserted with CLP_ORDER 1, 2,
            // ... For "5,12" that gives (1, 5) and (2, 12). Each part must parse with
            // Convert.ToInt32, which allows surrounding spaces.
            DBEngine.Execute("DELETE FROM CL_TEXTURE_PATTERN WHERE CLT_ID = @p0", id);
            string[] patterns = patternList.Split(',');
            for (int i = 0; i < patterns.Length; i++)
                DBEngine.Execute("INSERT INTO CL_TEXTURE_PATTERN (CLT_ID, CLP_ORDER, CLP_PATTERN) VALUES (@p0, @p1, @p2)", id, i + 1, Convert.ToInt32(patterns[i]));
        }

        public static bool ExistsTextureName(string name, string id)
        {
            int cltId;
            int.TryParse(id, out cltId);
            // TryParse leaves cltId at 0 for an empty id, so a new texture is checked against
            // every texture not marked 'D' except one with id 0.
            return Convert.ToInt32(DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE WHERE STATUS <> 'D' AND lower(CLT_NAME) = lower(@p0) AND CLT_ID <> @p1", name, cltId)) > 0;
        }

        #endregion

        #region Conventional signs

        public static DataTable GetUslov()
        {
            return DBEngine.GetTable("SELECT CL_USL_ID, MARK_TYPE, CENTER_TYPE, CL_USL_NAME, NAME, MARK, STATUS, CREATOR, DATE_CR, MODIFIER, DATE_MODIF FROM CL_USLOV WHERE STATUS <> 'D' ORDER BY CL_USL_ID");
        }

        /// <summary>Updates the sign when it exists, otherwise inserts it with the given id; returns the id.</summary>
        public static string SaveUslov(string id, DataRow row, bool exists)
        {
            // The order of the values fixes the parameters in both statements: @p0 to @p5 are the
            // fields and @p6 is the id, which must be a decimal number.
            object[] values = { row["MARK_TYPE"], row["CENTER_TYPE"], row["CL_USL_NAME"], row["NAME"], row["MARK"], row["STATUS"], Convert.ToInt32(id) };
            // On update the server sets MODIFIER to current_user and DATE_MODIF to now(). On
            // insert the id comes from the caller, not from the database.
            if (exists)
                DBEngine.Execute("UPDATE CL_USLOV SET MARK_TYPE = @p0, CENTER_TYPE = @p1, CL_USL_NAME = @p2, NAME = @p3, MARK = @p4, STATUS = @p5, MODIFIER = current_user, DATE_MODIF = now() WHERE CL_USL_ID = @p6", values);
            else
                DBEngine.Execute("INSERT INTO CL_USLOV (MARK_TYPE, CENTER_TYPE, CL_USL_NAME, NAME, MARK, STATUS, CL_USL_ID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", values);
            // Returns the id that was passed in, unchanged.
            return id;
        }

        public static void DeleteUslov(DataRow row)
        {
            DBEngine.Execute("DELETE FROM CL_USLOV WHERE CL_USL_ID = @p0", Convert.ToInt32(row["CL_USL_ID"]));
        }

        /// <summary>Whether a sign with this sign type and centre type exists.</summary>
        public static bool CheckUslovRowValues(object markType, object centerType)
        {
            // Passing 0 as the id to skip makes every sign count, except one with id 0.
            return CheckUslovRowValues(markType, centerType, 0);
        }

        /// <summary>Whether a sign other than id has this sign type and centre type.</summary>
        public static bool CheckUslovRowValues(object markType, object centerType, object id)
        {
            // All three arguments go through Convert.ToInt32, so each must be convertible;
            // DBNull.Value makes it throw.
            return Convert.ToInt32(DBEngine.Scalar("SELECT COUNT(*) FROM CL_USLOV WHERE STATUS <> 'D' AND MARK_TYPE = @p0 AND CENTER_TYPE = @p1 AND CL_USL_ID <> @p2",
                Convert.ToInt32(markType), Convert.ToInt32(centerType), Convert.ToInt32(id))) > 0;
        }

        /// <summary>The largest value of the column, 0 for an empty table; the names may be written in brackets.</summary>
        public static int GetMaxTableID(string database, string table, string column)
        {
            // Brackets are removed, so database classif and table [CL_USLOV] give
            // classif.CL_USLOV. The names go into the SQL as given.
            string name = (database + "." + table).Replace("[", "").Replace("]", "");
            object max = DBEngine.Scalar("SELECT MAX(" + column + ") FROM " + name);
            // MAX over an empty table returns one NULL, which arrives as DBNull.Value and becomes
            // 0.
            return max == DBNull.Value ? 0 : Convert.ToInt32(max);
        }

        #endregion

        #region Geodetic networks

        public static DataTable GetNetWork()
        {
            return DBEngine.GetTable("SELECT ID, GN_NAME, GN_KIND, GN_TYPE, GN_CLASS, GN_RANK, CL_CS_ID, CLT_ID_ALT, GN_DENSITY, GN_ERROR_XY, GN_ERROR_H, GN_NOTE FROM CL_NETWORK ORDER BY ID");
        }

        /// <summary>Updates the network when it exists, otherwise inserts it; returns its id.</summary>
        public static string SaveNetWork(DataRow row, bool exists)
        {
            // When exists is false the row is inserted, and the database supplies ID.
            return SaveRow("CL_NETWORK", "ID", row, !exists);
        }

        public static void DeleteNetWork(DataRow row)
        {
            // A new row that was never saved has no ID and nothing stored.
            if (row["ID"] != DBNull.Value)
                DBEngine.Execute("DELETE FROM CL_NETWORK WHERE ID = @p0", Convert.ToInt32(row["ID"]));
        }

        public static DataTable GetCoordsNetWork()
        {
            return DBEngine.GetTable("SELECT ID, CS_NAME FROM CL_COORD_SYSTEM ORDER BY ID");
        }

        #endregion

        #region Calculation tables

        public static DataTable GetSandValues()
        {
            // SELECT * makes the grid's columns follow the table's columns. SaveRow later writes
            // back every column of that table except the key.
            return DBEngine.GetTable("SELECT * FROM CL_SAND_VALUES ORDER BY SV_ID");
        }

        public static DataTable GetNelSoilValues()
        {
            return DBEngine.GetTable("SELECT * FROM CL_NEL_SOIL_VALUES ORDER BY NSV_ID");
        }

        public static DataTable GetNelSoilDefValues()
        {
            return DBEngine.GetTable("SELECT * FROM CL_NEL_SOIL_DEF_VALUES ORDER BY NSV_DEF_ID");
        }

        public static void Save_Sand_Values(DataRow row, bool isNew)
        {
            SaveRow("CL_SAND_VALUES", "SV_ID", row, isNew);
        }

        public static void Save_Nel_Soil_Values(DataRow row, bool isNew)
        {
            SaveRow("CL_NEL_SOIL_VALUES", "NSV_ID", row, isNew);
        }

        public static void Save_Nel_Soil_Def_Values(DataRow row, bool isNew)
        {
            SaveRow("CL_NEL_SOIL_DEF_VALUES", "NSV_DEF_ID", row, isNew);
        }

        public static void Delete_Sand_Values(string id)
        {
            // A new row that was never saved has no key and nothing stored; so in the two below.
            if (id.Length > 0)
                DBEngine.Execute("DELETE FROM CL_SAND_VALUES WHERE SV_ID = @p0", Convert.ToInt32(id));
        }

        public static void Delete_Nel_Soil_Values(string id)
        {
            if (id.Length > 0)
                DBEngine.Execute("DELETE FROM CL_NEL_SOIL_VALUES WHERE NSV_ID = @p0", Convert.ToInt32(id));
        }

        public static void Delete_Nel_Soil_Def_Values(string id)
        {
            if (id.Length > 0)
                DBEngine.Execute("DELETE FROM CL_NEL_SOIL_DEF_VALUES WHERE NSV_DEF_ID = @p0", Convert.ToInt32(id));
        }

        #endregion

        /// <summary>
        /// Inserts the row's columns (all but the key, which the database gives) or updates them by the key;
        /// returns the key.
        /// </summary>
        private static string SaveRow(string table, string key, DataRow row, bool insert)
        {
            // Every column of the row's table except the key is written, in table order, so the
            // table must hold only database columns. For columns SV_ID, A, B with key SV_ID, the
            // insert writes A and B as @p0 and @p1 and returns SV_ID.
            var names = new List<string>();
            var values = new List<object>();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (column.ColumnName == key) continue;
                names.Add(column.ColumnName);
                values.Add(row[column]);
            }
            using (NpgsqlConnection connection = DBEngine.GetConnection())
            {
                if (insert)
                    return DBEngine.Insert(connection, table, names, values, key).ToString();
                // The update matches on the row's current key value; the number of rows changed is
                // not checked.
                DBEngine.Update(connection, table, names, values, key, row[key]);
            }
            // After an update, the key returned is the row's own key as text.
            return row[key].ToString();
        }
    }
}
