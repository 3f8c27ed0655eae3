/*
 * Shows the network records in an editable grid and keeps them in sync with the database through
 * DBHelper. On Load the table is fetched and bound, the cell editors are filled from term lists,
 * and the row context menu is built and stored in the menu field. The popup handler reads that
 * field, so it depends on Load having run first. Each committed row edit is saved by RowUpdated,
 * which writes the returned id back into the row. Validation blocks rows that have empty required
 * fields, and the navigator asks for confirmation before a delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using SyroNixCore;

namespace SyroNix
{
    public partial class CL_NetWork : Form
    {
        #region Жизненный цикл

        public CL_NetWork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: rows are bound first, then the editors are filled, then the menu is
        /// built. GetRowMenu gets GetNetWork to reload and DeleteNetWork to remove rows.
        /// </summary>
        private void CL_NetWork_Load(object sender, EventArgs e)
        {
            DataTable dt = DBHelper.GetNetWork();
            grNetWork.DataSource = dt;
            Load_Repositories();

            menu = GridHelper.GetRowMenu(viewNetWork, new GridHelper.GetDataSource(DBHelper.GetNetWork),
                                         new GridHelper.DoIt(DBHelper.DeleteNetWork));
        }

        #endregion

        #region События таблицы

        private void viewNetWork_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // The cast holds only while the grid is bound to a DataTable, as Load sets up.
            DataRow row = ((DataRowView)e.Row).Row;
            if (row == null) return;

            bool exists = true;
            // A negative handle means the row is not yet a data row, so exists is false; any
            // handle of zero or more passes true. SaveNetWork returns the id as a string, and it
            // is written back so the row matches its database record.
            if (e.RowHandle < 0) exists = false;

            string id = DBHelper.SaveNetWork(row, exists);
            // A string from SaveNetWork that is not numeric makes Convert.ToInt32 throw, and the
            // row then keeps its old ID.
            row["ID"] = Convert.ToInt32(id);
        }

        /// <summary>
        /// Scans every view row and keeps the last match, so duplicates resolve to the lowest row.
        /// Example: IDs 5, 7, 9 and ID 7 give row 1, which is focused and scrolled to the top.
        /// Equals compares boxed values, so a long or decimal 7 in the cell would not match an int
        /// 7.
        /// </summary>
        private static void LocateFocusRowByID(GridControl Grid, int ID)
        {
            if (ID == 0 || Grid.DataSource == null) return;

            // BeginUpdate and EndUpdate hold repaints until focus and scroll are both set.
            Grid.BeginUpdate();
            GridView view = (GridView)Grid.DefaultView;
            // Focus lands on the row that holds the record ID; without one it stays where it is.
            int rowIndex = view.FocusedRowHandle;
            for (int i = 0; i < view.RowCount; i++)
                if (Equals(view.GetRowCellValue(i, "ID"), ID))
                    rowIndex = i;
            view.FocusedRowHandle = rowIndex;
            view.TopRowIndex = rowIndex;
            Grid.EndUpdate();
        }

        /// <summary>
        /// Both GN_NAME and CL_CS_ID are checked. DBNull.ToString() is empty, so database nulls
        /// fail too. If both are empty, focus ends on CL_CS_ID because the loop overwrites the
        /// first choice.
        /// </summary>
        private void viewNetWork_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            List<string> columns = new List<string>();
            columns.Add("GN_NAME");
            columns.Add("CL_CS_ID");

            foreach (string col in columns)
            {
                if (viewNetWork.GetFocusedRowCellValue(col).ToString().Length == 0)
                {
                    e.ErrorText = "Не введено значение обязательного поля";
                    viewNetWork.FocusedColumn = viewNetWork.Columns[col];
                    e.Valid = false;
                }
            }
        }

        private void viewNetWork_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }

        private void grNetWork_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Skips non-data focus, such as the auto filter row turned on in the designer, whose
            // handle is negative. An empty grid passes because DataRowCount is 0.
            if (viewNetWork.DataRowCount != 0 && viewNetWork.FocusedRowHandle < 0)
                return;

            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление",
                                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Yes keeps Handled false, so the navigator's own Remove action still runs. No
                    // sets Handled to true, which cancels that action.
                    GridHelper.RemoveGridRow(grNetWork, null, new GridHelper.DoIt(DBHelper.DeleteNetWork));
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Uses the same guard as the navigator. The menu object is shared between shows, so the
        /// first item is disabled only while no data row is focused and is enabled again after
        /// ShowPopupMenu.
        /// </summary>
        private void viewNetWork_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (viewNetWork.DataRowCount != 0 && viewNetWork.FocusedRowHandle < 0)
                return;

            if (viewNetWork.GetFocusedDataRow() == null)
            {
                menu.Items[0].Enabled = false;
            }

            grNetWork.MenuManager.ShowPopupMenu(menu, grNetWork, e.Point);

            if (viewNetWork.GetFocusedDataRow() == null)
            {
                menu.Items[0].Enabled = true;
            }
        }

        #endregion

        #region Справочники

        /// <summary>
        /// Each editor shows a row only when the item Value equals the cell value in both type and
        /// content. GN_TYPE, GN_KIND and the heights list keep the raw CLT_ID object, TYPE1 stores
        /// strings, and COORD stores ints. Convert.ToByte throws OverflowException for an enum
        /// value above 255.
        /// </summary>
        private void Load_Repositories()
        {
            // Комбо «Тип»
            this.repComboBox_GN_TYPE.BeginUpdate();
            foreach (DataRow row in Utils.GetTermins(Convert.ToByte((int)Consts.CL_Types.TypeUnivers).ToString()).Rows)
            {
                var item = new ImageComboBoxItem();
                item.Description = row["name"].ToString();
                item.Value = row["CLT_ID"];
                this.repComboBox_GN_TYPE.Items.Add(item);
            }
            this.repComboBox_GN_TYPE.EndUpdate();

            // Комбо «Вид»
            this.repComboBox_GN_KIND.BeginUpdate();
            foreach (DataRow row in Utils.GetTermins(Convert.ToByte((int)Consts.CL_Types.TypeGS).ToString()).Rows)
            {
                var item = new ImageComboBoxItem();
                item.Description = row["name"].ToString();
                item.Value = row["CLT_ID"];
                this.repComboBox_GN_KIND.Items.Add(item);
            }
            this.repComboBox_GN_KIND.EndUpdate();

            // Классы и разряды
            this.repGrGN_CLASSRANK.BeginUpdate();
            this.repGrGN_CLASSRANK.DisplayMember = "name_center";

            // CLT_ID is added but hidden because it is the ValueMember the lookup stores in
            // GN_CLASS and GN_RANK.
            GridColumn colID = this.repositoryItemGridLookUpEdit1View.Columns.AddField("CLT_ID");
            colID.VisibleIndex = 0;
            colID.Caption = "id";
            colID.Visible = false;

            GridColumn colName = this.repositoryItemGridLookUpEdit1View.Columns.AddField("name_center");
            colName.VisibleIndex = 2;
            colName.Caption = "Наименование";

            GridColumn colType = this.repositoryItemGridLookUpEdit1View.Columns.AddField("type_center");
            colType.VisibleIndex = 3;
            colType.Caption = "Тип сети";

            // Типы сетей
            this.repComboBox_GN_TYPE1.BeginUpdate();
            // Uses the same term list as the Тип combo, but stores the values as strings. Those
            // values match type_center cells only when the cells hold strings.
            foreach (DataRow row in Utils.GetTermins(Convert.ToByte((int)Consts.CL_Types.TypeUnivers).ToString()).Rows)
            {
                var item = new ImageComboBoxItem();
                item.Description = row["name"].ToString();
                item.Value = row["CLT_ID"].ToString();
                this.repComboBox_GN_TYPE1.Items.Add(item);
            }
            this.repComboBox_GN_TYPE1.EndUpdate();

            colType.ColumnEdit = this.repComboBox_GN_TYPE1;

            // The data source is attached after the columns and their editor exist, and before
            // EndUpdate.
            this.repGrGN_CLASSRANK.DataSource = Utils.GetTermins(12, true);
            this.repGrGN_CLASSRANK.EndUpdate();

            // Системы координат
            this.repComboBox_COORD.BeginUpdate();
            foreach (DataRow row in DBHelper.GetCoordsNetWork().Rows)
            {
                var item = new ImageComboBoxItem();
                item.Description = row["CS_NAME"].ToString();
                // ID is converted to int so that items compare equal to int values in CL_CS_ID.
                item.Value = Convert.ToInt32(row["ID"]);
                this.repComboBox_COORD.Items.Add(item);
            }
            this.repComboBox_COORD.EndUpdate();

            // Системы высот
            this.repHCombo.BeginUpdate();
            foreach (DataRow row in Utils.GetTermins(Convert.ToByte((int)Consts.CL_Types.TypeHP).ToString()).Rows)
            {
                var item = new ImageComboBoxItem();
                item.Description = row["name"].ToString();
                item.Value = row["CLT_ID"];
                this.repHCombo.Items.Add(item);
            }
            this.repHCombo.EndUpdate();
        }

        #endregion
    }
}
