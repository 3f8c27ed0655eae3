/*
 * Tests three classifier forms. Soil qualifiers are added, checked for an empty or duplicate name,
 * saved, marked deleted, and replaced by another qualifier in soil descriptions. Districts form a
 * read-only list with a filter. Address prefixes are tinted by their status. AddQualifier inserts
 * straight into the table and returns the generated id through RETURNING.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    [Collection("UI")]
    public class SoilQualifierTests
    {
        public SoilQualifierTests() { Ui.Reset(); }

        private static int AddQualifier(string name, string status = "A")
        {
            // @p0 fills both the name and the description, and status defaults to "A".
            return Convert.ToInt32(DBEngine.Scalar("INSERT INTO CL_SOIL_SUBKIND_ADJ (SSA_NAME, SSA_DESCR, STATUS) VALUES (@p0, @p0, @p1) RETURNING SSA_ID", name, status));
        }

        [Fact]
        public void QualifiersAreAddedCheckedSavedAndMarkedDeleted()
        {
            AddQualifier("влажный");
            AddQualifier("удалённый", "D");
            Form form = Ui.Open("CL_Soil_Subkind_Adj");
            var view = Ui.Field<GridView>(form, "viewAdj");
            var grid = Ui.Field<GridControl>(form, "gridAdj");
            Ui.Run(() =>
            {
                // The row with status "D" is not listed, so only 'влажный' appears.
                Assert.Equal(1, view.RowCount);
                Assert.Equal("влажный", view.GetRowCellValue(0, "SSA_NAME"));

                // Three Yes answers are registered before the steps below that raise prompts.
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                // A new row starts with status "A".
                Assert.Equal("A", view.GetFocusedDataRow()["STATUS"]);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение поля 'Наименование'.", Ui.Messages[0]);
                view.SetFocusedRowCellValue("SSA_NAME", "Влажный");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                // "Влажный" is rejected as a duplicate of "влажный", so the uniqueness check
                // ignores letter case.
                Assert.StartsWith("Ошибка: Введеное значение поля 'Наименование' уже существует в классификаторе.", Ui.Messages[1]);
                view.SetFocusedRowCellValue("SSA_NAME", "сухой");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                // The third message is the save prompt, and no others appear.
                Assert.Equal("Сохранение: Сохранить изменения?", Ui.Messages[2]);
                Assert.Equal(3, Ui.Messages.Count);
                // The new row sits at index 1 and has a positive id from the insert.
                int id = Convert.ToInt32(view.GetRowCellValue(1, "SSA_ID"));
                Assert.True(id > 0);
                Assert.Equal("A", DBEngine.Scalar("SELECT STATUS FROM CL_SOIL_SUBKIND_ADJ WHERE SSA_ID = @p0 AND SSA_NAME = 'сухой'", id));

                // No drops the edit and reloads the list.
                Ui.Answer(DialogResult.No);
                view.SetFocusedRowCellValue("SSA_NAME", "мокрый");
                view.UpdateCurrentRow();
                // After No, the grid is reloaded and still shows the saved name "сухой".
                Assert.Equal("сухой", view.GetRowCellValue(1, "SSA_NAME"));

                Ui.Answer(DialogResult.Yes);
                view.FocusedRowHandle = 0;
                // Remove only marks the row as deleted: it leaves the grid, but the table row
                // stays with status "D".
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(1, view.RowCount);
                Assert.Equal("сухой", view.GetRowCellValue(0, "SSA_NAME"));
                Assert.Equal("D", DBEngine.Scalar("SELECT STATUS FROM CL_SOIL_SUBKIND_ADJ WHERE SSA_NAME = 'влажный'"));
                form.Close();
            });
        }

        [Fact]
        public void ReplacedQualifierMovesToTheNewOneInEverySoilDescription()
        {
            int old = AddQualifier("уплотнённый");
            int target = AddQualifier("плотный");
            AddQualifier("рыхлый");
            // Description 1 refers to the old qualifier only, while description 2 refers to both
            // the old one and the target.
            DBEngine.Execute("INSERT INTO SOIL_DESCR_ADJ (SD_ID, SSA_ID) VALUES (1, @p0), (2, @p0), (2, @p1)", old, target);
            Form form = Ui.Open("CL_Soil_Subkind_Adj");
            var view = Ui.Field<GridView>(form, "viewAdj");
            var grid = Ui.Field<GridControl>(form, "gridAdj");
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenu"));
            string[] listed = null;
            // The answer records which qualifiers the replacement dialog offers, picks the first
            // one ("плотный") and saves.
            Ui.Answer(dialog =>
            {
                var adjs = Ui.Field<GridView>(dialog, "viewAdjs");
                listed = Enumerable.Range(0, adjs.RowCount).Select(i => adjs.GetRowCellValue(i, "SSA_NAME").ToString()).ToArray();
                adjs.FocusedRowHandle = 0;
                Ui.Field<SimpleButton>(dialog, "btnSave").PerformClick();
            });
            // No to the warning about existing soil descriptions must leave all three links
            // unchanged.
            Ui.Answer(DialogResult.No);
            Ui.Run(() =>
            {
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("изменить строку");
                // The dialog lists the other active qualifiers but not the one being replaced.
                Assert.Equal(new[] { "плотный", "рыхлый" }, listed);
                Assert.StartsWith("Внимание!: Существуют описания грунтов", Ui.Messages.Single());
                Assert.Equal(3L, DBEngine.Scalar("SELECT COUNT(*) FROM SOIL_DESCR_ADJ"));
            });
            // The second round repeats the choice and confirms with Yes.
            Ui.Answer(dialog =>
            {
                Ui.Field<GridView>(dialog, "viewAdjs").FocusedRowHandle = 0;
                Ui.Field<SimpleButton>(dialog, "btnSave").PerformClick();
            });
            Ui.Answer(DialogResult.Yes);
            Ui.Run(() =>
            {
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("изменить строку");
                // Exactly two links remain, both pointing to the target. Description 2 no longer
                // keeps a link to the old qualifier, and no second link to the target is added.
                Assert.Equal(new[] { "1:" + target, "2:" + target }, DBEngine.GetTable("SELECT SD_ID, SSA_ID FROM SOIL_DESCR_ADJ ORDER BY SD_ID").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1]));
                // The replaced qualifier is marked deleted, which leaves two rows with the target
                // focused.
                Assert.Equal("D", DBEngine.Scalar("SELECT STATUS FROM CL_SOIL_SUBKIND_ADJ WHERE SSA_ID = @p0", old));
                Assert.Equal(2, view.RowCount);
                Assert.Equal("плотный", view.GetFocusedRowCellValue("SSA_NAME"));
                form.Close();
            });
        }

        [Fact]
        public void ReplacingWithNoQualifierChosenSaysSo()
        {
            AddQualifier("единственный");
            Form form = Ui.Open("CL_Soil_Subkind_Adj");
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenu"));
            Ui.Answer(dialog =>
            {
                // Save is pressed with no row focused, and then the dialog is closed with Cancel.
                Ui.Field<SimpleButton>(dialog, "btnSave").PerformClick();
                dialog.DialogResult = DialogResult.Cancel;
            });
            Ui.Answer(DialogResult.OK);
            Ui.Run(() =>
            {
                Ui.RightClick(Ui.Field<GridControl>(form, "gridAdj"), 0);
                Ui.ClickMenu("изменить строку");
                // The message box is answered with OK, and it must be the only message.
                Assert.Equal("Изменение строки: Выберите строку для изменения.", Ui.Messages.Single());
                form.Close();
            });
        }

        [Fact]
        public void DistrictsAreAReadOnlyListWithAFilterLine()
        {
            DBEngine.Execute("INSERT INTO ADM_DISTRICT (ADM_ID, ADM_NAME) VALUES (1, 'Центральный'), (2, 'Северный'), (3, 'Свердловский')");
            Form form = Ui.Open("CL_Adm_District");
            var view = Ui.Field<GridView>(form, "viewAdm");
            var grid = Ui.Field<GridControl>(form, "gridAdm");
            Ui.Run(() =>
            {
                Assert.Equal(3, view.RowCount);
                // The Append button is hidden while Next is shown, so the list can be browsed but
                // not added to.
                Assert.False(grid.EmbeddedNavigator.Controls.OfType<Button>().First(b => b.Name == "Append").Visible);
                Assert.True(grid.EmbeddedNavigator.Controls.OfType<Button>().First(b => b.Name == "Next").Visible);
                // "св" matches "Свердловский" but not "Северный", so the filter ignores letter
                // case.
                Ui.Find<TextBox>(grid, "filterADM_NAME").Text = "св";
                Assert.Equal(1, view.RowCount);
                Assert.Equal("Свердловский", view.GetRowCellValue(0, "ADM_NAME"));
                form.Close();
            });
        }

        [Fact]
        public void PrefixesAreTintedByTheirStatus()
        {
            DBEngine.Execute("INSERT INTO PREFIKS (PRF_ID, PRF_PRINT_NAME, PRF_SNAME_ST, PRF_STATUS) VALUES " +
                "(1, 'улица', 'ул.', 'действует'), (2, 'проезд', 'пр.', 'в истории'), (3, 'бульвар', 'б-р', 'формируется')");
            Form form = Ui.Open("CL_Address");
            var grid = Ui.Field<GridControl>(form, "gridPrefiks");
            Ui.Run(() =>
            {
                Assert.Equal(3, Ui.Field<GridView>(form, "viewPrefiks").RowCount);
                // Colours are compared by their RGB parts only, with alpha dropped. A 'действует'
                // row must have neither the grey tint nor the teal-green tint.
                var plain = Ui.RowColors(grid, 0).Select(c => Color.FromArgb(c.R, c.G, c.B)).ToList();
                Assert.DoesNotContain(Color.FromArgb(128, 128, 128), plain);
                Assert.DoesNotContain(Color.FromArgb(32, 178, 170), plain);
                // The 'в истории' row must contain the grey tint and the 'формируется' row the
                // teal-green tint.
                Assert.Contains(Color.FromArgb(128, 128, 128), Ui.RowColors(grid, 1).Select(c => Color.FromArgb(c.R, c.G, c.B)));
                Assert.Contains(Color.FromArgb(32, 178, 170), Ui.RowColors(grid, 2).Select(c => Color.FromArgb(c.R, c.G, c.B)));
                form.Close();
            });
        }
    }
}
