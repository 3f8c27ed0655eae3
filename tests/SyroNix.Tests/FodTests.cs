/*
 * Tests the FOD classifier loader form. The constructor resets the UI state and writes three files
 * into a temporary folder: one valid FOD with two classifier sections, one that is not XML, and
 * one well-formed file whose root is not FOD. It also seeds rows that the import must overwrite,
 * then opens the form. Each test uses Choose to script the file dialog, clicks the load button,
 * and checks the protocol grid, the form's fields and the database. Protocol flattens the log grid
 * into one string per row so whole steps can be compared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    [Collection("UI")]
    public class FodTests
    {
        /// <summary>
        /// All tests share this folder, and every construction rewrites its files, so each test
        /// starts from the same content.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "syronix-fod");
        private Form form;
        private GridView log;

        public FodTests()
        {
            Ui.Reset();
            Directory.CreateDirectory(folder);
            // 'влажный' matches the seeded row but carries a new description, while 'плотный' has
            // no row yet. The texture row brings type 1 against the seeded 2 and sets CLT_ENABLE
            // and the colour parts.
            File.WriteAllText(Path.Combine(folder, "soil.xml"),
                "<FOD>\n" +
                "  <CL_SOIL_SUBKIND_ADJ>\n" +
                "    <ROW SSA_NAME=\"влажный\" SSA_DESCR=\"влажн.\"/>\n" +
                "    <ROW SSA_NAME=\"плотный\" SSA_DESCR=\"плотн.\"/>\n" +
                "  </CL_SOIL_SUBKIND_ADJ>\n" +
                "  <CL_TEXTURE>\n" +
                "    <ROW CLT_NAME=\"Песок\" CLT_TYPE=\"1\" CLT_ENABLE=\"1\" CLT_BL_R=\"250\" CLT_BL_G=\"220\" CLT_BL_B=\"120\"/>\n" +
                "  </CL_TEXTURE>\n" +
                "</FOD>\n");
            // This content cannot be parsed as XML, so the loader must log the file as a failed
            // step.
            File.WriteAllText(Path.Combine(folder, "broken.xml"), "это не ФОД");
            // This file is well-formed but its root is DATA, not FOD. The test expects it to be
            // rejected as not FOD, like the unparseable file.
            File.WriteAllText(Path.Combine(folder, "other.xml"), "<DATA><CL_TEXTURE><ROW CLT_NAME=\"Глина\"/></CL_TEXTURE></DATA>");
            // These seeded values are what an update must replace: 'вл.' should become 'влажн.'
            // and type 2 should become the file's value.
            DBEngine.Execute("INSERT INTO CL_SOIL_SUBKIND_ADJ (SSA_NAME, SSA_DESCR) VALUES ('влажный', 'вл.')");
            DBEngine.Execute("INSERT INTO CL_TEXTURE (CLT_NAME, CLT_TYPE) VALUES ('Песок', 2)");
            form = Ui.Open("FormularFODClassifLoad");
            log = Ui.Field<GridView>(form, "viewLog");
        }

        private static ComboBox FileNameBox(Form dialog)
        {
            // Only controls of exactly ComboBox type are counted, so subclasses are skipped. The
            // second one is taken as the file-name box, and ElementAt throws if there are fewer
            // than two.
            return dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1);
        }

        /// <summary>Chooses the files in the open dialog as a user types their names and presses Open.</summary>
        private void Choose(params string[] names)
        {
            // The answer is registered before the click below that opens the dialog. Each name
            // becomes a quoted full path, joined by spaces, e.g. "\"…/soil.xml\"
            // \"…/broken.xml\"", which is the form the dialog takes for a multiple selection.
            Ui.Answer(dialog =>
            {
                FileNameBox(dialog).Text = string.Join(" ", names.Select(n => "\"" + Path.Combine(folder, n) + "\""));
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            Ui.Field<SimpleButton>(form, "btnSelectFile").PerformClick();
        }

        private string[] Protocol()
        {
            // Each row reads as "NMB Name Complete", e.g. "3 Обновление классификатора CL_TEXTURE
            // 1". Complete is 1 for a finished step and 0 for a failed one.
            return Enumerable.Range(0, log.RowCount).Select(i => log.GetRowCellValue(i, "NMB") + " " + log.GetRowCellValue(i, "Name") + " " + log.GetRowCellValue(i, "Complete")).ToArray();
        }

        [Fact]
        public void NamesFindTheirRecordsWhateverTheCase()
        {
            // The names differ from the seeded rows only in letter case: 'Влажный' against
            // 'влажный', and 'пЕСОК' against 'Песок'.
            File.WriteAllText(Path.Combine(folder, "case.xml"), "<FOD><CL_SOIL_SUBKIND_ADJ><ROW SSA_NAME=\"Влажный\" SSA_DESCR=\"влажн.\"/></CL_SOIL_SUBKIND_ADJ>" +
                "<CL_TEXTURE><ROW CLT_NAME=\"пЕСОК\" CLT_TYPE=\"3\"/></CL_TEXTURE></FOD>");
            Ui.Run(() =>
            {
                Choose("case.xml");
                Ui.Field<SimpleButton>(form, "btnLoadData").PerformClick();
                form.Close();
            });
            // string_agg over the whole table returns a single value only if the existing row was
            // updated in place; an extra inserted row would add a comma-joined second value.
            Assert.Equal("влажн.", DBEngine.Scalar("SELECT string_agg(SSA_DESCR, ',') FROM CL_SOIL_SUBKIND_ADJ"));
            // CLT_TYPE is cast to text so that it can be aggregated. "3" shows that the seeded
            // type 2 was replaced.
            Assert.Equal("3", DBEngine.Scalar("SELECT string_agg(CLT_TYPE::text, ',') FROM CL_TEXTURE"));
        }

        [Fact]
        public void ChosenFilesAreImportedAndABadOneIsLogged()
        {
            Ui.Run(() =>
            {
                Choose("soil.xml", "broken.xml", "other.xml");
                // tbDir shows bare file names in the order chosen, separated by "; ".
                Assert.Equal("soil.xml; broken.xml; other.xml", Ui.Field<TextEdit>(form, "tbDir").Text);
                Assert.True(Ui.Field<SimpleButton>(form, "btnLoadData").Enabled);

                Ui.Field<SimpleButton>(form, "btnLoadData").PerformClick();
                string[] protocol = Protocol();
                // Each valid file logs an open step, one update per classifier section and a
                // finish step. A bad file logs an open step and an error. Ten rows in all end with
                // the completion row.
                Assert.Equal("1 Импорт выбранных ФОД 1", protocol[0]);
                Assert.Equal("2 Открытие ФОД 'soil.xml' 1", protocol[1]);
                Assert.Equal("3 Обновление классификатора CL_SOIL_SUBKIND_ADJ 1", protocol[2]);
                Assert.Equal("4 Обновление классификатора CL_TEXTURE 1", protocol[3]);
                Assert.Equal("5 Обработка ФОД 'soil.xml' закончена 1", protocol[4]);
                Assert.Equal("6 Открытие ФОД 'broken.xml' 1", protocol[5]);
                Assert.StartsWith("7 Ошибка: файл 'broken.xml' не является ФОД", protocol[6]);
                // The error row for the unparseable file has Complete 0, while the steps that
                // succeeded have 1.
                Assert.EndsWith(" 0", protocol[6]);
                Assert.StartsWith("9 Ошибка: файл 'other.xml' не является ФОД", protocol[8]);
                Assert.Equal("10 Импорт завершен 1", protocol.Last());
                Assert.NotEqual("", Ui.Field<TextEdit>(form, "startTime").Text);
                Assert.NotEqual("", Ui.Field<TextEdit>(form, "stopTime").Text);
                // A DateTime end value on the header row shows that the overall step was closed.
                Assert.True(log.GetRowCellValue(0, "DTEnd") is DateTime);
                Assert.True(Ui.Field<SimpleButton>(form, "printProtocolButton").Enabled);
            });
            Assert.Equal("влажн.", DBEngine.Scalar("SELECT SSA_DESCR FROM CL_SOIL_SUBKIND_ADJ WHERE SSA_NAME = 'влажный'"));
            // Two rows remain: 'влажный' was updated rather than duplicated, and 'плотный' was
            // inserted.
            Assert.Equal(2L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_SOIL_SUBKIND_ADJ"));
            // The texture row was updated in place. CLT_ENABLE "1" is read back as True and
            // CLT_BL_R as 250, while the type is now 1.
            Assert.Equal("1|True|250", string.Join("|", DBEngine.GetTable("SELECT CLT_TYPE, CLT_ENABLE, CLT_BL_R FROM CL_TEXTURE").Rows[0].ItemArray));
            Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE"));

            // Printing opens the preview; a new choice clears the protocol and opens in the folder of the last one.
            string initial = null;
            Ui.Answer(dialog =>
            {
                // InitialDirectory is read inside the callback, while the dialog is showing, so
                // the assertion below sees the value the dialog actually opened with.
                initial = Ui.Field<OpenFileDialog>(form, "ofSelectFile").InitialDirectory;
                FileNameBox(dialog).Text = "\"" + Path.Combine(folder, "soil.xml") + "\"";
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            Ui.Run(() =>
            {
                // The count is taken before printing, so the preview is the form at index `forms`
                // afterwards.
                int forms = Application.OpenForms.Count;
                Ui.Field<SimpleButton>(form, "printProtocolButton").PerformClick();
                Assert.Equal(forms + 1, Application.OpenForms.Count);
                // The rows' borders down the page's left edge: the parser's long error wraps inside its column
                // and its row grows to hold it, while a one-line step keeps its height.
                var page = (System.Drawing.Bitmap)((PictureBox)Application.OpenForms[forms].Controls[0].Controls[0]).Image;
                // Pixels at x = 41 with a red part below 200 count as dark border lines; the test
                // expects two more of them than there are protocol rows.
                var borders = Enumerable.Range(0, page.Height).Where(y => page.GetPixel(41, y).R < 200).ToList();
                Assert.Equal(log.RowCount + 2, borders.Count);
                // If the height comparison fails, the message lists every border position.
                Assert.True(borders[8] - borders[7] > 1.5 * (borders[2] - borders[1]), string.Join(",", borders));
                Application.OpenForms[forms].Close();

                // This click consumes the answer registered above. Afterwards the log, the start
                // time and the print button must all be reset.
                Ui.Field<SimpleButton>(form, "btnSelectFile").PerformClick();
                Assert.Equal(folder, initial);
                Assert.Equal(0, log.RowCount);
                Assert.Equal("", Ui.Field<TextEdit>(form, "startTime").Text);
                Assert.False(Ui.Field<SimpleButton>(form, "printProtocolButton").Enabled);
                form.Close();
            });
        }
    }
}
