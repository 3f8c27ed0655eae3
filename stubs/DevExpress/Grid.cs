// Stand-in for the DevExpress grid (GridControl, BaseView, GridView): a virtual-mode DataGridView whose
// view owns the row list, the focused row, the unposted edit, the filter line and the navigator.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int NewItemRowHandle = -2147483647;
        public const int InvalidRowHandle = -2147483648;

        internal readonly GridTable Table = new GridTable();
        internal readonly Label CaptionLabel = new Label();
        internal readonly FlowLayoutPanel FilterPanel = new FlowLayoutPanel();
        private object dataSource;
        private BaseView mainView;
        private int updateLevel;

        public GridControl()
        {
            Table.Dock = DockStyle.Fill;
            Table.VirtualMode = true;
            Table.AllowUserToAddRows = false;
            Table.AllowUserToDeleteRows = false;
            Table.AutoGenerateColumns = false;
            Table.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Table.MultiSelect = false;
            Table.BackgroundColor = SystemColors.Window;
            // A binding context of its own: one made on first use (a drop-down's items) would rebind the table and move its current cell.
            Table.BindingContext = new BindingContext();
            CaptionLabel.Dock = DockStyle.Top;
            CaptionLabel.TextAlign = ContentAlignment.MiddleCenter;
            CaptionLabel.Visible = false;
            FilterPanel.Dock = DockStyle.Top;
            FilterPanel.Height = 24;
            FilterPanel.WrapContents = false;
            FilterPanel.Visible = false;
            EmbeddedNavigator.Visible = false;
            Controls.Add(Table);
            Controls.Add(FilterPanel);
            Controls.Add(CaptionLabel);
            Controls.Add(EmbeddedNavigator);
            // Focus leaving the grid posts the focused row; a row the user goes on fixing keeps the focus.
            Validating += (s, e) =>
            {
                e.Cancel = mainView is GridView && !((GridView)mainView).UpdateCurrentRow();
                // A question asked here takes the release of the press that moved the focus: once the press is done, the pressed control gets it.
                BeginInvoke((MethodInvoker)(() => { if (MouseButtons == MouseButtons.None) ReleaseMouse(TopLevelControl); }));
            };
        }

        /// <summary>Hands a control that still holds the mouse once the press is done the release it lost, outside itself, so that it does not click.</summary>
        private static void ReleaseMouse(Control parent)
        {
            if (parent == null) return;
            foreach (Control control in parent.Controls)
            {
                if (control.Capture)
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(control, new object[] { Message.Create(control.Handle, 0x0202, IntPtr.Zero, new IntPtr(-1)) }); // WM_LBUTTONUP
                ReleaseMouse(control);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                var binding = value as BindingSource;
                if (binding != null)
                    binding.ListChanged += (s, e) =>
                    {
                        // A binding source gets its list once its data source and member are set.
                        if (dataSource == binding && e.ListChangedType == ListChangedType.Reset) (mainView as GridView)?.Bind();
                    };
                (mainView as GridView)?.Bind();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public BaseView DefaultView => mainView;
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public IDXMenuManager MenuManager { get; set; }

        public bool UseEmbeddedNavigator
        {
            get { return EmbeddedNavigator.Visible; }
            set { EmbeddedNavigator.Visible = value; }
        }

        public void BeginUpdate() { updateLevel++; Table.SuspendLayout(); }

        public void EndUpdate()
        {
            if (updateLevel > 0) updateLevel--;
            Table.ResumeLayout();
            if (updateLevel == 0) (mainView as GridView)?.LayoutChanged();
        }

        internal bool IsUpdateLocked => updateLevel > 0;

        public override void Refresh()
        {
            (mainView as GridView)?.RefreshRows();
            base.Refresh();
        }

        /// <summary>Opens a print preview of the caption, the visible columns' headers and the rows as shown.</summary>
        public void ShowPrintPreview()
        {
            var view = mainView as GridView;
            if (view == null) return;
            var document = new PrintDocument();
            int next = 0;
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) => e.HasMorePages = view.DrawPage(e.Graphics, e.MarginBounds, ref next);
            Form preview;
            try
            {
                if (PrinterSettings.InstalledPrinters.Count == 0) throw new InvalidPrinterException(document.PrinterSettings);
                // This stub draws the preview itself from a PrintDocument, or as page images when
                // no printer is installed; DevExpress builds its preview through its own printing
                // library.
                preview = new PrintPreviewDialog { Document = document, Width = 800, Height = 600 };
            }
            catch (Exception)
            {
                // No printer to preview on: show the rendered pages themselves, one under another.
                preview = new Form { Text = "Предварительный просмотр", Width = 880, Height = 700 };
                var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                for (bool more = true; more; )
                {
                    var page = new Bitmap(827, 1169);
                    using (var g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        more = view.DrawPage(g, new Rectangle(40, 40, 747, 1089), ref next);
                    }
                    pages.Controls.Add(new PictureBox { Image = page, Size = page.Size });
                }
                preview.Controls.Add(pages);
            }
            preview.Show(FindForm());
        }

        public void BeginInit() { }
        public void EndInit() { (mainView as GridView)?.LayoutChanged(); }
    }

    /// <summary>The grid's table: a right click only asks the view for its menu, and moves no cell and starts no edit.</summary>
    internal class GridTable : DataGridView
    {
        internal event MouseEventHandler RightMouseDown;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) RightMouseDown?.Invoke(this, e);
            else base.OnMouseDown(e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null) OnGridControlSet();
            }
        }

        protected virtual void OnGridControlSet() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public class GridView : BaseView
    {
        private DataView dataView;
        private readonly List<DataRowView> rows = new List<DataRowView>();
        private DataRowView newRow;
        private DataRowView editedRow;
        private DataRow keptRow; // shown whatever the filter, until the filter changes
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private bool posting;
        private bool syncing;
        private int bindVersion;
        private string viewCaption;
        private readonly Dictionary<GridColumn, TextBox> filterBoxes = new Dictionary<GridColumn, TextBox>();
        private readonly List<GridColumn> shown = new List<GridColumn>();
        private RepositoryItemGridLookUpEdit editingLookUp;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;

        public string ViewCaption
        {
            get { return viewCaption; }
            set { viewCaption = value; LayoutChanged(); }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event RowObjectEventHandler RowUpdated;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event MouseEventHandler MouseDown;
        public event EventHandler LostFocus;

        private GridTable Table => GridControl?.Table;

        #region Rows and focus

        /// <summary>
        /// RowCount and DataRowCount give the same count here, since this stub has no grouping; in
        /// DevExpress, RowCount also counts group rows.
        /// </summary>
        public int RowCount => rows.Count;
        public int DataRowCount => rows.Count;

        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (value == focusedRowHandle) return;
                if (!UpdateCurrentRow()) return;
                if (value >= rows.Count) value = rows.Count - 1;
                if (value < 0 && !(IsNewItemRow(value) && newRow != null)) return;
                SetFocus(value);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { focusedColumn = value; SyncCurrentCell(); }
        }

        public int TopRowIndex
        {
            get { return Table != null && Table.RowCount > 0 ? Table.FirstDisplayedScrollingRowIndex : 0; }
            set
            {
                if (Table != null && value >= 0 && value < Table.RowCount)
                    try { Table.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { }
            }
        }

        private void SetFocus(int handle)
        {
            int previous = focusedRowHandle;
            focusedRowHandle = handle;
            SyncCurrentCell();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        private DataRowView GetRowView(int rowHandle)
        {
            if (IsNewItemRow(rowHandle)) return newRow;
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetFocusedRow() { return GetRowView(focusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetRowView(focusedRowHandle)?.Row; }
        public DataRow GetDataRow(int rowHandle) { return GetRowView(rowHandle)?.Row; }

        internal DataColumn GetDataColumn(GridColumn column)
        {
            if (dataView == null || column.FieldName == null) return null;
            return dataView.Table.Columns.Contains(column.FieldName) ? dataView.Table.Columns[column.FieldName] : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns[fieldName];
            if (column != null) return GetRowCellValue(rowHandle, column);
            var row = GetRowView(rowHandle);
            return row != null && dataView.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetCellValue(GetRowView(rowHandle), column);
        }

        private object GetCellValue(DataRowView row, GridColumn column)
        {
            if (row == null || column == null) return null;
            if (GetDataColumn(column) != null) return row[column.FieldName];
            if (column.UnboundType == DevExpress.Data.UnboundColumnType.Bound) return null;
            var args = new CustomColumnDataEventArgs { Column = column, Row = row, ListSourceRowIndex = dataView.Table.Rows.IndexOf(row.Row) };
            CustomUnboundColumnData?.Invoke(this, args);
            return args.Value;
        }

        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRowView(rowHandle);
            // A column with no field in the table takes no value in this stub, and no
            // CustomUnboundColumnData is raised to set it, unlike DevExpress, which hands the
            // value to that event for an unbound column.
            if (row == null || GetDataColumn(column) == null) return;
            if (row != newRow)
            {
                if (editedRow != null && editedRow != row) editedRow.EndEdit();
                row.BeginEdit();
                editedRow = row;
            }
            row[column.FieldName] = value ?? DBNull.Value;
            Table?.InvalidateRow(RowIndexOf(rowHandle));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(focusedRowHandle, fieldName, value); }

        #endregion

        #region Binding

        private DataView ResolveSource(object source)
        {
            // This stub gives rows only for a DataTable, a DataView, or a BindingSource whose list
            // is a DataView; any other source binds to nothing, unlike DevExpress, whose grid
            // binds to any IList or IListSource.
            if (source is BindingSource) return ((BindingSource)source).List as DataView;
            if (source is DataView) return (DataView)source;
            if (source is DataTable) return new DataView((DataTable)source);
            return null;
        }

        internal void Bind()
        {
            // An edit left open belongs to the rows being replaced: it is dropped, not written.
            if (Table != null && Table.IsCurrentCellInEditMode) Table.CancelEdit();
            if (newRow != null) newRow.CancelEdit();
            if (editedRow != null) editedRow.CancelEdit();
            newRow = null;
            editedRow = null;
            if (dataView != null) dataView.ListChanged -= DataViewListChanged;
            dataView = GridControl == null ? null : ResolveSource(GridControl.DataSource);
            bindVersion++;
            if (dataView != null)
            {
                dataView.ListChanged += DataViewListChanged;
                if (Columns.Count == 0)
                    foreach (DataColumn c in dataView.Table.Columns) Columns.AddField(c.ColumnName);
            }
            RebuildRows();
            LayoutChanged();
            SetFocus(rows.Count > 0 ? 0 : GridControl.InvalidRowHandle);
        }

        private void DataViewListChanged(object sender, ListChangedEventArgs e)
        {
            if (posting || newRow != null && e.ListChangedType == ListChangedType.ItemAdded) return;
            RefreshRows();
        }

        internal void RefreshRows()
        {
            int count = rows.Count;
            RebuildRows();
            if (rows.Count != count && !IsNewItemRow(focusedRowHandle) && focusedRowHandle >= rows.Count)
                focusedRowHandle = rows.Count - 1;
            if (focusedRowHandle < 0 && rows.Count > 0 && !IsNewItemRow(focusedRowHandle)) focusedRowHandle = 0;
            SyncRowCount();
        }

        private void RebuildRows()
        {
            rows.Clear();
            if (dataView == null) return;
            foreach (DataRowView row in dataView)
            {
                if (row.Row.RowState == DataRowState.Detached || row == newRow) continue;
                if (PassesFilter(row)) rows.Add(row);
            }
        }

        private bool PassesFilter(DataRowView row)
        {
            if (row.Row == keptRow) return true;
            foreach (var pair in filterBoxes)
            {
                string text = pair.Value.Text;
                if (text.Length == 0) continue;
                if (!GetDisplayText(row, pair.Key).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return false;
            }
            return true;
        }

        #endregion

        #region Editing and posting

        public void AddNewRow()
        {
            if (dataView == null || !UpdateCurrentRow()) return;
            if (newRow != null) return;
            newRow = dataView.AddNew();
            SyncRowCount();
            SetFocus(GridControl.NewItemRowHandle);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
            Table?.Invalidate();
        }

        public void CancelUpdateCurrentRow()
        {
            if (newRow != null && focusedRowHandle == GridControl.NewItemRowHandle)
            {
                newRow.CancelEdit();
                newRow = null;
                RebuildRows();
                SyncRowCount();
                SetFocus(rows.Count > 0 ? rows.Count - 1 : GridControl.InvalidRowHandle);
            }
            else if (editedRow != null)
            {
                editedRow.CancelEdit();
                editedRow = null;
                Table?.Invalidate();
            }
        }

        /// <summary>Posts the focused row's edit: ValidateRow, then the data source's EndEdit and RowUpdated.</summary>
        public bool UpdateCurrentRow()
        {
            if (posting) return true;
            if (Table != null && Table.IsCurrentCellInEditMode)
            {
                syncing = true;
                Table.EndEdit();
                syncing = false;
            }
            DataRowView row = IsNewItemRow(focusedRowHandle) ? newRow : editedRow;
            if (row == null) return true;
            int handle = focusedRowHandle;
            var validate = new ValidateRowEventArgs(handle, row);
            ValidateRow?.Invoke(this, validate);
            if (!validate.Valid)
            {
                if (MessageBox.Show(validate.ErrorText + "\nИсправить значение?", "Ошибка", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    return false;
                CancelUpdateCurrentRow();
                return true;
            }
            bool wasNew = row == newRow;
            posting = true;
            row.EndEdit();
            newRow = null;
            editedRow = null;
            RebuildRows();
            SyncRowCount();
            int version = bindVersion;
            if (wasNew)
            {
                focusedRowHandle = rows.FindIndex(r => r.Row == row.Row);
                SyncCurrentCell();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(GridControl.NewItemRowHandle, focusedRowHandle));
            }
            bool echoed = false;
            DataColumnChangeEventHandler watch = (s, e) => { if (e.Row == row.Row) echoed = true; };
            DataTable table = row.Row.Table;
            if (wasNew) table.ColumnChanged += watch;
            try
            {
                RowUpdated?.Invoke(this, new RowObjectEventArgs(wasNew ? GridControl.NewItemRowHandle : handle, row));
            }
            finally
            {
                table.ColumnChanged -= watch;
                posting = false;
            }
            if (version != bindVersion) return true;
            // A row the handler wrote into stays shown, whatever the filter, so that this edit of it is posted too.
            if (echoed) keptRow = row.Row;
            RefreshRows();
            // A value the handler wrote into the new row, and left unsaved, is one more edit of that row.
            if (echoed && row.Row.RowState != DataRowState.Unchanged && row.Row.RowState != DataRowState.Detached)
            {
                int index = rows.FindIndex(r => r.Row == row.Row);
                if (index >= 0)
                {
                    focusedRowHandle = index;
                    editedRow = rows[index];
                    return UpdateCurrentRow();
                }
            }
            return true;
        }

        private void DeleteFocusedRow()
        {
            if (IsNewItemRow(focusedRowHandle)) { CancelUpdateCurrentRow(); return; }
            var row = GetRowView(focusedRowHandle);
            if (row == null) return;
            if (editedRow == row) { row.CancelEdit(); editedRow = null; }
            int handle = focusedRowHandle;
            posting = true;
            row.Delete();
            posting = false;
            RebuildRows();
            SyncRowCount();
            int next = Math.Min(handle, rows.Count - 1);
            SetFocus(next < 0 ? GridControl.InvalidRowHandle : next);
        }

        internal void NavigatorDefault(NavigatorButton button)
        {
            switch (button.ButtonType)
            {
                case NavigatorButtonType.Append: AddNewRow(); break;
                case NavigatorButtonType.Remove: DeleteFocusedRow(); break;
                case NavigatorButtonType.EndEdit: UpdateCurrentRow(); break;
                case NavigatorButtonType.CancelEdit: CancelUpdateCurrentRow(); break;
                case NavigatorButtonType.First: if (rows.Count > 0) FocusedRowHandle = 0; break;
                case NavigatorButtonType.Last: if (rows.Count > 0) FocusedRowHandle = rows.Count - 1; break;
                case NavigatorButtonType.Prev: if (focusedRowHandle > 0) FocusedRowHandle = focusedRowHandle - 1; break;
                case NavigatorButtonType.Next: if (focusedRowHandle >= 0 && focusedRowHandle < rows.Count - 1) FocusedRowHandle = focusedRowHandle + 1; break;
                case NavigatorButtonType.Edit: Table?.BeginEdit(true); break;
            }
        }

        #endregion

        #region Display

        private bool IsReadOnly(GridColumn column)
        {
            return !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
        }

        /// <summary>The text a cell shows: the editor's text for the value, or the value in its display format.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetDisplayText(GetRowView(rowHandle), column);
        }

        private string GetDisplayText(DataRowView row, GridColumn column)
        {
            object value = GetCellValue(row, column);
            if (column.ColumnEdit is RepositoryItemImageComboBox || column.ColumnEdit is RepositoryItemGridLookUpEdit)
                return column.ColumnEdit.GetDisplayText(value);
            return column.DisplayFormat.Format(value);
        }

        private object GetCellShownValue(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            if (column.ColumnEdit is RepositoryItemCheckEdit || column.ColumnEdit == null && column.ColumnType == typeof(bool))
                return value is bool ? value : (object)false;
            if (column.ColumnEdit is RepositoryItemPictureEdit)
            {
                if (value is Image) return value;
                if (value is byte[])
                    try { return Image.FromStream(new MemoryStream((byte[])value)); } catch (ArgumentException) { }
                return null;
            }
            return GetRowCellDisplayText(rowHandle, column);
        }

        private int RowIndexOf(int handle) { return IsNewItemRow(handle) ? rows.Count : handle; }
        private int HandleOf(int rowIndex) { return rowIndex >= rows.Count && newRow != null ? GridControl.NewItemRowHandle : rowIndex; }

        protected override void OnGridControlSet()
        {
            var table = Table;
            table.CellValueNeeded += (s, e) =>
            {
                if (e.ColumnIndex >= shown.Count) return;
                e.Value = GetCellShownValue(HandleOf(e.RowIndex), shown[e.ColumnIndex]);
            };
            table.CellBeginEdit += (s, e) =>
            {
                // A drop-down lists its editor's items as they are when it is opened.
                var cell = table.CurrentCell as DataGridViewComboBoxCell;
                if (cell != null && e.ColumnIndex < shown.Count) FillComboItems(cell.Items, shown[e.ColumnIndex].ColumnEdit);
            };
            table.CellValuePushed += TableCellValuePushed;
            table.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (syncing || !table.IsCurrentCellDirty || table.CurrentCell.ColumnIndex >= shown.Count) return;
                // This stub raises CellValueChanging only when the cell first turns dirty, because
                // the table reports just that change: typed text raises it once per edit.
                // DevExpress raises it on each change of the editor's value.
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(focusedRowHandle, shown[table.CurrentCell.ColumnIndex], table.CurrentCell.EditedFormattedValue));
                // A choice in a drop-down or check box is written at once, as a typed text is when the cell is left.
                if (table.CurrentCell is DataGridViewComboBoxCell || table.CurrentCell is DataGridViewCheckBoxCell)
                    table.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            table.RowValidating += (s, e) =>
            {
                if (!syncing && !UpdateCurrentRow()) e.Cancel = true;
            };
            table.CurrentCellChanged += (s, e) =>
            {
                if (syncing || table.CurrentCell == null) return;
                int handle = HandleOf(table.CurrentCell.RowIndex);
                if (handle != focusedRowHandle && !UpdateCurrentRow())
                {
                    SyncCurrentCell();
                    return;
                }
                if (table.CurrentCell.ColumnIndex < shown.Count) focusedColumn = shown[table.CurrentCell.ColumnIndex];
                if (handle != focusedRowHandle) SetFocus(handle);
            };
            table.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex >= shown.Count) return;
                var style = new RowStyleEventArgs(e.RowIndex);
                bool even = e.RowIndex % 2 == 0;
                if (even ? OptionsView.EnableAppearanceEvenRow : OptionsView.EnableAppearanceOddRow)
                    style.Appearance.BackColor = (even ? Appearance.EvenRow : Appearance.OddRow).BackColor;
                RowStyle?.Invoke(this, style);
                // This stub raises CustomDrawCell during formatting with only the row and column,
                // and nothing a handler does reaches the painted cell; DevExpress passes the
                // graphics, bounds and appearance so that a handler can draw the cell itself.
                CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs { RowHandle = e.RowIndex, Column = shown[e.ColumnIndex] });
                if (!style.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = style.Appearance.ForeColor;
                if (!style.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = style.Appearance.BackColor;
            };
            table.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
                int handle = HandleOf(e.RowIndex);
                RowCellClick?.Invoke(this, new RowCellClickEventArgs { RowHandle = handle, Column = shown[e.ColumnIndex], CellValue = GetRowCellValue(handle, shown[e.ColumnIndex]) });
            };
            table.CellContentClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
                var edit = shown[e.ColumnIndex].ColumnEdit as RepositoryItemButtonEdit;
                // In this stub, a button edit's cell is one button, and a click raises the
                // editor's first button, or a new button when it has none. DevExpress shows a text
                // box with each of the editor's buttons, and each raises its own click.
                if (edit != null) edit.RaiseButtonClick(this, edit.Buttons.Count > 0 ? edit.Buttons[0] : new DevExpress.XtraEditors.Controls.EditorButton());
            };
            table.DataError += (s, e) => { e.ThrowException = false; };
            table.EditingControlShowing += (s, e) =>
            {
                var text = table.CurrentCell.OwningColumn as DataGridViewTextBoxColumn;
                if (text != null && e.Control is TextBox) ((TextBox)e.Control).MaxLength = text.MaxInputLength;
                var combo = e.Control as ComboBox;
                if (combo == null) return;
                int index = table.CurrentCellAddress.X;
                editingLookUp = index >= 0 && index < shown.Count ? shown[index].ColumnEdit as RepositoryItemGridLookUpEdit : null;
                combo.DrawMode = editingLookUp == null ? DrawMode.Normal : DrawMode.OwnerDrawFixed;
                combo.DrawItem -= DrawLookUpItem;
                if (editingLookUp != null) combo.DrawItem += DrawLookUpItem;
                // In this stub, a grid lookup's drop-down is a combo box of the lookup's display
                // values, with each item drawn as one line of its view's visible column texts;
                // DevExpress opens a full grid view in the drop-down.
                combo.DropDownWidth = editingLookUp == null ? combo.Width : Math.Max(combo.Width, 300);
            };
            table.MouseDown += TableMouseDown;
            table.RightMouseDown += TableMouseDown;
            table.ColumnWidthChanged += (s, e) =>
            {
                var panel = GridControl.FilterPanel;
                if (e.Column.Index < panel.Controls.Count) panel.Controls[e.Column.Index].Width = e.Column.Width;
            };
            table.LostFocus += (s, e) => LostFocus?.Invoke(this, e);
            GridControl.EmbeddedNavigator.DefaultAction += NavigatorDefault;
            LayoutChanged();
        }

        private void TableCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= shown.Count) return;
            GridColumn column = shown[e.ColumnIndex];
            int handle = HandleOf(e.RowIndex);
            object value = e.Value;
            var combo = column.ColumnEdit as RepositoryItemImageComboBox;
            var lookup = column.ColumnEdit as RepositoryItemGridLookUpEdit;
            if (combo != null)
                value = combo.Items.Find(i => i.Description == (string)value)?.Value;
            else if (lookup != null)
                value = lookup.GetPairs().Find(p => p.Value == (string)value).Key;
            var dataColumn = GetDataColumn(column);
            if (dataColumn == null) return;
            if (value == null || value is string && ((string)value).Length == 0 && dataColumn.DataType != typeof(string))
                value = DBNull.Value;
            else if (!dataColumn.DataType.IsInstanceOfType(value))
                try { value = Convert.ChangeType(value, dataColumn.DataType); } catch (Exception) { return; }
            if (!Equals(GetRowCellValue(handle, column), value))
                SetRowCellValue(handle, column, value);
        }

        private void TableMouseDown(object sender, MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
            if (e.Button != MouseButtons.Right) return;
            var hit = Table.HitTest(e.X, e.Y);
            var info = new GridHitInfo();
            var args = new PopupMenuShowingEventArgs { HitInfo = info, Point = new Point(e.X + Table.Left, e.Y + Table.Top), MenuType = GridMenuType.User };
            if (hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count) info.Column = shown[hit.ColumnIndex];
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                args.MenuType = GridMenuType.Column;
            else if (hit.RowIndex >= 0)
            {
                FocusedRowHandle = HandleOf(hit.RowIndex);
                info.RowHandle = HandleOf(hit.RowIndex);
                args.MenuType = GridMenuType.Row;
            }
            PopupMenuShowing?.Invoke(this, args);
        }

        private void SyncRowCount()
        {
            var table = Table;
            if (table == null) return;
            syncing = true;
            table.RowCount = table.ColumnCount == 0 ? 0 : rows.Count + (newRow != null ? 1 : 0);
            syncing = false;
            SyncCurrentCell();
            table.Invalidate();
        }

        private void SyncCurrentCell()
        {
            var table = Table;
            if (table == null || shown.Count == 0 || table.ColumnCount != shown.Count) return;
            int index = RowIndexOf(focusedRowHandle);
            if (focusedRowHandle == GridControl.InvalidRowHandle || index < 0 || index >= table.RowCount) return;
            int column = focusedColumn != null && shown.Contains(focusedColumn) ? shown.IndexOf(focusedColumn) : 0;
            syncing = true;
            try { table.CurrentCell = table[column, index]; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        /// <summary>Rebuilds the DataGridView's columns, caption and filter line from the view's columns.</summary>
        internal void LayoutChanged()
        {
            var table = Table;
            if (table == null || GridControl.IsUpdateLocked) return;
            var visible = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible) visible.Add(c);
            visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            bool same = visible.Count == shown.Count && table.ColumnCount == shown.Count;
            for (int i = 0; same && i < visible.Count; i++)
                same = visible[i] == shown[i] && Equals(table.Columns[i].Tag, Signature(visible[i]));
            GridControl.CaptionLabel.Text = viewCaption;
            GridControl.CaptionLabel.Visible = OptionsView.ShowViewCaption;
            table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            table.RowHeadersVisible = OptionsView.ShowIndicator;
            if (RowHeight > 0) table.RowTemplate.Height = RowHeight;
            if (!same)
            {
                syncing = true;
                table.RowCount = 0;
                table.Columns.Clear();
                shown.Clear();
                shown.AddRange(visible);
                foreach (GridColumn c in shown) table.Columns.Add(CreateTableColumn(c));
                table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                syncing = false;
                BuildFilterLine();
            }
            SyncRowCount();
        }

        /// <summary>What a DataGridView column is built from: a column whose signature changes is built anew.</summary>
        private object Signature(GridColumn c)
        {
            return Tuple.Create(c.Caption, c.ColumnEdit, c.ColumnType, IsReadOnly(c), c.Width);
        }

        private DataGridViewColumn CreateTableColumn(GridColumn c)
        {
            DataGridViewColumn column;
            var edit = c.ColumnEdit;
            if (edit is RepositoryItemCheckEdit || edit == null && c.ColumnType == typeof(bool)) column = new DataGridViewCheckBoxColumn();
            else if (edit is RepositoryItemPictureEdit)
            {
                column = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                column.DefaultCellStyle.NullValue = null;
            }
            else if (edit is RepositoryItemButtonEdit) column = new DataGridViewButtonColumn();
            else if (edit is RepositoryItemImageComboBox || edit is RepositoryItemGridLookUpEdit)
            {
                column = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox };
            }
            else
            {
                var text = new DataGridViewTextBoxColumn();
                var textEdit = edit as RepositoryItemTextEdit;
                if (textEdit != null && textEdit.MaxLength > 0) text.MaxInputLength = textEdit.MaxLength;
                column = text;
            }
            column.HeaderText = c.Caption;
            column.Name = c.Name ?? c.FieldName;
            column.Tag = Signature(c);
            column.Width = c.Width;
            column.FillWeight = Math.Max(1, c.Width);
            column.MinimumWidth = Math.Max(2, c.MinWidth);
            column.ReadOnly = IsReadOnly(c);
            // A header click never sorts in this stub, unlike DevExpress, where clicking a column
            // header sorts by that column by default.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (c.AppearanceCell.Font != null) column.DefaultCellStyle.Font = c.AppearanceCell.Font;
            return column;
        }

        /// <summary>Draws a lookup's drop-down row with the texts of its view's visible columns.</summary>
        private void DrawLookUpItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            var lookup = editingLookUp;
            var source = lookup.DataSource as DataTable;
            if (e.Index >= 0 && source != null && e.Index < source.Rows.Count && source.Rows[e.Index][lookup.ValueMember] != DBNull.Value)
            {
                DataRow row = source.Rows[e.Index];
                var texts = new List<string>();
                var columns = new List<GridColumn>(lookup.View.Columns);
                columns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                foreach (GridColumn column in columns)
                    if (column.Visible && source.Columns.Contains(column.FieldName))
                        texts.Add(column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(row[column.FieldName]) : row[column.FieldName].ToString());
                TextRenderer.DrawText(e.Graphics, string.Join("  |  ", texts), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
            }
        }

        /// <summary>The drop-down's texts: the items' descriptions or the lookup's display values.</summary>
        private static void FillComboItems(System.Collections.IList items, RepositoryItem edit)
        {
            items.Clear();
            if (edit is RepositoryItemImageComboBox)
                foreach (var item in ((RepositoryItemImageComboBox)edit).Items) items.Add(item.Description ?? "");
            else
                foreach (var pair in ((RepositoryItemGridLookUpEdit)edit).GetPairs()) items.Add(pair.Value);
        }

        private void BuildFilterLine()
        {
            var panel = GridControl.FilterPanel;
            panel.Controls.Clear();
            var old = new Dictionary<GridColumn, string>();
            foreach (var pair in filterBoxes) old[pair.Key] = pair.Value.Text;
            filterBoxes.Clear();
            panel.Visible = OptionsView.ShowAutoFilterRow;
            if (!OptionsView.ShowAutoFilterRow) return;
            panel.Padding = new Padding(OptionsView.ShowIndicator ? Table.RowHeadersWidth : 0, 0, 0, 0);
            for (int i = 0; i < shown.Count; i++)
            {
                var box = new TextBox { Width = Table.Columns[i].Width, Margin = Padding.Empty, Name = "filter" + shown[i].FieldName };
                string text;
                if (old.TryGetValue(shown[i], out text)) box.Text = text;
                box.TextChanged += (s, e) => { keptRow = null; RefreshRows(); SetFocus(rows.Count > 0 ? 0 : GridControl.InvalidRowHandle); };
                filterBoxes[shown[i]] = box;
                panel.Controls.Add(box);
            }
        }

        /// <summary>
        /// Draws a page for printing: the caption, the visible columns' headers in proportion to their widths
        /// and, from row first on, the rows as shown that fit whole. A text wider than its column wraps inside
        /// it, and each line of cells is as high as its tallest cell. Returns whether rows are left.
        /// </summary>
        internal bool DrawPage(Graphics g, Rectangle bounds, ref int first)
        {
            if (shown.Count == 0) return false;
            var left = new float[shown.Count + 1];
            float total = 0;
            foreach (DataGridViewColumn column in Table.Columns) total += column.Width;
            for (int i = 0; i < shown.Count; i++) left[i + 1] = left[i] + bounds.Width * Table.Columns[i].Width / total;
            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            using (var bold = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold))
            {
                float y = bounds.Top;
                if (!string.IsNullOrEmpty(viewCaption))
                {
                    g.DrawString(viewCaption, bold, Brushes.Black, bounds.Left, y);
                    y += 24;
                }
                var captions = shown.ConvertAll(c => c.Caption);
                float header = Math.Max(ColumnPanelRowHeight, LineHeight(g, captions, bold, left));
                DrawLine(g, captions, bold, bounds.Left, left, y, header, Brushes.LightGray, Pens.Black);
                float top = y += header;
                for (; first < rows.Count; first++)
                {
                    int row = first;
                    var texts = shown.ConvertAll(c => GetRowCellDisplayText(row, c));
                    float height = LineHeight(g, texts, font, left);
                    // A row that does not fit on the rest of the page starts the next one.
                    if (y + height > bounds.Bottom && y > top) break;
                    DrawLine(g, texts, font, bounds.Left, left, y, height, null, Pens.Gray);
                    y += height;
                }
                return first < rows.Count;
            }
        }

        /// <summary>The height of a printed line of cells: its tallest text, wrapped inside its column.</summary>
        private static float LineHeight(Graphics g, List<string> texts, Font font, float[] left)
        {
            float height = 0;
            for (int i = 0; i < texts.Count; i++)
                height = Math.Max(height, g.MeasureString(texts[i], font, new SizeF(left[i + 1] - left[i] - 4, 10000)).Height + 4);
            return height;
        }

        private static void DrawLine(Graphics g, List<string> texts, Font font, float x, float[] left, float y, float height, Brush fill, Pen border)
        {
            for (int i = 0; i < texts.Count; i++)
            {
                var cell = new RectangleF(x + left[i], y, left[i + 1] - left[i], height);
                if (fill != null) g.FillRectangle(fill, cell);
                g.DrawRectangle(border, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(texts[i], font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 2, cell.Width - 4, cell.Height - 2));
            }
        }

        #endregion
    }
}
