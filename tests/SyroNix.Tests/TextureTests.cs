/*
 * Tests the texture classifier form end to end. Each test seeds CL_TEXTURE and CL_TEXTURE_PATTERN
 * rows directly through DBEngine, opens the form with Ui.Open, and then drives its grid, pattern
 * combo, colour box, transparency box and preview map inside Ui.Run on the shared UI thread. Any
 * message box is answered by a Ui.Answer queued before the step that shows it, and Ui.Messages
 * records the box texts in order for the assertions. Controls are reached by their private field
 * names through Ui.Field, so Open must run before any of the form fields here are read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using MapInfo.Windows.Controls;
using SyroNixCore;
using Xunit;

namespace SyroNix.Tests
{
    /// <summary>
    /// Tests in one collection run one after another, which this class relies on: Ui keeps static
    /// state (one host thread, the answer queue, Messages) and every test shares one database.
    /// </summary>
    [Collection("UI")]
    public class TextureTests
    {
        /// <summary>
        /// Filled by Open; they stay null until a test calls it.
        /// </summary>
        private Form form;
        private GridView view;
        private GridControl grid;
        private ImageComboBoxEdit patterns;
        private MapControl preview;

        /// <summary>
        /// xUnit builds a new instance for every test, so Reset empties the texture tables, queued
        /// answers and messages before each one.
        /// </summary>
        public TextureTests() { Ui.Reset(); }

        /// <summary>
        /// Stores an enabled texture of type 2, where the colour parts and the transparency flag
        /// may be null, and returns the generated CLT_ID. Patterns are stored with 1-based
        /// CLP_ORDER in the order given; for example, (5, 12) stores (id, 1, 5) and (id, 2, 12),
        /// and no numbers stores no pattern rows.
        /// </summary>
        private static int AddTexture(string name, object r, object g, object b, bool? transparent, params int[] patternNumbers)
        {
            int id = Convert.ToInt32(DBEngine.Scalar("INSERT INTO CL_TEXTURE (CLT_NAME, CLT_TYPE, CLT_ENABLE, CLT_BL_R, CLT_BL_G, CLT_BL_B, CLT_TRANSPARENT) " +
                "VALUES (@p0, 2, true, @p1, @p2, @p3, @p4) RETURNING CLT_ID", name, r, g, b, transparent));
            for (int i = 0; i < patternNumbers.Length; i++)
                DBEngine.Execute("INSERT INTO CL_TEXTURE_PATTERN (CLT_ID, CLP_ORDER, CLP_PATTERN) VALUES (@p0, @p1, @p2)", id, i + 1, patternNumbers[i]);
            return id;
        }

        /// <summary>
        /// The form is built by Program.Start from its name. Each control is read from a private
        /// field, so a renamed field makes GetField return null, and the read then fails.
        /// </summary>
        private void Open()
        {
            form = Ui.Open("CL_Texture");
            view = Ui.Field<GridView>(form, "viewTexture");
            grid = Ui.Field<GridControl>(form, "gridTexture");
            patterns = Ui.Field<ImageComboBoxEdit>(form, "cmbTexturePatterns");
            preview = Ui.Field<MapControl>(form, "mapTexture");
        }

        /// <summary>
        /// The pattern numbers in the combo, as strings and in item order; this is what the focused
        /// texture currently shows.
        /// </summary>
        private string[] ComboPatterns()
        {
            return patterns.Properties.Items.Select(i => i.Value.ToString()).ToArray();
        }

        [Fact]
        public void FocusingATextureLoadsItsHatching()
        {
            AddTexture("Песок", 200, 180, 100, true, 5, 12);
            // The second texture has null colour and transparency, so focusing it shows the
            // defaults: a white back colour and an unchecked box.
            AddTexture("Глина", null, null, null, null, 3);
            Open();
            Ui.Run(() =>
            {
                Assert.Equal(2, view.RowCount);
                // Type 2, which AddTexture always stores, is shown by its caption and not as a
                // number.
                Assert.Equal("характерная особенность грунта", view.GetRowCellDisplayText(0, view.Columns["CLT_TYPE"]));
                Assert.Equal(new[] { "5", "12" }, ComboPatterns());
                Assert.Equal(Color.FromArgb(200, 180, 100), Ui.Field<ColorEdit>(form, "colorEditLayer").Color);
                Assert.True(Ui.Field<CheckEdit>(form, "chkCLT_Transparent").Checked);
                Assert.Equal(new[] { 5, 12 }, preview.Map.Patterns);
                Assert.Equal(Color.FromArgb(200, 180, 100), preview.Map.BackColor);

                // Focusing another row has to reload the combo, the colour, the check box and the
                // preview from that row, rather than keep the first row's values.
                view.FocusedRowHandle = 1;
                Assert.Equal(new[] { "3" }, ComboPatterns());
                Assert.Equal(Color.FromArgb(255, 255, 255), preview.Map.BackColor);
                Assert.False(Ui.Field<CheckEdit>(form, "chkCLT_Transparent").Checked);
                form.Close();
            });
        }

        [Fact]
        public void AddedTextureIsStoredAndRemovedOnlyWhenConfirmed()
        {
            AddTexture("Песок", 200, 180, 100, false, 5);
            Open();
            Ui.Run(() =>
            {
                // One Yes for each of the two validation errors raised below; their texts land in
                // Messages[0] and Messages[1].
                Ui.Answer(DialogResult.Yes);
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                // A new row starts enabled, with type 1 (a byte, unlike the seeded type 2) and
                // status "A".
                Assert.Equal(true, view.GetFocusedDataRow()["CLT_ENABLE"]);
                Assert.Equal((byte)1, view.GetFocusedDataRow()["CLT_TYPE"]);
                Assert.Equal("A", view.GetFocusedDataRow()["STATUS"]);
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Наименование\".", Ui.Messages[0]);
                // This differs from the stored name only in case and surrounding spaces, and the
                // test still expects it to be refused as a duplicate.
                view.SetFocusedRowCellValue("CLT_NAME", " песок ");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Введенное наименование уже существует в справочнике.", Ui.Messages[1]);
                view.SetFocusedRowCellValue("CLT_NAME", "Суглинок");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                // The third EndEdit saves the row and shows no box, so the count stays at the two
                // errors.
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Equal(2, view.RowCount);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE WHERE CLT_NAME = 'Суглинок' AND CLT_TYPE = 1 AND CLT_ENABLE AND STATUS = 'A'"));

                // Answering No to the delete question keeps the row; that question becomes
                // Messages[2] and the next one Messages[3].
                Ui.Answer(DialogResult.No);
                // Row 1 is the texture added above, as the count check after the confirmed removal
                // shows.
                view.FocusedRowHandle = 1;
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(2, view.RowCount);
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE WHERE CLT_NAME = 'Суглинок'"));
                Assert.Equal("Удаление записи: Удалить выбранную запись?", Ui.Messages[3]);
                form.Close();
            });
        }

        [Fact]
        public void ComposedHatchingIsSavedAndCancelReloadsIt()
        {
            int id = AddTexture("Песок", 200, 180, 100, false, 5);
            AddTexture("Глина", null, null, null, null);
            Open();
            var list = Ui.Field<FillPatternListBox>(form, "fillPatternList");
            var sample = Ui.Field<StyleSample>(form, "styleSample");
            var add = Ui.Field<SimpleButton>(form, "btnAddPattern");
            Ui.Run(() =>
            {
                // Clicking a picture in the list selects that pattern for the sample. Pressing add
                // twice leaves it in the combo only once.
                Ui.Click(Ui.Find<PictureBox>(list, "pattern9"));
                Assert.Equal(new[] { 9 }, sample.Patterns);
                add.PerformClick();
                add.PerformClick();
                Assert.Equal(new[] { "5", "9" }, ComboPatterns());
                Assert.Equal(new[] { 5, 9 }, preview.Map.Patterns);

                // The combo's delete button asks, then removes the chosen pattern.
                Ui.Answer(DialogResult.Yes);
                // Index 0 is pattern 5, so the combo's single Button removes 5 and keeps 9.
                patterns.SelectedIndex = 0;
                patterns.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(new[] { "9" }, ComboPatterns());

                // The preview follows the colour at once, before anything is saved.
                Ui.Field<ColorEdit>(form, "colorEditLayer").Color = Color.FromArgb(10, 20, 30);
                Assert.Equal(Color.FromArgb(10, 20, 30), preview.Map.BackColor);
                Ui.Field<CheckEdit>(form, "chkCLT_Transparent").Checked = true;
                // Save writes the colour, the transparency flag, a rendered image and the
                // remaining patterns of the focused texture.
                Ui.Field<SimpleButton>(form, "btnSave").PerformClick();
            });
            // Read on the test thread after Ui.Run has returned, straight from the table.
            var row = DBEngine.GetTable("SELECT * FROM CL_TEXTURE WHERE CLT_ID = @p0", id).Rows[0];
            // The colour columns come back boxed as short, so the expected values must be shorts
            // for object equality to hold.
            Assert.Equal(new object[] { (short)10, (short)20, (short)30, true }, new[] { row["CLT_BL_R"], row["CLT_BL_G"], row["CLT_BL_B"], row["CLT_TRANSPARENT"] });
            // The stored image must decode as a 32 by 32 PNG.
            using (var image = Image.FromStream(new MemoryStream((byte[])row["CLT_IMAGE"])))
            {
                Assert.Equal(new Size(32, 32), image.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, image.RawFormat.Guid);
            }
            // Scalar reads the first row; only pattern 9 is left, because 5 was removed before
            // saving.
            Assert.Equal(9, Convert.ToInt32(DBEngine.Scalar("SELECT CLP_PATTERN FROM CL_TEXTURE_PATTERN WHERE CLT_ID = @p0", id)));

            // The form is still open. Changing the pattern behind it shows that Cancel re-reads
            // the database, because 7 exists nowhere else.
            DBEngine.Execute("UPDATE CL_TEXTURE_PATTERN SET CLP_PATTERN = 7 WHERE CLT_ID = @p0", id);
            Ui.Run(() =>
            {
                Ui.Field<SimpleButton>(form, "btnCancel").PerformClick();
                Assert.Equal(new[] { "7" }, ComboPatterns());

                // A texture with no pattern yet takes pattern 1 as well as any other.
                view.FocusedRowHandle = 1;
                // Row 1 is the texture seeded with no patterns.
                Ui.Click(Ui.Find<PictureBox>(Ui.Field<FillPatternListBox>(form, "fillPatternList"), "pattern1"));
                Ui.Field<SimpleButton>(form, "btnAddPattern").PerformClick();
                Assert.Equal(new[] { "1" }, ComboPatterns());
                form.Close();
            });
        }

        [Fact]
        public void SaveFirstPostsTheRowBeingEditedAndARefusedRowKeepsTheFocus()
        {
            Open();
            // The grid hosts a DataGridView. Giving it focus makes the appended row the one being
            // edited when Save is pressed.
            var table = grid.Controls.OfType<DataGridView>().First();
            var save = Ui.Field<SimpleButton>(form, "btnSave");
            Ui.Run(() =>
            {
                table.Focus();
                Ui.Navigator(grid, NavigatorButtonType.Append);
                view.SetFocusedRowCellValue("CLT_NAME", "Глина");
                // Save posts the row being edited first, and the new texture is stored with an
                // image even though no hatching was composed.
                Ui.Press(save);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE WHERE CLT_NAME = 'Глина' AND CLT_IMAGE IS NOT NULL"));

                // This answers the required-name error that the next nameless row raises.
                Ui.Answer(DialogResult.Yes);
                table.Focus();
                Ui.Navigator(grid, NavigatorButtonType.Append);
                Ui.Press(save);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Наименование\".", Ui.Messages.Single());
                // After the refusal, focus goes back to the grid instead of moving to the Save
                // button.
                Assert.Same(grid, form.ActiveControl);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE"));

                // Whatever the answer, the pressed control neither keeps the mouse nor clicks (the colour box opens no dialog).
                var colour = Ui.Field<ColorEdit>(form, "colorEditLayer");
                // Pressing a control moves focus off the nameless row, which raises the same
                // error, answered Yes here and No below.
                Ui.Answer(DialogResult.Yes);
                Ui.Press(colour, released: false);
                Application.DoEvents();
                Assert.False(colour.Capture);
                Ui.Answer(DialogResult.No);
                Ui.Press(save, released: false);
                Application.DoEvents();
                Assert.False(save.Capture);
                // Three errors: one from the Save above and one from each of these two presses.
                // Since there are no other messages, neither press saved anything or opened a
                // colour dialog.
                Assert.Equal(3, Ui.Messages.Count(m => m.StartsWith("Ошибка: Не введено")));
                Assert.Equal(3, Ui.Messages.Count);
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TEXTURE"));
                form.Close();
            });
        }

        [Fact]
        public void UnknownStoredPatternIsReportedAndLogged()
        {
            AddTexture("Известняк", 1, 2, 3, false, 5, 999);
            // The old log is deleted so that the Contains check only sees entries from this run.
            if (File.Exists(ErrorLog.LogFile))
                File.Delete(ErrorLog.LogFile);
            // Queued before Open, because the error box appears while the form loads the stored
            // patterns.
            Ui.Answer(DialogResult.OK);
            Open();
            Ui.Run(() =>
            {
                Assert.Equal("Ошибка: Не удалось загрузить образец текстуры №999", Ui.Messages.Single());
                // The pattern that fails to load is left out, and the others are still shown.
                Assert.Equal(new[] { "5" }, ComboPatterns());
                form.Close();
            });
            // The log line repeats the message without the "Ошибка:" prefix, after a bracketed
            // code.
            Assert.Contains("[50010] Не удалось загрузить образец текстуры №999", File.ReadAllText(ErrorLog.LogFile));
        }
    }
}
