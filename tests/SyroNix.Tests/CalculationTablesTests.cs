/*
 * Exercises the CalculationTables form against three lookup tables, CL_SAND_VALUES,
 * CL_NEL_SOIL_VALUES and CL_NEL_SOIL_DEF_VALUES, each seeded with one row before the form opens.
 * Each test works a grid inside Ui.Run through its navigator buttons, its cell values or its row
 * context menu. Answers to the expected message boxes are given with Ui.Answer ahead of the action
 * that raises them. Results are checked on the grid views, on the "title: text" strings collected
 * in Ui.Messages and with DBEngine queries on the tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    /// <summary>
    /// Joins the "UI" collection defined in Collection.cs, so these tests never run at the same
    /// time as the other form tests in it.
    /// </summary>
    [Collection("UI")]
    public class CalculationTablesTests
    {
        private Form form;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own Ui.Reset call, its
        /// three seeded rows and a freshly opened form. The rows are inserted before Ui.Open, and
        /// the first test expects them at row 0 of each view.
        /// </summary>
        public CalculationTablesTests()
        {
            Ui.Reset();
            DBEngine.Execute("INSERT INTO CL_SAND_VALUES (SANDS, VAL_NOTATION, VAL_045) VALUES ('Гравелистые и крупные', 'c', 2)");
            DBEngine.Execute("INSERT INTO CL_NEL_SOIL_VALUES (SOIL_NAME, IL_VAL_RANGE, VAL_045) VALUES ('Супеси', '0 <= IL <= 0,25', 21)");
            DBEngine.Execute("INSERT INTO CL_NEL_SOIL_DEF_VALUES (SOIL_NAME, IL_VAL_RANGE, VAL_035) VALUES ('Суглинки', '0 <= IL <= 0,75', 40)");
            form = Ui.Open("CalculationTables");
        }

        private GridView View(string name) { return Ui.Field<GridView>(form, name); }

        /// <summary>
        /// Switches the tab control to the named page, then pumps the message queue with DoEvents
        /// so that whatever the page change posts has run before the test touches that page's grid.
        /// </summary>
        private void ShowTab(string page)
        {
            Ui.Field<DevExpress.XtraTab.XtraTabControl>(form, "tabCalcTables").SelectedTabPage = Ui.Field<DevExpress.XtraTab.XtraTabPage>(form, page);
            Application.DoEvents();
        }

        /// <summary>
        /// Reads the character limit of a column's cell editor. The cast throws if ColumnEdit holds
        /// another repository type, and a column with no editor ends in a NullReferenceException.
        /// </summary>
        private static int MaxLength(GridView view, string field)
        {
            return ((RepositoryItemTextEdit)view.Columns[field].ColumnEdit).MaxLength;
        }

        [Fact]
        public void EachTabListsItsTableWithLimitedTextColumns()
        {
            Ui.Run(() =>
            {
                Assert.Equal("Гравелистые и крупные", View("viewSandValues").GetRowCellValue(0, "SANDS"));
                Assert.Equal("Супеси", View("viewNelSoilValues").GetRowCellValue(0, "SOIL_NAME"));
                Assert.Equal("Суглинки", View("viewNelSoilDefValues").GetRowCellValue(0, "SOIL_NAME"));
                // Each array lists the expected limits in the same order as the columns beside it,
                // so SANDS takes 200 characters and VAL_NOTATION takes one. The views on the other
                // two tabs are read without those tabs ever being shown.
                Assert.Equal(new[] { 200, 1 }, new[] { MaxLength(View("viewSandValues"), "SANDS"), MaxLength(View("viewSandValues"), "VAL_NOTATION") });
                Assert.Equal(new[] { 200, 100, 1 }, new[] { MaxLength(View("viewNelSoilValues"), "SOIL_NAME"), MaxLength(View("viewNelSoilValues"), "IL_VAL_RANGE"), MaxLength(View("viewNelSoilValues"), "VAL_NOTATION") });
                Assert.Equal(new[] { 100, 100, 200, 100 }, new[] { MaxLength(View("viewNelSoilDefValues"), "SOIL_AGE"), MaxLength(View("viewNelSoilDefValues"), "SOIL_ORIGIN"), MaxLength(View("viewNelSoilDefValues"), "SOIL_NAME"), MaxLength(View("viewNelSoilDefValues"), "IL_VAL_RANGE") });
                form.Close();
            });
        }

        [Fact]
        public void ACellTakesNoMoreCharactersThanItsColumnAllows()
        {
            Ui.Run(() =>
            {
                // Ui.Edit opens the cell editor of the column with this caption on the sand grid.
                // The TextBox it returns carries the column's limit of one, so a second character
                // cannot be typed into it.
                var box = (TextBox)Ui.Edit(Ui.Field<GridControl>(form, "grdSandValues"), "Обозначения характеристик грунтов");
                Assert.Equal(1, box.MaxLength);
                form.Close();
            });
        }

        [Fact]
        public void DeletingANewUnsavedRowOnlyDropsIt()
        {
            var view = View("viewSandValues");
            var grid = Ui.Field<GridControl>(form, "grdSandValues");
            Ui.Run(() =>
            {
                // Yes is given for the removal. Afterwards the view and the table both still hold
                // only the seeded row, which shows that the appended row was dropped without a
                // database write.
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_SAND_VALUES"));
                form.Close();
            });
        }

        [Fact]
        public void SandRowIsCheckedAndStoredOrPutBack()
        {
            var view = View("viewSandValues");
            var grid = Ui.Field<GridControl>(form, "grdSandValues");
            // Registers the sand grid's row menu so that RightClick on a row and ClickMenu with a
            // caption can reach its items.
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenuSandValues"));
            Ui.Run(() =>
            {
                // Two Yes answers are given for two boxes. The first is the missing-field error,
                // recorded as Messages[0], because the new row lacks SANDS. The second is the save
                // prompt at Messages[1], once SANDS and VAL_055 are filled.
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("добавить строку");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Пески\".", Ui.Messages[0]);
                view.SetFocusedRowCellValue("SANDS", "Средней крупности");
                view.SetFocusedRowCellValue("VAL_055", 1.5m);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal("Сохранение: Сохранить изменения?", Ui.Messages[1]);
                Assert.Equal(2, view.RowCount);
                // The stored decimal comes back equal to 1.5m, so the value was kept without
                // rounding.
                Assert.Equal(1.5m, DBEngine.Scalar("SELECT VAL_055 FROM CL_SAND_VALUES WHERE SANDS = 'Средней крупности'"));

                // Editing the seeded row at handle 0 raises the save prompt again, and Yes writes
                // "d" to the table.
                Ui.Answer(DialogResult.Yes);
                view.FocusedRowHandle = 0;
                view.SetFocusedRowCellValue("VAL_NOTATION", "d");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal("d", DBEngine.Scalar("SELECT VAL_NOTATION FROM CL_SAND_VALUES WHERE SANDS = 'Гравелистые и крупные'"));

                // No to the save drops the edit. The grid shows the stored "d" again, and the
                // table still holds two rows: the seeded one and the one added above.
                Ui.Answer(DialogResult.No);
                view.SetFocusedRowCellValue("VAL_NOTATION", "e");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal("d", view.GetRowCellValue(0, "VAL_NOTATION"));
                Assert.Equal(2L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_SAND_VALUES"));
                form.Close();
            });
        }

        [Fact]
        public void SoilRowsNeedNameAndRangeAndANewRowIsDroppedOnNo()
        {
            var view = View("viewNelSoilDefValues");
            var grid = Ui.Field<GridControl>(form, "grdNelSoilDefValues");
            Ui.Run(() =>
            {
                ShowTab("tbpageCL_NEL_SOIL_DEF_VALUES");
                // Three answers are given for the three boxes this test raises, in order. Yes goes
                // to the missing SOIL_NAME error and Yes to the missing IL_VAL_RANGE error. No
                // goes to the save prompt, which drops the new row, so the view and the table keep
                // only the seeded row.
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.No);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                view.SetFocusedRowCellValue("IL_VAL_RANGE", "IL > 0,75");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Наименование грунтов\".", Ui.Messages[0]);
                view.SetFocusedRowCellValue("SOIL_NAME", "Глины");
                // An empty string counts as a missing value, just as a cell never set does.
                view.SetFocusedRowCellValue("IL_VAL_RANGE", "");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Пределы значений показателя текучести\".", Ui.Messages[1]);
                view.SetFocusedRowCellValue("IL_VAL_RANGE", "IL > 0,75");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NEL_SOIL_DEF_VALUES"));
                form.Close();
            });
        }

        [Fact]
        public void RowsAreDeletedAfterConfirmation()
        {
            var view = View("viewNelSoilValues");
            var grid = Ui.Field<GridControl>(form, "grdNelSoilValues");
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenuNelSoilValues"));
            Ui.Run(() =>
            {
                ShowTab("tbpageCL_NEL_SOIL_VALUES");
                // No to the delete confirmation keeps the row. Yes through the row menu then
                // removes it from both the view and CL_NEL_SOIL_VALUES.
                Ui.Answer(DialogResult.No);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(1, view.RowCount);
                Ui.Answer(DialogResult.Yes);
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("удалить строку");
                Assert.Equal(0, view.RowCount);
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_NEL_SOIL_VALUES"));

                // With the grid now empty, Remove has no row to act on and shows a hint as the
                // third message, after the two confirmations at Messages[0] and Messages[1].
                Ui.Answer(DialogResult.OK);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal("Удаление строки: Выберите строку для удаления.", Ui.Messages[2]);
                form.Close();
            });
        }

        [Fact]
        public void NomogramsAreShownAndAClickWithNoViewerSaysSo()
        {
            // Unlike the other answers here, this one is given before Ui.Run; it is taken by the
            // warning that the picture click raises.
            Ui.Answer(DialogResult.OK);
            Ui.Run(() =>
            {
                ShowTab("tbpageDiagrams");
                var item = Ui.Field<LayoutControlItem>(form, "layoutControlItem4");
                var picture = Ui.Field<PictureEdit>(form, "peE4");
                Assert.StartsWith("Номограмма для определения нормативных значений модуля деформации", item.Text);
                Assert.Same(picture, item.Control);
                Assert.True(picture.Visible);
                // The picture's Image.Tag holds the path it was loaded from, and the test checks
                // only how that path ends.
                Assert.EndsWith("Diagrams/E4.png", picture.Image.Tag.ToString());

                // Mono cannot open a picture file through the shell, so the form's warning is shown.
                Ui.Click(picture);
                // Single also shows that opening the tab and clicking the picture raised no other
                // box.
                Assert.Equal("Внимание!: Не найдено программы для просмотра изображений.", Ui.Messages.Single());
                form.Close();
            });
        }
    }
}
