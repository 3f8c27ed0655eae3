// Stand-in for the DevExpress grid's columns, event arguments, menus and navigator types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; }
        public bool ShowEmptyDateFilter { get; set; }
    }

    public class OptionsColumnEditForm
    {
        /// <summary>
        /// Both methods do nothing in this stub, whereas in DevExpress options objects use this
        /// pair to hold back change notifications until EndUpdate is called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class GridColumn
    {
        private bool visible;
        private int visibleIndex = -1;
        private string caption;
        private RepositoryItem columnEdit;
        internal GridView View;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();

        public string Caption
        {
            get { return caption ?? FieldName; }
            set { caption = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                // Showing a column parks its index at int.MaxValue / 2 and never renumbers it, so
                // VisibleIndex reads back that large number. DevExpress instead moves the column
                // to the next position after the visible columns and keeps the indexes
                // consecutive.
                if (value && visibleIndex < 0) visibleIndex = int.MaxValue / 2;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        /// <summary>The bound DataColumn's type; an unbound column's is that of its UnboundType.</summary>
        public Type ColumnType
        {
            get
            {
                var column = View?.GetDataColumn(this);
                if (column != null) return column.DataType;
                // Unbound columns only map String to string, and every other UnboundType gives
                // object. DevExpress maps each unbound type to its own CLR type, for example
                // Integer to int, Decimal to decimal, DateTime to DateTime and Boolean to bool.
                return UnboundType == DevExpress.Data.UnboundColumnType.String ? typeof(string) : typeof(object);
            }
        }

        private void Changed() { View?.LayoutChanged(); }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count => list.Count;
        public GridColumn this[int index] => list[index];

        public GridColumn this[string fieldName]
        {
            get { return list.Find(c => c.FieldName == fieldName) ?? list.Find(c => c.Name == fieldName); }
        }

        public void Add(GridColumn column)
        {
            column.View = view;
            list.Add(column);
            view.LayoutChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) { c.View = view; list.Add(c); }
            view.LayoutChanged();
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            // In this stub AddField makes the new column visible at the end. In DevExpress,
            // AddField adds a hidden column, and AddVisible is the call that shows it.
            column.VisibleIndex = list.Count - 1;
            return column;
        }

        public void Clear()
        {
            list.Clear();
            view.LayoutChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowOnlyInEditor }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle; Column = column; Value = value;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Row { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; internal set; }
        public Point Point { get; internal set; }
        public ViewInfo.GridHitInfo HitInfo { get; internal set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowCellClickEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class OptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class OptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowRowSizing { get; set; }
    }

    public class OptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        /// <summary>
        /// The view argument is ignored here, whereas the DevExpress menu keeps it as the menu's
        /// View.
        /// </summary>
        public GridViewMenu(GridView view) { }
    }
}

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit, Custom }

    public class NavigatorButton
    {
        internal readonly Button Control;
        private bool visible = true;

        internal NavigatorButton(NavigatorButtonType type, string text)
        {
            ButtonType = type;
            // Each button is a real WinForms Button with short text. DevExpress draws its
            // navigator buttons itself instead of hosting child controls.
            Control = new Button { Text = text, Width = 30, Height = 22, Name = type.ToString(), Tag = type };
        }

        public NavigatorButtonType ButtonType { get; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Control.Visible = value; }
        }

        public bool Enabled
        {
            get { return Control.Enabled; }
            set { Control.Enabled = value; }
        }
    }

    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton(NavigatorButtonType.First, "|<");
        public NavigatorButton Prev { get; } = new NavigatorButton(NavigatorButtonType.Prev, "<");
        public NavigatorButton Next { get; } = new NavigatorButton(NavigatorButtonType.Next, ">");
        public NavigatorButton Last { get; } = new NavigatorButton(NavigatorButtonType.Last, ">|");
        public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append, "+");
        public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove, "-");
        public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit, "E");
        public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit, "OK");
        public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit, "X");

        /// <summary>
        /// The set lacks the PrevPage and NextPage buttons that DevExpress's NavigatorButtons
        /// provides, even though the enum names them.
        /// </summary>
        public NavigatorButton[] All => new[] { First, Prev, Next, Last, Append, Remove, Edit, EndEdit, CancelEdit };
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>The strip of navigator buttons under a grid.</summary>
    public class ControlNavigator : FlowLayoutPanel
    {
        public ControlNavigator()
        {
            Height = 26;
            Dock = DockStyle.Bottom;
            foreach (var b in Buttons.All)
            {
                NavigatorButton button = b;
                b.Control.Click += (s, e) => OnButtonClick(button);
                Controls.Add(b.Control);
            }
        }

        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event NavigatorButtonClickEventHandler ButtonClick;
        internal event Action<NavigatorButton> DefaultAction;

        private void OnButtonClick(NavigatorButton button)
        {
            var args = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, args);
            if (!args.Handled) DefaultAction?.Invoke(button);
        }
    }
}
