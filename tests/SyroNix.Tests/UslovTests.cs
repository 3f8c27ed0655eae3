/*
 * Tests the signs classifier form (CL_USLOV), where each sign pairs a mark type with a centre
 * type, both of them terms in CL_TERMIN. The constructor resets the database and seeds one network
 * term, two mark types and two centre types; each of these refers to the network by storing its id
 * as text under type_center. AddSign then writes signs that point at those term ids. Open
 * registers the form's row menu with Ui.WatchMenu, so the context-menu steps can find its strip
 * once it is shown, and tests queue dialog answers before the step that shows each box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    /// <summary>
    /// Runs serially with the other UI tests, because they share Ui's static state and the
    /// database.
    /// </summary>
    [Collection("UI")]
    public class UslovTests
    {
        private Form form;
        private GridView view;
        private GridControl grid;
        /// <summary>
        /// Ids of the terms seeded for each test; signs and lookup checks refer to them.
        /// </summary>
        private int network, pyramid, signal, ground, monolith;

        public UslovTests()
        {
            Ui.Reset();
            // The network is stored first, because the other terms keep its id in their
            // type_center value.
            network = Ui.AddTerm((int)Consts.CL_Types.GN_TYPE, "name", "Государственная");
            pyramid = Ui.AddTerm((int)Consts.CL_Types.MARK_TYPE_NAME, "name_center", "Пирамида", "type_center", network.ToString());
            signal = Ui.AddTerm((int)Consts.CL_Types.MARK_TYPE_NAME, "name_center", "Сигнал", "type_center", network.ToString());
            ground = Ui.AddTerm((int)Consts.CL_Types.CENTER_TYPE, "name_center", "Грунтовый", "type_center", network.ToString());
            monolith = Ui.AddTerm((int)Consts.CL_Types.CENTER_TYPE, "name_center", "Монолит", "type_center", network.ToString());
        }

        /// <summary>
        /// The id is given explicitly, so tests control CL_USL_ID. With the default symbol string,
        /// the test expects the row's FontSymbol cell to read 'A'.
        /// </summary>
        private void AddSign(int id, int markType, int centerType, string name, string symbol = "Symbol (65,0,12,\"DRARAROGeoBase\",0,0)")
        {
            DBEngine.Execute("INSERT INTO CL_USLOV (CL_USL_ID, MARK_TYPE, CENTER_TYPE, CL_USL_NAME, NAME) VALUES (@p0, @p1, @p2, @p3, @p4)", id, markType, centerType, name, symbol);
        }

        private void Open()
        {
            form = Ui.Open("CL_Uslov");
            view = Ui.Field<GridView>(form, "viewgrUslov");
            grid = Ui.Field<GridControl>(form, "grUslov");
            // Without this, OpenMenuItem finds no strip and the menu steps fail.
            Ui.WatchMenu(Ui.Field<object>(form, "menu"));
        }

        [Fact]
        public void SignsShowTheirTypesByNameAndTheirGlyph()
        {
            AddSign(5, pyramid, ground, "Пункт ГГС");
            // Stores a bitmap file name instead of a symbol string.
            AddSign(6, signal, ground, "Пункт с рисунком", "sign.bmp");
            Open();
            Ui.Run(() =>
            {
                Assert.Equal(2, view.RowCount);
                // Term ids are displayed by the name of the term.
                Assert.Equal("Грунтовый", view.GetRowCellDisplayText(0, view.Columns["CENTER_TYPE"]));
                Assert.Equal("Пирамида", view.GetRowCellDisplayText(0, view.Columns["MARK_TYPE"]));
                Assert.Equal('A', view.GetRowCellValue(0, "FontSymbol"));
                // A sign drawn by a bitmap (ChangePicture's file name) has no glyph.
                Assert.Null(view.GetRowCellValue(1, "FontSymbol"));
                var lookup = Ui.Field<RepositoryItemGridLookUpEdit>(form, "repCenterType");
                // Only the name and the network columns are visible in the centre-type lookup.
                Assert.Equal(new[] { "name_center", "type_center" }, lookup.View.Columns.Where(c => c.Visible).Select(c => c.FieldName));
                // The network id is stored as text, and the column's editor turns it into the
                // network's name.
                Assert.Equal("Государственная", lookup.View.Columns["type_center"].ColumnEdit.GetDisplayText(network.ToString()));
                form.Close();
            });
        }

        [Fact]
        public void AddedSignNeedsBothTypesAndAFreePairAndGetsTheNextId()
        {
            AddSign(41, pyramid, ground, "Пункт ГГС");
            Open();
            Ui.Run(() =>
            {
                // One Yes for each of the three validation errors below, in order.
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                // A new row carries a negative id until it is saved.
                Assert.True(Convert.ToInt32(view.GetFocusedRowCellValue("CL_USL_ID")) < 0);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Тип знака\".", Ui.Messages[0]);
                view.SetFocusedRowCellValue("MARK_TYPE", pyramid);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Тип центра\".", Ui.Messages[1]);
                view.SetFocusedRowCellValue("CENTER_TYPE", ground);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                // The pair of mark type and centre type is already used by sign 41.
                Assert.StartsWith("Ошибка: Запись с таким типом знака и типом центра уже существует.", Ui.Messages[2]);
                view.SetFocusedRowCellValue("CENTER_TYPE", monolith);
                view.SetFocusedRowCellValue("CL_USL_NAME", "Пункт триангуляции");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal(3, Ui.Messages.Count);
                // The saved row takes the next id: with 41 the only stored id, that is 42, and the
                // focused row shows it too.
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_USLOV WHERE CL_USL_ID = 42 AND STATUS = 'A' AND CENTER_TYPE = @p0", monolith));
                Assert.Equal(42, view.GetFocusedRowCellValue("CL_USL_ID"));

                // Editing the sign does not count the sign itself as a duplicate.
                view.SetFocusedRowCellValue("CL_USL_NAME", "Пункт полигонометрии");
                // Posts the edit without the navigator. No new message appears, because the row's
                // own pair is not counted as a duplicate.
                view.UpdateCurrentRow();
                Assert.Equal(3, Ui.Messages.Count);
                Assert.Equal("Пункт полигонометрии", DBEngine.Scalar("SELECT CL_USL_NAME FROM CL_USLOV WHERE CL_USL_ID = 42"));
                form.Close();
            });
        }

        [Fact]
        public void SavedSignKeepsFocusOnItsOwnRow()
        {
            AddSign(1, pyramid, ground, "Первый");
            AddSign(7, signal, ground, "Второй");
            AddSign(9, pyramid, monolith, "Третий");
            Open();
            Ui.Run(() =>
            {
                // Row 0 is sign 1; after it is saved, focus must stay on id 1.
                view.FocusedRowHandle = 0;
                view.SetFocusedRowCellValue("CL_USL_NAME", "Первый пункт");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal("Первый пункт", DBEngine.Scalar("SELECT CL_USL_NAME FROM CL_USLOV WHERE CL_USL_ID = 1"));
                Assert.Equal(1, view.GetFocusedRowCellValue("CL_USL_ID"));
                form.Close();
            });
        }

        [Fact]
        public void DeletingAsksAndTheMenuFollowsTheFocusedRow()
        {
            AddSign(1, pyramid, ground, "Первый");
            AddSign(2, signal, ground, "Второй");
            Open();
            Ui.Run(() =>
            {
                // Answering No keeps both rows; Yes then removes the focused one.
                Ui.Answer(DialogResult.No);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(2, view.RowCount);
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_USLOV"));

                // This answers the question shown by the menu's delete item.
                Ui.Answer(DialogResult.Yes);
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("удалить строку");
                Assert.Equal(0, view.RowCount);
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_USLOV"));
                // Three messages: one delete question each for the No, the Yes and the menu
                // deletion.
                Assert.Equal(3, Ui.Messages.Count);

                // With no data row the first item is disabled while the menu is shown, and enabled again afterwards.
                Ui.RightClick(grid, -1);
                Assert.False(Ui.OpenMenuItem("удалить строку").Enabled);
                Assert.True(Ui.OpenMenuItem("добавить строку").Enabled);
                // Only the shown strip's item is disabled; the form's own menu item stays enabled.
                Assert.True(Ui.Field<DevExpress.XtraGrid.Menu.GridViewMenu>(form, "menu").Items[0].Enabled);
                // A left click closes the menu, so its items can no longer be found.
                Ui.LeftClick(grid);
                Assert.Null(Ui.OpenMenuItem("добавить строку"));

                Ui.RightClick(grid, -1);
                Ui.ClickMenu("добавить строку");
                // Adding from the menu focuses the new-item row.
                Assert.True(view.IsNewItemRow(view.FocusedRowHandle));
                form.Close();
            });
        }

        [Fact]
        public void SymbolButtonReachesTheSymbolDialogWhichNeedsWpf()
        {
            Open();
            Ui.Run(() =>
            {
                // The appended row gives the symbol editor a row to act on.
                Ui.Navigator(grid, NavigatorButtonType.Append);
                var symbol = Ui.Field<RepositoryItemButtonEdit>(form, "riEditSymbol");
                // The button click is expected to reach the symbol dialog, which shows as a
                // failure to load PresentationCore.
                var error = Assert.ThrowsAny<System.IO.FileNotFoundException>(() => symbol.RaiseButtonClick(symbol, symbol.Buttons[0]));
                Assert.Contains("PresentationCore", error.Message);
                form.Close();
            });
        }
    }
}
