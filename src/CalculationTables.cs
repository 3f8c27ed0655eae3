/*
 * Shows three editable reference tables read through DBHelper and a page of seven read-only
 * diagram images. Each table follows the same cycle. Load binds the grid to a fresh query, adds
 * length-limited text editors and builds a two-item row menu. ValidateRow blocks rows that lack
 * required text. RowUpdated asks whether to save, then either passes the row to the matching
 * DBHelper save method and rebinds the grid, or rolls the row back. Deletes come from the row menu
 * or the navigator's Remove button and go through one Remove...Row method per table, which
 * confirms, deletes by the row's ID column and reloads. The row menus exist only after Load has
 * run, and the popup handlers depend on them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using SyroNixCore;
using DRARARO_Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;

namespace SyroNix
{
    public partial class CalculationTables : DevExpress.XtraEditors.XtraForm
    {
        public CalculationTables()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills all three grids and the diagram page in one pass, so every database read and image
        /// load happens before the form is first shown.
        /// </summary>
        private void CalculationTables_Load(object sender, EventArgs e)
        {
            grdSandValues.DataSource = DBHelper.GetSandValues();

            // The editor variable gets a fresh RepositoryItemTextEdit for each column. Reusing one
            // object would give every column that shares it the last MaxLength set.
            RepositoryItemTextEdit editor = new RepositoryItemTextEdit();
            editor.MaxLength = 200;
            this.viewSandValues.Columns["SANDS"].ColumnEdit = editor;
            editor = new RepositoryItemTextEdit();
            // A limit of 1 lets the notation cell hold a single character.
            editor.MaxLength = 1;
            this.viewSandValues.Columns["VAL_NOTATION"].ColumnEdit = editor;

            // The same binding and editor pattern repeats for the second table, with a
            // 100-character limit on the range text.
            grdNelSoilValues.DataSource = DBHelper.GetNelSoilValues();

            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 200;
            this.viewNelSoilValues.Columns["SOIL_NAME"].ColumnEdit = editor;
            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 100;
            this.viewNelSoilValues.Columns["IL_VAL_RANGE"].ColumnEdit = editor;
            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 1;
            this.viewNelSoilValues.Columns["VAL_NOTATION"].ColumnEdit = editor;

            // The third table limits age, origin and range to 100 characters and the name to 200;
            // it sets no editor for a notation column.
            grdNelSoilDefValues.DataSource = DBHelper.GetNelSoilDefValues();

            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 100;
            this.viewNelSoilDefValues.Columns["SOIL_AGE"].ColumnEdit = editor;
            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 100;
            this.viewNelSoilDefValues.Columns["SOIL_ORIGIN"].ColumnEdit = editor;
            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 200;
            this.viewNelSoilDefValues.Columns["SOIL_NAME"].ColumnEdit = editor;
            editor = new RepositoryItemTextEdit();
            editor.MaxLength = 100;
            this.viewNelSoilDefValues.Columns["IL_VAL_RANGE"].ColumnEdit = editor;

            // The menu holds delete first and add second. BeginGroup on the add item draws a
            // separator above it. The popup handler shows this menu through the grid's
            // MenuManager, which is why barManager1 is assigned right after.
            rowMenuSandValues = new GridViewMenu(this.viewSandValues);
            DXMenuItem menuItem1 = new DXMenuItem("удалить строку");
            DXMenuItem menuItem2 = new DXMenuItem("добавить строку");
            menuItem1.Click += viewSandValuesDeleteItemClick;
            menuItem2.Click += viewSandValuesAddItemClick;
            menuItem2.Image = CommonUtils.GetImage(CommonUtils.ImageType.AddRow);
            menuItem1.Image = CommonUtils.GetImage(CommonUtils.ImageType.DelRow);
            rowMenuSandValues.Items.Add(menuItem1);
            menuItem2.BeginGroup = true;
            rowMenuSandValues.Items.Add(menuItem2);
            this.grdSandValues.MenuManager = barManager1;

            // Same menu layout as the first table, wired to this table's own add and delete
            // handlers.
            rowMenuNelSoilValues = new GridViewMenu(this.viewNelSoilValues);
            menuItem1 = new DXMenuItem("удалить строку");
            menuItem2 = new DXMenuItem("добавить строку");
            menuItem1.Click += viewNelSoilValuesDeleteItemClick;
            menuItem2.Click += viewNelSoilValuesAddItemClick;
            menuItem2.Image = CommonUtils.GetImage(CommonUtils.ImageType.AddRow);
            menuItem1.Image = CommonUtils.GetImage(CommonUtils.ImageType.DelRow);
            rowMenuNelSoilValues.Items.Add(menuItem1);
            menuItem2.BeginGroup = true;
            rowMenuNelSoilValues.Items.Add(menuItem2);
            this.grdNelSoilValues.MenuManager = barManager1;

            // Same menu layout again, for the third table.
            rowMenuNelSoilDefValues = new GridViewMenu(this.viewNelSoilDefValues);
            menuItem1 = new DXMenuItem("удалить строку");
            menuItem2 = new DXMenuItem("добавить строку");
            menuItem1.Click += viewNelSoilDefValuesDeleteItemClick;
            menuItem2.Click += viewNelSoilDefValuesAddItemClick;
            menuItem2.Image = CommonUtils.GetImage(CommonUtils.ImageType.AddRow);
            menuItem1.Image = CommonUtils.GetImage(CommonUtils.ImageType.DelRow);
            rowMenuNelSoilDefValues.Items.Add(menuItem1);
            menuItem2.BeginGroup = true;
            rowMenuNelSoilDefValues.Items.Add(menuItem2);
            this.grdNelSoilDefValues.MenuManager = barManager1;

            // Slots 0 to 6 of the returned array map to peE1 to peE7, so the array must hold at
            // least seven entries or indexing throws IndexOutOfRangeException. pe_Click later
            // reads each image's Tag as a file name.
            System.Drawing.Image[] imgs = CommonUtils.GetDiagrams();
            peE1.Image = imgs[0];
            peE2.Image = imgs[1];
            peE3.Image = imgs[2];
            peE4.Image = imgs[3];
            peE5.Image = imgs[4];
            peE6.Image = imgs[5];
            peE7.Image = imgs[6];
        }

        /// <summary>
        /// Only row menus are replaced; clicks on column headers, footers or empty space fall
        /// through to the grid's own behaviour.
        /// </summary>
        private void viewSandValues_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Row) return;
            // The new-item row has not been saved yet, so it has no ID to delete; the custom menu
            // is not shown there.
            if (((System.Data.DataRowView)this.viewSandValues.GetFocusedRow()).IsNew) return;

            // e.Point is relative to the grid, which is why the grid control is passed as the
            // owner.
            this.grdSandValues.MenuManager.ShowPopupMenu(rowMenuSandValues, this.grdSandValues, e.Point);
        }

        private void viewNelSoilValues_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Same filtering as the first table's handler.
            if (e.MenuType != GridMenuType.Row) return;
            if (((System.Data.DataRowView)this.viewNelSoilValues.GetFocusedRow()).IsNew) return;

            this.grdNelSoilValues.MenuManager.ShowPopupMenu(rowMenuNelSoilValues, this.grdNelSoilValues, e.Point);
        }

        private void viewNelSoilDefValues_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Same filtering as the first table's handler.
            if (e.MenuType != GridMenuType.Row) return;
            if (((System.Data.DataRowView)this.viewNelSoilDefValues.GetFocusedRow()).IsNew) return;

            this.grdNelSoilDefValues.MenuManager.ShowPopupMenu(rowMenuNelSoilDefValues, this.grdNelSoilDefValues, e.Point);
        }

        private void viewSandValuesAddItemClick(object sender, EventArgs e)
        {
            // Only opens a new row in the view; the database insert happens later in RowUpdated,
            // once the user leaves the row.
            this.viewSandValues.AddNewRow();
        }

        private void viewSandValuesDeleteItemClick(object sender, EventArgs e)
        {
            // Shares one delete path with the navigator Remove button.
            this.RemoveSandValuesRow();
        }

        private void viewNelSoilValuesAddItemClick(object sender, EventArgs e)
        {
            this.viewNelSoilValues.AddNewRow();
        }

        private void viewNelSoilValuesDeleteItemClick(object sender, EventArgs e)
        {
            this.RemoveNelSoilValuesRow();
        }

        private void viewNelSoilDefValuesAddItemClick(object sender, EventArgs e)
        {
            this.viewNelSoilDefValues.AddNewRow();
        }

        private void viewNelSoilDefValuesDeleteItemClick(object sender, EventArgs e)
        {
            this.RemoveNelSoilDefValuesRow();
        }

        /// <summary>
        /// All seven picture edits share this handler, so sender tells which image was clicked. A
        /// picture with no image does nothing.
        /// </summary>
        private void pe_Click(object sender, EventArgs e)
        {
            if (((DevExpress.XtraEditors.PictureEdit)sender).Image == null) return;
            // The image Tag holds a file name. Process.Start opens it with whatever program the
            // shell associates with that file type.
            string fName = ((DevExpress.XtraEditors.PictureEdit)sender).Image.Tag.ToString();
            // Process.Start raises Win32Exception, for example when no application is associated
            // with the file. That case becomes a warning; other exceptions are not caught here.
            try { System.Diagnostics.Process.Start(fName); }
            catch (System.ComponentModel.Win32Exception) { ShowMessage.ShowWarning("Не найдено программы для просмотра изображений."); }
        }
        #region SandValues

        //Обновление источника данных SandValues
        private void viewSandValues_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Runs after the grid commits an edited or new row. Answering No leaves the database
            // untouched.
            if (System.Windows.Forms.DialogResult.Yes == ShowMessage.ShowYesNo("Сохранить изменения?", "Сохранение"))
            {
                // IsNewItemRow tells the save method whether the row is new or existing. The grid
                // is then rebound to a fresh query instead of keeping the edited DataTable, so it
                // shows what the database now holds.
                DBHelper.Save_Sand_Values(((System.Data.DataRowView)e.Row).Row, this.viewSandValues.IsNewItemRow(e.RowHandle));
                grdSandValues.DataSource = DBHelper.GetSandValues();
            }
            else
                ((System.Data.DataRowView)e.Row).Row.RejectChanges();
        }

        /// <summary>
        /// Only SANDS is required. The as-string cast turns a non-string value such as DBNull into
        /// null, which counts as empty. Setting e.Valid to false keeps the user on the row and
        /// shows ErrorText.
        /// </summary>
        private void viewSandValues_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            if (string.IsNullOrEmpty(((this.viewSandValues.GetRowCellValue(e.RowHandle, this.viewSandValues.Columns["SANDS"])) as string))) 
            { e.ErrorText = "Не введено значение обязательного поля \"Пески\".\n"; e.Valid = false; }
        }

        //Удаление строки таблицы SandValues
        private void RemoveSandValuesRow()
        {
            // GetFocusedDataRow returns null when nothing is focused, for example in an empty
            // grid. The user gets a prompt instead of a delete.
            if (this.viewSandValues.GetFocusedDataRow() == null) { ShowMessage.ShowOK("Выберите строку для удаления.", "Удаление строки"); return; }
            if (System.Windows.Forms.DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Deletes by SV_ID converted to text, then rebinds the grid, because the bound
                // table was not changed locally.
                DBHelper.Delete_Sand_Values(this.viewSandValues.GetFocusedRowCellValue("SV_ID").ToString());
                grdSandValues.DataSource = DBHelper.GetSandValues();
            }
        }

        //Удаление строки таблицы SandValues при нажатии на кнопку навигатора таблицы
        private void grdSandValues_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Setting Handled suppresses the grid's built-in removal, so every navigator delete
            // goes through the confirmation and the database delete above.
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove) { RemoveSandValuesRow(); e.Handled = true; }
        }
        #endregion

        #region NelSoilValues

        //Обновление источника данных NelSoilValues
        private void viewNelSoilValues_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Same save-or-reject flow as the sand table, using this table's save and load
            // methods.
            if (System.Windows.Forms.DialogResult.Yes == ShowMessage.ShowYesNo("Сохранить изменения?", "Сохранение"))
            {
                DBHelper.Save_Nel_Soil_Values(((System.Data.DataRowView)e.Row).Row, this.viewNelSoilValues.IsNewItemRow(e.RowHandle));
                grdNelSoilValues.DataSource = DBHelper.GetNelSoilValues();
            }
            else
                ((System.Data.DataRowView)e.Row).Row.RejectChanges();
        }

        /// <summary>
        /// Two required fields are checked here.
        /// </summary>
        private void viewNelSoilValues_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            string soilName = (this.viewNelSoilValues.GetRowCellValue(e.RowHandle, this.viewNelSoilValues.Columns["SOIL_NAME"]) as string);
            string ValRange = (this.viewNelSoilValues.GetRowCellValue(e.RowHandle, this.viewNelSoilValues.Columns["IL_VAL_RANGE"]) as string);
            // Both checks always run, so when both cells are empty the second message overwrites
            // the first. For example, an empty name and an empty range show only the range
            // message, and the row stays invalid either way.
            if (string.IsNullOrEmpty(soilName)) { e.ErrorText = "Не введено значение обязательного поля \"Наименование грунтов\".\n"; e.Valid = false; }
            if (string.IsNullOrEmpty(ValRange)) { e.ErrorText = "Не введено значение обязательного поля \"Пределы значений показателя текучести\".\n"; e.Valid = false; }
        }

        //Удаление строки таблицы NelSoilValues
        private void RemoveNelSoilValuesRow()
        {
            // Same focus check as the sand table.
            if (this.viewNelSoilValues.GetFocusedDataRow() == null) { ShowMessage.ShowOK("Выберите строку для удаления.", "Удаление строки"); return; }
            if (System.Windows.Forms.DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Uses NSV_ID as the key for the delete.
                DBHelper.Delete_Nel_Soil_Values(this.viewNelSoilValues.GetFocusedRowCellValue("NSV_ID").ToString());
                grdNelSoilValues.DataSource = DBHelper.GetNelSoilValues();
            }
        }

        //Удаление строки таблицы NelSoilValues при нажатии на кнопку навигатора таблицы
        private void grdNelSoilValues_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Same navigator interception as the sand table.
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove) { RemoveNelSoilValuesRow(); e.Handled = true; }
        }
        #endregion

        #region NelSoilDefValues

        //Обновление источника данных NelSoilDefValues
        private void viewNelSoilDefValues_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Same save-or-reject flow, using this table's save and load methods.
            if (System.Windows.Forms.DialogResult.Yes == ShowMessage.ShowYesNo("Сохранить изменения?", "Сохранение"))
            {
                DBHelper.Save_Nel_Soil_Def_Values(((System.Data.DataRowView)e.Row).Row, this.viewNelSoilDefValues.IsNewItemRow(e.RowHandle));
                grdNelSoilDefValues.DataSource = DBHelper.GetNelSoilDefValues();
            }
            else
                ((System.Data.DataRowView)e.Row).Row.RejectChanges();
        }

        /// <summary>
        /// Same two required fields as the second table. When both are empty, only the range
        /// message is shown.
        /// </summary>
        private void viewNelSoilDefValues_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            string soilName = (this.viewNelSoilDefValues.GetRowCellValue(e.RowHandle, this.viewNelSoilDefValues.Columns["SOIL_NAME"]) as string);
            string ValRange = (this.viewNelSoilDefValues.GetRowCellValue(e.RowHandle, this.viewNelSoilDefValues.Columns["IL_VAL_RANGE"]) as string);
            if (string.IsNullOrEmpty(soilName)) { e.ErrorText = "Не введено значение обязательного поля \"Наименование грунтов\".\n"; e.Valid = false; }
            if (string.IsNullOrEmpty(ValRange)) { e.ErrorText = "Не введено значение обязательного поля \"Пределы значений показателя текучести\".\n"; e.Valid = false; }
        }

        //Удаление строки таблицы NelSoilDefValues
        private void RemoveNelSoilDefValuesRow()
        {
            // Same focus check as the other tables.
            if (this.viewNelSoilDefValues.GetFocusedDataRow() == null) { ShowMessage.ShowOK("Выберите строку для удаления.", "Удаление строки"); return; }
            if (System.Windows.Forms.DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Uses NSV_DEF_ID as the key for the delete.
                DBHelper.Delete_Nel_Soil_Def_Values(this.viewNelSoilDefValues.GetFocusedRowCellValue("NSV_DEF_ID").ToString());
                grdNelSoilDefValues.DataSource = DBHelper.GetNelSoilDefValues();
            }
        }

        //Удаление строки таблицы NelSoilDefValues при нажатии на кнопку навигатора таблицы
        private void grdNelSoilDefValues_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Same navigator interception, routing Remove to this table's delete method.
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove) { RemoveNelSoilDefValuesRow(); e.Handled = true; }
        }
        #endregion
    }
}
