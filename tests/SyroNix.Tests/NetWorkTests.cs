/*
 * Tests the CL_NetWork form. The constructor adds four classifier terms (a type, a kind, a rank
 * tied to the type, and a height system) and keeps their ids. AddNetwork inserts a row that refers
 * to those ids, and tests seed their rows before calling Open. The tests cover how lookup values
 * are displayed, which fields are required on save, what the drop-downs offer, and deleting rows
 * through the navigator and the row menu. Dialog answers are registered before the actions that
 * raise them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    [Collection("UI")]
    public class NetWorkTests
    {
        private Form form;
        private GridView view;
        private GridControl grid;
        /// <summary>
        /// Term ids returned by Ui.AddTerm, used as the foreign key values in the network rows.
        /// </summary>
        private int type, kind, rank, heights;

        public NetWorkTests()
        {
            Ui.Reset();
            type = Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Плановая");
            kind = Ui.AddTerm((int)Consts.CL_Types.TypeGS, "name", "Государственная");
            // Classifier 12 is given by its number. The rank's type_center attribute holds the
            // type term's id as text, which links "2 разряд" to "Плановая".
            rank = Ui.AddTerm(12, "name_center", "2 разряд", "type_center", type.ToString());
            heights = Ui.AddTerm((int)Consts.CL_Types.TypeHP, "name", "Балтийская");
        }

        private void AddNetwork(string name)
        {
            // CL_CS_ID is fixed at 2, which the grid shows as "СК-95". The errors 0.0512 and 1.5
            // are stored with more or fewer digits than the grid shows.
            DBEngine.Execute("INSERT INTO CL_NETWORK (GN_NAME, GN_TYPE, GN_KIND, GN_RANK, CL_CS_ID, CLT_ID_ALT, GN_ERROR_XY, GN_ERROR_H) VALUES (@p0, @p1, @p2, @p3, 2, @p4, 0.0512, 1.5)",
                name, type, kind, rank, heights);
        }

        private void Open()
        {
            form = Ui.Open("CL_NetWork");
            view = Ui.Field<GridView>(form, "viewNetWork");
            grid = Ui.Field<GridControl>(form, "grNetWork");
            // The menu is registered so that ClickMenu and OpenMenuItem can find its items.
            Ui.WatchMenu(Ui.Field<object>(form, "menu"));
        }

        private string Shown(int row, string field)
        {
            // Returns the display text rather than the stored id, so lookups are checked by the
            // name the user sees.
            return view.GetRowCellDisplayText(row, view.Columns[field]);
        }

        [Fact]
        public void NetworksShowTheirClassifierTermsByName()
        {
            AddNetwork("Городская сеть");
            Open();
            Ui.Run(() =>
            {
                Assert.Equal(1, view.RowCount);
                Assert.Equal("Плановая", Shown(0, "GN_TYPE"));
                Assert.Equal("Государственная", Shown(0, "GN_KIND"));
                Assert.Equal("2 разряд", Shown(0, "GN_RANK"));
                // GN_CLASS is not inserted, so the cell shows an empty string.
                Assert.Equal("", Shown(0, "GN_CLASS"));
                Assert.Equal("СК-95", Shown(0, "CL_CS_ID"));
                Assert.Equal("Балтийская", Shown(0, "CLT_ID_ALT"));
                // The comma is replaced so the check does not depend on the culture's decimal
                // separator. 0.0512 is shown to two decimals as "0.05".
                Assert.Equal("0.05", Shown(0, "GN_ERROR_XY").Replace(',', '.'));
                Assert.Equal("1.50", Shown(0, "GN_ERROR_H").Replace(',', '.'));
                form.Close();
            });
        }

        [Fact]
        public void AddedNetworkNeedsANameAndACoordinateSystem()
        {
            Open();
            Ui.Run(() =>
            {
                // Two answers are supplied before the steps below that can raise prompts.
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                // A right-click at row -1 means no row, and the menu's add item then starts a new
                // row.
                Ui.RightClick(grid, -1);
                Ui.ClickMenu("добавить строку");
                // Saving an empty row must report a missing required field.
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля", Ui.Messages[0]);
                // A coordinate system alone is still not enough, so a second required-field
                // message follows.
                view.SetFocusedRowCellValue("CL_CS_ID", 1);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля", Ui.Messages[1]);
                view.SetFocusedRowCellValue("GN_NAME", "Опорная сеть");
                view.SetFocusedRowCellValue("GN_TYPE", type);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                // With the name and type filled in, the save succeeds without a new message.
                Assert.Equal(2, Ui.Messages.Count);
                // The saved row is at row 0 and must now carry an ID assigned on insert.
                int id = Convert.ToInt32(view.GetRowCellValue(0, "ID"));
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK WHERE ID = @p0 AND GN_NAME = 'Опорная сеть' AND GN_CLASS IS NULL AND GN_TYPE = @p1", id, type));

                // A field set after the first save is written by UpdateCurrentRow, so GN_CLASS
                // moves from NULL to the rank id.
                view.SetFocusedRowCellValue("GN_CLASS", rank);
                view.UpdateCurrentRow();
                Assert.Equal(rank, Convert.ToInt32(DBEngine.Scalar("SELECT GN_CLASS FROM CL_NETWORK WHERE ID = @p0", id)));
                form.Close();
            });
        }

        [Fact]
        public void FirstNetworkIsPickedFromTheDropDowns()
        {
            Open();
            Ui.Run(() =>
            {
                Ui.Navigator(grid, NavigatorButtonType.Append);
                // The type list offers only "Плановая". The rank list begins with an empty entry.
                // The coordinate list starts with "СК-42", and choosing "СК-95" stores 2.
                Assert.Equal(new[] { "Плановая" }, Ui.DropDown(grid, "Тип", "Плановая"));
                Assert.Equal(new[] { "", "2 разряд" }, Ui.DropDown(grid, "Разряд", "2 разряд"));
                Assert.Equal("СК-42", Ui.DropDown(grid, "Система координат", "СК-95")[0]);
                Ui.Edit(grid, "Наименование").Text = "Опорная сеть";
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                // The rank is stored as the term id, not as its text.
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK WHERE GN_NAME = 'Опорная сеть' AND GN_TYPE = @p0 AND GN_RANK = @p1 AND CL_CS_ID = 2", type, rank));
                form.Close();
            });
        }

        [Fact]
        public void RowMenuStartsNoEditAndADeleteDropsAnOpenOne()
        {
            AddNetwork("Первая");
            AddNetwork("Вторая");
            Open();
            Ui.Run(() =>
            {
                // The DataGridView inside the grid control, used to check whether the current cell
                // is in edit mode.
                DataGridView table = grid.Controls.OfType<DataGridView>().First();
                Ui.RightClick(grid, 0);
                // A right-click that opens the row menu must not start an edit.
                Assert.False(table.IsCurrentCellInEditMode);

                // The note is typed into the row that is about to be deleted. The query below
                // checks that the note did not reach the remaining row.
                Ui.Edit(grid, "Примечание").Text = "Набрано в удаляемой";
                Ui.Answer(DialogResult.Yes);
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("удалить строку");
                Ui.LeftClick(grid);
                // After the delete, only 'Вторая' remains and its note is still NULL.
                view.UpdateCurrentRow();
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK WHERE GN_NAME = 'Вторая' AND GN_NOTE IS NULL"));
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK"));
                form.Close();
            });
        }

        [Fact]
        public void DeletingANewUnsavedRowOnlyDropsIt()
        {
            Open();
            Ui.Run(() =>
            {
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(0, view.RowCount);
                // Focus must not stay on a new-item row once the unsaved row is dropped.
                Assert.False(view.IsNewItemRow(view.FocusedRowHandle));
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK"));
                form.Close();
            });
        }

        [Fact]
        public void DeletingAsksAndRemovesTheNetwork()
        {
            AddNetwork("Первая");
            AddNetwork("Вторая");
            Open();
            Ui.Run(() =>
            {
                // Answering No to the confirmation keeps both rows in the grid and in the table.
                Ui.Answer(DialogResult.No);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(2, view.RowCount);
                Assert.Equal(2L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK"));
                // Answering Yes removes the focused first row, 'Первая'.
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(1, view.RowCount);
                Assert.Equal("Вторая", view.GetRowCellValue(0, "GN_NAME"));
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK"));

                Ui.Answer(DialogResult.Yes);
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("удалить строку");
                Assert.Equal(0, view.RowCount);
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NETWORK"));

                Ui.RightClick(grid, -1);
                // With no rows and no row under the cursor, the delete item is disabled. The left
                // click then closes the menu.
                Assert.False(Ui.OpenMenuItem("удалить строку").Enabled);
                Ui.LeftClick(grid);
                form.Close();
            });
        }
    }
}
