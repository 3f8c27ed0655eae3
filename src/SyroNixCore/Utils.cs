using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace SyroNixCore
{
    /// <summary>
    /// Classifier structures, their terms and the import of soil classifiers.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The attribute elements of a classifier structure (a run of sibling elements).
        /// </summary>
        private static XmlNodeList GetAttributes(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<attrs>" + xml + "</attrs>");
            return document.DocumentElement.ChildNodes;
        }

        private static string GetAttribute(XmlNode node, string name)
        {
            return node.Attributes[name] == null ? null : node.Attributes[name].Value;
        }

        public static string GetMainAttributeCode(string xml)
        {
            foreach (XmlNode node in GetAttributes(xml))
                if (GetAttribute(node, "main") != "0")
                    return GetAttribute(node, "code");
            return null;
        }

        /// <summary>
        /// Replaces the grid's columns by one per attribute of the structure (caption = name, field = code)
        /// and a hidden CLT_ID; a text attribute's maxlen limits typing.
        /// </summary>
        public static void GetClassifierColumns(GridColumnCollection columns, string xml)
        {
            columns.Clear();
            GridColumn id = new GridColumn { FieldName = "CLT_ID", Name = "colCLT_ID", Caption = "CLT_ID" };
            columns.Add(id);
            foreach (XmlNode node in GetAttributes(xml))
            {
                GridColumn column = new GridColumn { FieldName = GetAttribute(node, "code"), Name = "col" + GetAttribute(node, "code"), Caption = GetAttribute(node, "name") };
                string maxlen = GetAttribute(node, "maxlen");
                if (GetAttribute(node, "type") == "S" && !string.IsNullOrEmpty(maxlen))
                    column.ColumnEdit = new RepositoryItemTextEdit { MaxLength = Convert.ToInt32(maxlen) };
                columns.Add(column);
                column.VisibleIndex = columns.Count - 2;
            }
        }

        /// <summary>
        /// The terms of classifier clId: CLT_ID and one column per attribute of the structure xml.
        /// </summary>
        public static DataTable GetTermins(string xml, string clId)
        {
            DataTable table = new DataTable();
            table.Columns.Add("CLT_ID", typeof(int));
            foreach (XmlNode node in GetAttributes(xml))
            {
                DataColumn column = table.Columns.Add(GetAttribute(node, "code"), GetAttribute(node, "type") == "N" ? typeof(decimal) : typeof(string));
                if (GetAttribute(node, "main") != "0")
                    column.ExtendedProperties["main"] = true;
            }
            DataRow row = null;
            foreach (DataRow value in DBHelper.GetTerminValues(Convert.ToInt32(clId)).Rows)
            {
                if (row == null || !row["CLT_ID"].Equals(value["CLT_ID"]))
                {
                    row = table.NewRow();
                    row["CLT_ID"] = value["CLT_ID"];
                    table.Rows.Add(row);
                }
                string code = value["CODE"].ToString();
                if (table.Columns.Contains(code) && value["VAL"] != DBNull.Value)
                    row[code] = Convert.ChangeType(value["VAL"], table.Columns[code].DataType, CultureInfo.InvariantCulture);
            }
            table.AcceptChanges();
            return table;
        }

        public static DataTable GetTermins(string clId)
        {
            return GetTermins(DBHelper.GetStructFromClType(clId), clId);
        }

        /// <summary>
        /// The terms of classifier clId; with addEmptyRow an empty first row (null CLT_ID) clears a lookup.
        /// </summary>
        public static DataTable GetTermins(decimal clId, bool addEmptyRow)
        {
            DataTable table = GetTermins(clId.ToString(CultureInfo.InvariantCulture));
            if (addEmptyRow)
            {
                table.Rows.InsertAt(table.NewRow(), 0);
                table.AcceptChanges();
            }
            return table;
        }

        /// <summary>
        /// Inserts or updates the term of the row with all its attribute values and returns its CLT_ID, or ""
        /// with the reason in DBHelper.LastErrorMessage.
        /// </summary>
        public static string SetTermin(string clId, DataRowView row)
        {
            try
            {
                var values = new Dictionary<string, object>();
                foreach (DataColumn column in row.Row.Table.Columns)
                    if (column.ColumnName != "CLT_ID")
                        values[column.ColumnName] = row[column.ColumnName];
                return DBHelper.SaveTermin(Convert.ToInt32(clId), row["CLT_ID"].ToString(), values);
            }
            catch (Exception ex)
            {
                DBHelper.LastErrorMessage = ex.Message;
                return "";
            }
        }

        /// <summary>Trims the term and collapses its inner white space.</summary>
        public static string CorrectTermin(string termin)
        {
            return Regex.Replace(termin.Trim(), @"\s+", " ");
        }

        /// <summary>
        /// The soil classifier tables a FOD file may update, with the name column that finds a record.
        /// </summary>
        private static readonly Dictionary<string, string> FodTables = new Dictionary<string, string>
        {
            { "CL_SOIL_SUBKIND_ADJ", "SSA_NAME" },
            { "CL_TEXTURE", "CLT_NAME" }
        };

        /// <summary>
        /// Updates the soil classifiers from a FOD file: each child of the root FOD names a table and holds
        /// ROW elements whose attributes are column values. A row whose name exists, in any case, updates that record,
        /// another is inserted. Each table is one step of the import's protocol; a file that is not a FOD
        /// is logged as an error and gives false.
        /// </summary>
        public static bool UpdateSoilClassifiers(string fileName, FormularFODClassifImport import)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(fileName);
                if (document.DocumentElement.Name != "FOD")
                    throw new XmlException("корневой элемент не FOD");
            }
            catch (XmlException ex)
            {
                import.LogRecordAdd(string.Format("Ошибка: файл '{0}' не является ФОД: {1}", System.IO.Path.GetFileName(fileName), ex.Message), false);
                import.LogRecordSetValues(import.iStep, null, DateTime.MinValue, DateTime.MinValue, 0);
                return false;
            }
            foreach (XmlNode table in document.DocumentElement.ChildNodes)
            {
                if (table.NodeType != XmlNodeType.Element)
                    continue;
                string key;
                if (!FodTables.TryGetValue(table.Name, out key))
                {
                    import.LogRecordAdd(string.Format("Ошибка: неизвестный классификатор {0}", table.Name), false);
                    import.LogRecordSetValues(import.iStep, null, DateTime.MinValue, DateTime.MinValue, 0);
                    continue;
                }
                import.LogRecordAdd(string.Format("Обновление классификатора {0}", table.Name), true);
                DataTable schema = DBEngine.GetTable("SELECT * FROM " + table.Name + " WHERE 1 = 0");
                foreach (XmlNode row in table.SelectNodes("ROW"))
                    UpdateFodRow(table.Name, key, schema, row);
                import.LogRecordCloseStep();
            }
            return true;
        }

        private static void UpdateFodRow(string table, string key, DataTable schema, XmlNode row)
        {
            var names = new List<string>();
            var values = new List<object>();
            foreach (XmlAttribute attribute in row.Attributes)
            {
                string name = attribute.Name.ToUpperInvariant();
                if (!schema.Columns.Contains(name) || name == schema.Columns[0].ColumnName)
                    continue;
                Type type = schema.Columns[name].DataType;
                names.Add(name);
                if (type == typeof(bool))
                    values.Add(attribute.Value == "1" || attribute.Value.ToLowerInvariant() == "true");
                else
                    values.Add(Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture));
            }
            object keyValue = values[names.IndexOf(key)];
            object id = DBEngine.Scalar("SELECT MIN(" + schema.Columns[0].ColumnName + ") FROM " + table + " WHERE STATUS <> 'D' AND lower(" + key + ") = lower(@p0)", keyValue);
            using (Npgsql.NpgsqlConnection connection = DBEngine.GetConnection())
            {
                if (id != DBNull.Value)
                    DBEngine.Update(connection, table, names, values, schema.Columns[0].ColumnName, id);
                else
                    DBEngine.Insert(connection, table, names, values, null);
            }
        }
    }
}
