using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARARO_Utils
{
    /// <summary>
    /// Row colours and the row menu that several editor grids share.
    /// </summary>
    public static class GridHelper
    {
        /// <summary>Returns the grid's data after a change.</summary>
        public delegate DataTable GetDataSource();

        /// <summary>Applies a change, such as a delete, to one row in the database.</summary>
        public delegate void DoIt(DataRow row);

        /// <summary>
        /// Tints the even rows of the grid's main view; with oddRows the odd rows get a tint of their own.
        /// </summary>
        public static void SetRowColors(GridControl grid, bool oddRows = false)
        {
            GridView view = (GridView)grid.MainView;
            view.OptionsView.EnableAppearanceEvenRow = true;
            view.Appearance.EvenRow.BackColor = Color.FromArgb(240, 245, 255);
            view.OptionsView.EnableAppearanceOddRow = oddRows;
            if (oddRows)
                view.Appearance.OddRow.BackColor = Color.FromArgb(255, 255, 240);
        }

        /// <summary>
        /// The row menu "удалить строку" / "добавить строку" of a grid view.
        /// </summary>
        public static GridViewMenu GetRowMenu(GridView view, GetDataSource getDataSource, DoIt doIt)
        {
            GridViewMenu menu = new GridViewMenu(view);
            DXMenuItem itemDelRow = new DXMenuItem("удалить строку");
            DXMenuItem itemAddRow = new DXMenuItem("добавить строку");
            itemDelRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.DelRow);
            itemAddRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.AddRow);
            itemAddRow.BeginGroup = true;
            itemDelRow.Click += (sender, e) =>
            {
                if (view.GetFocusedDataRow() == null)
                {
                    ShowMessage.ShowOK("Выберите строку для удаления.", "Удаление строки");
                    return;
                }
                if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    RemoveGridRow(view.GridControl, getDataSource, doIt);
            };
            itemAddRow.Click += (sender, e) => view.AddNewRow();
            menu.Items.Add(itemDelRow);
            menu.Items.Add(itemAddRow);
            return menu;
        }

        /// <summary>
        /// Applies doIt to the focused row and, when getDataSource is given, rebinds the grid to its result.
        /// </summary>
        public static void RemoveGridRow(GridControl grid, GetDataSource getDataSource, DoIt doIt)
        {
            DataRow row = ((GridView)grid.MainView).GetFocusedDataRow();
            if (row == null)
                return;
            doIt(row);
            if (getDataSource != null)
                grid.DataSource = getDataSource();
        }
    }
}
