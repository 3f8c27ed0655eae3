/*
 * Tests the Manage form and, in one case, the Data form against the classifier list found after
 * Ui.Reset, where seven classifiers are expected. Focusing a classifier must fill the attribute
 * grid from that classifier's stored structure. A malformed structure must leave the grid empty,
 * and an empty classifier table must open with both grids empty.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    [Collection("UI")]
    public class ManageTests
    {
        public ManageTests() { Ui.Reset(); }

        [Fact]
        public void StartOpensManageWithClassifiersAndTheirAttributes()
        {
            Form form = Ui.Open("Manage");
            var classifiers = Ui.Field<GridView>(form, "classifiersView");
            var attrs = Ui.Field<GridView>(form, "attrsView");
            Ui.Run(() =>
            {
                Assert.Equal("Main", form.Text);
                // The first classifier is focused on open, so the attribute grid already holds its
                // two attributes.
                Assert.Equal(7, classifiers.RowCount);
                Assert.Equal("Организации", classifiers.GetRowCellValue(0, "CL_NAME"));
                Assert.Equal("Организации-исполнители работ", classifiers.GetRowCellValue(0, "CL_NOTE"));
                Assert.Equal(2, attrs.RowCount);
                Assert.Equal("name", attrs.GetRowCellValue(0, "code"));
                // 'main' and 'mand' come back as booleans, so they are compared with true and
                // false, not with strings.
                Assert.Equal(true, attrs.GetRowCellValue(0, "main"));
                Assert.Equal(false, attrs.GetRowCellValue(1, "mand"));

                // Moving focus to row handle 3 must reload the attribute grid with that
                // classifier's attributes.
                classifiers.FocusedRowHandle = 3;
                Assert.Equal("name_center", attrs.GetRowCellValue(0, "code"));
                Assert.Equal("type_center", attrs.GetRowCellValue(1, "code"));
                form.Close();
            });
        }

        [Fact]
        public void MalformedStructureLeavesTheAttributeGridEmpty()
        {
            // The CL_STRUCT value is an unterminated tag, so it cannot be parsed. The test expects
            // this row to be listed last.
            DBEngine.Execute("INSERT INTO CLASSIFIERS (CL_ID, CL_NAME, CL_STRUCT) VALUES (99, 'Испорченный', '<attr name=\"x\"')");
            Form form = Ui.Open("Manage");
            var classifiers = Ui.Field<GridView>(form, "classifiersView");
            var attrs = Ui.Field<GridView>(form, "attrsView");
            Ui.Run(() =>
            {
                classifiers.FocusedRowHandle = classifiers.RowCount - 1;
                Assert.Equal("Испорченный", classifiers.GetFocusedRowCellValue("CL_NAME"));
                // Opening and focusing the row must still succeed, with the attribute grid left at
                // zero rows.
                Assert.Equal(0, attrs.RowCount);
                form.Close();
            });
        }

        [Fact]
        public void AnEmptyClassifierListOpensWithEmptyGrids()
        {
            // The rows are copied before the delete so that the finally block can restore them
            // even if an assertion throws.
            DataTable seeded = DBEngine.GetTable("SELECT CL_ID, CL_NAME, CL_NOTE, CL_STRUCT FROM CLASSIFIERS");
            DBEngine.Execute("DELETE FROM CLASSIFIERS");
            try
            {
                foreach (var name in new[] { "Manage", "Data" })
                {
                    Form form = Ui.Open(name);
                    // The detail grid has a different name in each form: attrsView in Manage,
                    // viewTermins in Data.
                    var details = Ui.Field<GridView>(form, name == "Manage" ? "attrsView" : "viewTermins");
                    Ui.Run(() =>
                    {
                        Assert.Equal(0, Ui.Field<GridView>(form, "classifiersView").RowCount);
                        Assert.Equal(0, details.RowCount);
                        form.Close();
                    });
                }
            }
            finally
            {
                // ItemArray follows the column order of the SELECT above, which matches the
                // parameters @p0 to @p3.
                foreach (DataRow row in seeded.Rows)
                    DBEngine.Execute("INSERT INTO CLASSIFIERS (CL_ID, CL_NAME, CL_NOTE, CL_STRUCT) VALUES (@p0, @p1, @p2, @p3)", row.ItemArray);
            }
        }
    }
}
