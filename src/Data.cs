using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using SyroNixCore;
using DRARARO_Utils;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraEditors.Repository;

namespace SyroNix
{
    /// <summary>
    /// Окно для ввода/редактирования классификаторов
    /// </summary>
    public partial class Data : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The structure string and the code are set when a classifier gets focus, and every reload
        /// of the terms grid uses them.
        /// </summary>
        private string xml; // Строка структуры классификатора для вывода терминов
        private string cl_id; // код классификатора для загрузки терминов
        private GridViewMenu rowMenu;
        /// <summary>
        /// Set after a new row has been saved. It makes the next RowUpdated skip the save prompt.
        /// </summary>
        private bool IsNewRow = false;

        /// <summary>
        /// Конструктор
        /// </summary>
        public Data()
        {
            InitializeComponent();
        }

        /// <summary>
        /// обработчик события создания формы
        /// </summary>
        /// <param name="sender">объект вызвашего события</param>
        /// <param name="e">параметры события</param>
        private void Data_Load(object sender, EventArgs e)
        {
            // создание контекстного меню грида терминов
            viewTermins.OptionsView.ColumnAutoWidth = true;
            rowMenu = new GridViewMenu(viewTermins);
            DevExpress.Utils.Menu.DXMenuItem itemDelRow = new DevExpress.Utils.Menu.DXMenuItem("удалить строку");
            DevExpress.Utils.Menu.DXMenuItem itemAddRow = new DevExpress.Utils.Menu.DXMenuItem("добавить строку");
            DevExpress.Utils.Menu.DXMenuItem itemChangeRow = new DevExpress.Utils.Menu.DXMenuItem("изменить строку");

            itemDelRow.Click += new EventHandler(terminDeleteItemClick);
            itemAddRow.Click += new EventHandler(terminAddItemClick);
            itemChangeRow.Click += new EventHandler(terminChangeItemClick);

            itemAddRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Add);
            itemDelRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Delete);
            rowMenu.Items.Add(itemDelRow);

            // BeginGroup draws a separator above each of the last two items.
            itemAddRow.BeginGroup = true;
            rowMenu.Items.Add(itemAddRow);

            itemChangeRow.BeginGroup = true;
            rowMenu.Items.Add(itemChangeRow);

            grTermins.MenuManager = barManager1;
            grClassifiers.MenuManager = barManager1;
            
            // The classifier list is filled last, after the terms menu and menu managers exist,
            // because focusing its first row loads the terms grid.
            grClassifiers.DataSource = DBHelper.GetClassifiers().Tables[0];
        }

        /// <summary>
        /// Обработчик нажатия на томином гриде показать контекстное меню
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void terminView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Row)
                return;
            // No context menu is shown on a row that is still being added, because it has no saved
            // CLT_ID for delete or change to use.
            if (((System.Data.DataRowView)viewTermins.GetFocusedRow()).IsNew == true)
                return;
            grTermins.MenuManager.ShowPopupMenu(rowMenu, grTermins, e.Point);
        }

        /// <summary>
        /// Обработчик добавления строки в классификаторе
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void terminAddItemClick(object sender, EventArgs e)
        {
            viewTermins.AddNewRow();
        }

        /// <summary>
        /// Обработчик удаления строки из классификатора
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void terminDeleteItemClick(object sender, EventArgs e)
        {
            RemoveGridRow();
        }

        /// <summary>
        /// Получить главный столбец классификатора
        /// </summary>
        /// <returns></returns>
        private DevExpress.XtraGrid.Columns.GridColumn GetMainColumn()
        {
            // Returns null when no classifier is loaded or when no data column carries the "main"
            // extended property. If several columns carry it, the last one wins.
            if (grTermins.DataSource == null)
                return null;
            string mainColumn = String.Empty;
            foreach (System.Data.DataColumn column in ((System.Data.DataTable)grTermins.DataSource).Columns)
            {
                if (column.ExtendedProperties.ContainsKey("main"))
                    mainColumn = column.ColumnName;
            }
            // The data column is matched to a grid column by field name, because callers need the
            // grid column for focus and its caption.
            foreach (GridColumn column in viewTermins.Columns)
            {
                if (column.FieldName == mainColumn)
                    return column;
            }
            return null;
        }
        /// <summary>
        /// Обработчик изменения термина классификатора
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void terminChangeItemClick(object sender, EventArgs e)
        {
            if (viewTermins.GetFocusedDataRow() == null)
            {
                ShowMessage.ShowOK("Выберите строку для изменения.", "Изменение строки");
                return;
            }
            if (GetMainColumn() == null)
            {
                ShowMessage.ShowOK("В классификаторе не задан основной столбец, изменение строки невозможно.", "Изменение строки");
                return;
            }
            string oldCltId = viewTermins.GetFocusedDataRow()["CLT_ID"].ToString();
            ChangeTerminProperties frm = new ChangeTerminProperties(cl_id, oldCltId, viewTermins.GetFocusedRowCellValue(GetMainColumn().FieldName).ToString());
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // An empty NewCltId means no target was chosen, so nothing is renamed and the grid
                // is not reloaded.
                if (!String.IsNullOrEmpty(frm.NewCltId))
                {
                    DBHelper.RenameTermin(oldCltId, frm.NewCltId, frm.DeleteOldTermin);
                    RefreshData();
                }
            }
            frm.Dispose();
        }

        /// <summary>
        /// Обработчик смены классификатора
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void classifiersView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focusing the new item row of the classifier list, or no row at all, has no
            // classifier to show, so the terms grid is emptied. xml and cl_id keep their previous
            // values.
            if (classifiersView.IsNewItemRow(e.FocusedRowHandle) || classifiersView.GetFocusedDataRow() == null)
            {
                grTermins.DataSource = null;
                return;
            }
            xml = classifiersView.GetFocusedRowCellValue("CL_STRUCT").ToString();
            cl_id = classifiersView.GetFocusedRowCellValue("CL_ID").ToString();
            viewTermins.ViewCaption = classifiersView.GetFocusedRowCellValue("CL_NAME").ToString();

            // The grid columns are built from the structure string before the data source is
            // assigned, so the new table binds to the columns just created.
            Utils.GetClassifierColumns(viewTermins.Columns, xml);

            // The group panel is offered only when there are more than two columns.
            viewTermins.OptionsView.ShowGroupPanel = (viewTermins.Columns.Count > 2);

            grTermins.DataSource = Utils.GetTermins(xml, cl_id);
        }

        /// <summary>
        /// Удаление у столбцов типа decimal текстбоксов (используется для отчетов)
        /// </summary>
        private void RemoveNumCellEdit()
        {
            foreach (GridColumn col in viewTermins.Columns)
            {
                if (col.ColumnType == typeof(decimal))
                    col.ColumnEdit = null;
            }
        }

        /// <summary>
        /// Обработчик завершения редактирования записи
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void terminView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // A save of a new row writes its new CLT_ID into the grid, and that write is followed
            // by one more RowUpdated for a row that is no longer the new item row. While IsNewRow
            // is set, that pass is taken as the echo of the write: the flag is cleared and the
            // edit is cancelled, so the user is not asked to save a second time.
            if ((viewTermins.IsNewItemRow(e.RowHandle) == false) && (IsNewRow == true))
            {
                IsNewRow = false;
                viewTermins.CancelUpdateCurrentRow();
                return;
            }
            // Answering No discards the edit by reloading the terms from the database rather than
            // cancelling the row.
            if (DialogResult.Yes == MessageBox.Show("Сохранить изменения?", "Сохранение", MessageBoxButtons.YesNo))
            {
                string newID = Utils.SetTermin(classifiersView.GetFocusedRowCellValue("CL_ID").ToString(), (System.Data.DataRowView)e.Row);
                // An empty id means the save failed. The reason is read from
                // DBHelper.LastErrorMessage, and the grid row is rolled back.
                if (newID.Length == 0)
                {
                    ShowMessage.ShowOK(DBHelper.LastErrorMessage, "Ошибка", MessageBoxIcon.Error);
                    viewTermins.CancelUpdateCurrentRow();
                    return;
                }
                // Only a freshly added row takes the id returned by the save, and it is written to
                // the saved row itself. Setting IsNewRow first arms the check at the top of this
                // handler for the update this write causes.
                if (viewTermins.IsNewItemRow(e.RowHandle) == true)
                {
                    IsNewRow = true;
                    ((System.Data.DataRowView)e.Row).Row["CLT_ID"] = newID;
                }
            }
            else
                this.RefreshData();
        }
        /// <summary>
        /// Обработчик нажатия кнопки на панели грида терминов
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void grTermins_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                this.RemoveGridRow();
                // Handled stops the grid's own delete, so removal always goes through the
                // confirmation and the database.
                e.Handled = true;
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.EndEdit)
            {
                // Moving focus to the next row ends editing of the current row, which runs
                // ValidateRow and then RowUpdated.
                viewTermins.FocusedRowHandle = (viewTermins.FocusedRowHandle + 1);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Обработчик проверки значения на главном столбце грида терминов
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void viewTermins_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (GetMainColumn() == null)
                return;
            // The main column value is cleaned before the checks, so a value that cleans to empty
            // counts as missing.
            string value = Utils.CorrectTermin(viewTermins.GetFocusedRowCellValue(GetMainColumn().FieldName).ToString());
            if (value.Length == 0)
            {
                e.ErrorText = "Не введено значение обязательного поля \"" + GetMainColumn().Caption + "\".\n";
                viewTermins.FocusedColumn = GetMainColumn();
                e.Valid = false;
            }
            else
            {
                // The cleaned value is written back into the cell before the uniqueness check, so
                // the stored name and the checked name are the same. The row's own CLT_ID is
                // passed so that the row does not clash with itself.
                viewTermins.SetFocusedRowCellValue(GetMainColumn().FieldName, value);
                if (DBHelper.ExistsTerminName(cl_id, value, viewTermins.GetFocusedRowCellValue("CLT_ID").ToString()) == true)
                {
                    e.ErrorText = "Введенное наименование уже существует в справочнике.\n";
                    viewTermins.FocusedColumn = GetMainColumn();
                    e.Valid = false;
                }
            }
        }
        /// <summary>
        /// Удалить текущую строку грида
        /// </summary>
        private void RemoveGridRow()
        {
            if (viewTermins.GetFocusedDataRow() == null)
            {
                ShowMessage.ShowOK("Выберите строку для удаления.", "Удаление строки");
                return;
            }
            if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // The handle is kept because the data source is replaced below. Focus then moves
                // one row up: deleting row 5 focuses row 4, and deleting row 0 or 1 focuses row 0.
                int ind = viewTermins.FocusedRowHandle;
                DBHelper.DeleteTermin(viewTermins.GetFocusedRowCellValue("CLT_ID").ToString());
                grTermins.DataSource = Utils.GetTermins(xml, cl_id);
                viewTermins.FocusedRowHandle = (ind < 2) ? 0 : ind - 1;
            }
        }
        /// <summary>
        /// Перезагрузить данные в томином гриде
        /// </summary>
        private void RefreshData()
        {
            // After a reload focus moves one row up from where it was, by the same rule as
            // deletion: row 3 becomes 2, and rows 0 and 1 become 0.
            int currentInd = viewTermins.FocusedRowHandle;
            grTermins.DataSource = Utils.GetTermins(xml, cl_id);
            viewTermins.FocusedRowHandle = (currentInd <= 1) ? 0 : currentInd - 1;
        }

        /// <summary>
        /// Обработчик нажатия на кнопку печать терминов
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The header row is made taller only for the preview. A value of -1 restores the
            // automatic height, and BeginUpdate/EndUpdate keep the change from being repainted on
            // screen.
            grTermins.BeginUpdate();
            viewTermins.ColumnPanelRowHeight = 40;
            grTermins.ShowPrintPreview();
            viewTermins.ColumnPanelRowHeight = -1;
            grTermins.EndUpdate();
        }

        /// <summary>
        /// Обработчик события начала изменения записи для отключения добавления строк 
        /// (решение этой проблемы в документации не найдено)
        /// </summary>
        /// <param name="sender">вызвавший событие объект</param>
        /// <param name="e">параметры события</param>
        private void viewTermins_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Append stays disabled while a cell is being edited. It is enabled again once the
            // value is committed or focus moves to another row.
            grTermins.EmbeddedNavigator.Buttons.Append.Enabled = false;
        }

        /// <summary>
        /// Обработчик события окончания изменения записи для отключения добавления строк 
        /// (решение этой проблемы в документации не найдено)
        /// </summary>
        /// <param name="sender">вызвавший событие объект</param>
        /// <param name="e">параметры события</param>
        private void viewTermins_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            grTermins.EmbeddedNavigator.Buttons.Append.Enabled = true;
        }

        private void viewTermins_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            grTermins.EmbeddedNavigator.Buttons.Append.Enabled = true;
        }

    }
}
