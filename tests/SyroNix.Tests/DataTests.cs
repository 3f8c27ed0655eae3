/*
 * Exercises the Data form, where one grid lists the classifiers and a second lists the terms of
 * the focused classifier, with columns built from that classifier's value codes. Each test seeds
 * terms with Ui.AddTerm, which returns the new CLT_ID, then calls Open to focus a classifier by
 * CL_ID, and inside Ui.Run it adds, edits, deletes or replaces terms. A term is a CL_TERMIN row
 * plus one CL_TERMIN_VALUE row per code, as MainValue's join shows. Dialog answers are given with
 * Ui.Answer ahead of the action, either as a fixed result or as a callback that works the dialog's
 * own controls.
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
    [Collection("UI")]
    public class DataTests
    {
        /// <summary>
        /// These fields are set by Open and are null until then; every test calls Open before it
        /// uses them.
        /// </summary>
        private Form form;
        private GridView classifiers;
        private GridView termins;
        private GridControl grid;

        /// <summary>
        /// The constructor only resets the UI helper. Each test seeds its own rows, and in one case
        /// a table constraint, before it calls Open.
        /// </summary>
        public DataTests() { Ui.Reset(); }

        /// <summary>
        /// Opens the form and keeps its classifier view, its terms view and the terms grid. It then
        /// walks every classifier row and focuses the one whose CL_ID matches. If nothing matches,
        /// the focus stays where the form put it; if several rows match, the last one wins.
        /// </summary>
        private void Open(int clId)
        {
            form = Ui.Open("Data");
            classifiers = Ui.Field<GridView>(form, "classifiersView");
            termins = Ui.Field<GridView>(form, "viewTermins");
            grid = Ui.Field<GridControl>(form, "grTermins");
            Ui.Run(() =>
            {
                for (int i = 0; i < classifiers.RowCount; i++)
                    if (Convert.ToInt32(classifiers.GetRowCellValue(i, "CL_ID")) == clId)
                        classifiers.FocusedRowHandle = i;
            });
        }

        /// <summary>
        /// Returns the 'name' value of one term of one classifier. The as cast gives null when
        /// Scalar returns null or a value that is not a string.
        /// </summary>
        private string MainValue(int clId, int cltId)
        {
            return DBEngine.Scalar("SELECT v.VAL FROM CL_TERMIN t JOIN CL_TERMIN_VALUE v ON v.CLT_ID = t.CLT_ID AND v.CODE = 'name' WHERE t.CL_ID = @p0 AND t.CLT_ID = @p1", clId, cltId) as string;
        }

        [Fact]
        public void FocusingAClassifierBuildsItsColumnsAndListsItsTerms()
        {
            // The arguments after the classifier id come in code and value pairs. Here they give a
            // term with a name and a short_name for classifier 1, and a term with name_center and
            // type_center values for classifier 12.
            Ui.AddTerm(1, "name", "Изыскатель", "short_name", "ИЗ");
            Ui.AddTerm(12, "name_center", "1 класс", "type_center", "5");
            Open(1);
            Ui.Run(() =>
            {
                // Seven classifiers are listed. Classifier 1 gets a hidden CLT_ID key column plus
                // one column per value code, and it shows the group panel, which the classifier at
                // handle 1 turns off.
                Assert.Equal(7, classifiers.RowCount);
                Assert.Equal("Организации", termins.ViewCaption);
                Assert.Equal(new[] { "CLT_ID", "name", "short_name" }, termins.Columns.Select(c => c.FieldName));
                Assert.False(termins.Columns["CLT_ID"].Visible);
                Assert.Equal("Краткое наименование", termins.Columns["short_name"].Caption);
                Assert.Equal(50, ((RepositoryItemTextEdit)termins.Columns["short_name"].ColumnEdit).MaxLength);
                Assert.True(termins.OptionsView.ShowGroupPanel);
                Assert.Equal(1, termins.RowCount);
                Assert.Equal("ИЗ", termins.GetRowCellValue(0, "short_name"));

                classifiers.FocusedRowHandle = 1;
                Assert.Equal(new[] { "CLT_ID", "name" }, termins.Columns.Select(c => c.FieldName));
                Assert.False(termins.OptionsView.ShowGroupPanel);
                Assert.Equal(0, termins.RowCount);

                // The classifier at handle 3 is the one with CL_ID 12, whose term appears under
                // its name_center column.
                classifiers.FocusedRowHandle = 3;
                Assert.Equal("1 класс", termins.GetRowCellValue(0, "name_center"));
                form.Close();
            });
        }

        [Fact]
        public void AddedTermIsCleanedCheckedAndStoredWithItsNewId()
        {
            Open(1);
            Ui.Answer(DialogResult.Yes);
            Ui.Run(() =>
            {
                Ui.Navigator(grid, NavigatorButtonType.Append);
                Assert.True(termins.IsNewItemRow(termins.FocusedRowHandle));
                // The spaces are cleaned on save: the leading and trailing ones are dropped and
                // the inner run of three is cut to one, which gives "Новая организация".
                termins.SetFocusedRowCellValue("name", "  Новая   организация ");
                termins.SetFocusedRowCellValue("short_name", "НО");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);

                // Only the save prompt appears, so the cleaned row passed the checks without an
                // error box.
                Assert.Equal(new[] { "Сохранение: Сохранить изменения?" }, Ui.Messages);
                Assert.Equal(1, termins.RowCount);
                int id = Convert.ToInt32(termins.GetRowCellValue(0, "CLT_ID"));
                Assert.Equal("Новая организация", MainValue(1, id));
                Assert.Equal("НО", DBEngine.Scalar("SELECT VAL FROM CL_TERMIN_VALUE WHERE CLT_ID = @p0 AND CODE = 'short_name'", id));

                // Editing the term takes the same path and updates it.
                Ui.Answer(DialogResult.Yes);
                termins.SetFocusedRowCellValue("name", "Другая организация");
                termins.UpdateCurrentRow();
                Assert.Equal("Другая организация", MainValue(1, id));
                // A single CL_TERMIN row after both saves shows that the edit updated the new term
                // under its own id rather than adding another.
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TERMIN"));
                form.Close();
            });
        }

        [Fact]
        public void NewTermUnderAFilterTakesItsOwnIdAndTheNextEditIsAsked()
        {
            int topograph = Ui.AddTerm(1, "name", "АО Топограф");
            Ui.AddTerm(1, "name", "ООО Геодезия");
            Open(1);
            Ui.Run(() =>
            {
                // Typing "ао" into the name filter box still lists "АО Топограф", so the filter
                // ignores case. The term saved under the filter gets an id of its own at handle 1,
                // while handle 0 keeps topograph's id.
                Ui.Find<TextBox>(grid, "filtername").Text = "ао";
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                termins.SetFocusedRowCellValue("name", "ЗАО Недра");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.Equal(topograph, Convert.ToInt32(termins.GetRowCellValue(0, "CLT_ID")));
                Assert.Equal("ЗАО Недра", MainValue(1, Convert.ToInt32(termins.GetRowCellValue(1, "CLT_ID"))));

                Ui.Answer(DialogResult.Yes);
                termins.FocusedRowHandle = 0;
                termins.SetFocusedRowCellValue("name", "АО Топограф и партнёры");
                termins.UpdateCurrentRow();
                // Two messages in all, one save prompt per save, show that editing the filtered
                // row after the insert is asked about like any other edit.
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Equal("АО Топограф и партнёры", MainValue(1, topograph));
                form.Close();
            });
        }

        [Fact]
        public void EmptyOrDuplicateMainValueIsRefusedAndNoDiscardsTheEdit()
        {
            int id = Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Нивелирная");
            Open((int)Consts.CL_Types.TypeUnivers);
            Ui.Run(() =>
            {
                // Yes answers the error for a name of spaces only. The trimmed empty name counts
                // as missing, and the new row stays open for editing.
                Ui.Answer(DialogResult.Yes);
                Ui.Navigator(grid, NavigatorButtonType.Append);
                termins.SetFocusedRowCellValue("name", "   ");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Не введено значение обязательного поля \"Наименование\".", Ui.Messages.Single());
                Assert.True(termins.IsNewItemRow(termins.FocusedRowHandle));

                // "нивелирная" differs from the stored "Нивелирная" only in case, yet it is still
                // refused as a duplicate. Answering No to this error discards the new row, which
                // leaves one row and moves the focus off the new-item row.
                Ui.Answer(DialogResult.No);
                termins.SetFocusedRowCellValue("name", "нивелирная");
                Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                Assert.StartsWith("Ошибка: Введенное наименование уже существует в справочнике.", Ui.Messages[1]);
                Assert.Equal(1, termins.RowCount);
                Assert.False(termins.IsNewItemRow(termins.FocusedRowHandle));

                // Answering No to the save reloads the terms from the database.
                Ui.Answer(DialogResult.No);
                termins.SetFocusedRowCellValue("name", "Плановая");
                termins.UpdateCurrentRow();
                // Both the grid and the database still hold the old name, so the No dropped the
                // edit in both places.
                Assert.Equal("Нивелирная", termins.GetRowCellValue(0, "name"));
                Assert.Equal("Нивелирная", MainValue((int)Consts.CL_Types.TypeUnivers, id));
                form.Close();
            });
        }

        [Fact]
        public void FailedSaveShowsTheDatabaseError()
        {
            // The CHECK constraint makes the database refuse the value "Запрещено", so the save
            // fails in the database rather than in the form's own checks. The finally block drops
            // the constraint again so that later tests see the plain table even when an assertion
            // fails.
            DBEngine.Execute("ALTER TABLE CL_TERMIN_VALUE ADD CONSTRAINT test_no_forbidden CHECK (VAL <> 'Запрещено')");
            try
            {
                Open((int)Consts.CL_Types.TypeUnivers);
                Ui.Answer(DialogResult.Yes);
                // Yes goes to the save prompt at Messages[0], and OK goes to the error box at
                // Messages[1], whose text carries the constraint's name from the database error.
                Ui.Answer(DialogResult.OK);
                Ui.Run(() =>
                {
                    Ui.Navigator(grid, NavigatorButtonType.Append);
                    termins.SetFocusedRowCellValue("name", "Запрещено");
                    Ui.Navigator(grid, NavigatorButtonType.EndEdit);
                    Assert.Contains("test_no_forbidden", Ui.Messages[1]);
                    Assert.StartsWith("Ошибка:", Ui.Messages[1]);
                    form.Close();
                });
                // This is checked after Ui.Run returns and the form has closed: the failed save
                // left no value row behind.
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TERMIN_VALUE"));
            }
            finally
            {
                DBEngine.Execute("ALTER TABLE CL_TERMIN_VALUE DROP CONSTRAINT test_no_forbidden");
            }
        }

        [Fact]
        public void DeletedTermLeavesDatabaseAndGrid()
        {
            Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Первая");
            int second = Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Вторая");
            Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Третья");
            Open((int)Consts.CL_Types.TypeUnivers);
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenu"));
            Ui.Run(() =>
            {
                Ui.Answer(DialogResult.Yes);
                // Handle 1 holds the second of the three seeded terms. After the confirmed delete
                // its CL_TERMIN row is gone, the grid drops to two rows and the focus moves to
                // handle 0.
                Ui.RightClick(grid, 1);
                Ui.ClickMenu("удалить строку");
                Assert.Equal("Подтвердите удаление: Удалить выбранную строку?", Ui.Messages.Single());
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TERMIN WHERE CLT_ID = @p0", second));
                Assert.Equal(2, termins.RowCount);
                Assert.Equal(0, termins.FocusedRowHandle);

                // The navigator's Remove takes the same path; No keeps the term.
                Ui.Answer(DialogResult.No);
                Ui.Navigator(grid, NavigatorButtonType.Remove);
                Assert.Equal(2, termins.RowCount);
                Assert.Equal(2L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TERMIN"));
                form.Close();
            });
        }

        [Fact]
        public void ReplacedTermIsReferencedNoMoreAndDeletedWhenAsked()
        {
            // Before the replace, old is referenced twice: by CL_NETWORK.GN_TYPE, and as text by
            // the type_center value of the term center, which belongs to classifier CENTER_TYPE.
            int old = Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Старая");
            int target = Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Новая");
            int kept = Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Оставить");
            DBEngine.Execute("INSERT INTO CL_NETWORK (GN_NAME, GN_TYPE, CL_CS_ID) VALUES ('Сеть', @p0, 1)", old);
            DBEngine.Execute("INSERT INTO CL_USLOV (CL_USL_ID, MARK_TYPE, CENTER_TYPE) VALUES (1, 1, 1)");
            int center = Ui.AddTerm((int)Consts.CL_Types.CENTER_TYPE, "name_center", "Центр", "type_center", old.ToString());
            Open((int)Consts.CL_Types.TypeUnivers);
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenu"));
            string[] listed = null;
            string title = null;
            // The callback runs on the replace dialog. It records the old term's label and the
            // names the dialog lists, focuses "Новая" and presses Save.
            Ui.Answer(dialog =>
            {
                var view = Ui.Field<GridView>(dialog, "viewTermins");
                title = Ui.Field<LabelControl>(dialog, "lbOldTermin").Text;
                listed = Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "name").ToString()).ToArray();
                view.FocusedRowHandle = Array.IndexOf(listed, "Новая");
                Ui.Field<SimpleButton>(dialog, "btnSave").PerformClick();
            });
            Ui.Run(() =>
            {
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("изменить строку");
                Assert.Equal("Старый термин: Старая", title);
                // The dialog lists every other term of the classifier but not the one being
                // replaced. After Save, both references hold target's id, with target.ToString()
                // in the text value. With the delete box left as the dialog opens it, the old term
                // is removed.
                Assert.Equal(new[] { "Новая", "Оставить" }, listed);
                Assert.Equal(target, Convert.ToInt32(DBEngine.Scalar("SELECT GN_TYPE FROM CL_NETWORK")));
                Assert.Equal(target.ToString(), DBEngine.Scalar("SELECT VAL FROM CL_TERMIN_VALUE WHERE CLT_ID = @p0 AND CODE = 'type_center'", center));
                Assert.Equal(0L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TERMIN WHERE CLT_ID = @p0", old));
                Assert.Equal(2, termins.RowCount);
            });

            // With the box cleared the old term stays.
            Ui.Answer(dialog =>
            {
                // In this pass Save is pressed with whatever focus the dialog opens with. The
                // assertion below checks that target, at handle 0 after the first pass, still has
                // its CL_TERMIN row.
                Ui.Field<CheckEdit>(dialog, "ceDeleteOldTermin").Checked = false;
                Ui.Field<SimpleButton>(dialog, "btnSave").PerformClick();
            });
            Ui.Run(() =>
            {
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("изменить строку");
                Assert.Equal(1L, DBEngine.Scalar("SELECT COUNT(*) FROM CL_TERMIN WHERE CLT_ID = @p0", target));
                form.Close();
            });
        }

        [Fact]
        public void ReplacingWithNoTermChosenSaysSo()
        {
            Ui.AddTerm(1, "name", "Единственная");
            Open(1);
            Ui.WatchMenu(Ui.Field<object>(form, "rowMenu"));
            // With only one term there is nothing to pick, so Save brings up the hint. The
            // callback then sets DialogResult to Cancel to close the dialog, and the OK answer
            // given next goes to the hint.
            Ui.Answer(dialog =>
            {
                Ui.Field<SimpleButton>(dialog, "btnSave").PerformClick();
                dialog.DialogResult = DialogResult.Cancel;
            });
            Ui.Answer(DialogResult.OK);
            Ui.Run(() =>
            {
                Ui.RightClick(grid, 0);
                Ui.ClickMenu("изменить строку");
                Assert.Equal("Изменение строки: Выберите строку для изменения.", Ui.Messages.Single());
                form.Close();
            });
        }

        [Fact]
        public void PrintPreviewShowsTheTermsOnAsManyPagesAsTheyNeed()
        {
            // Eighty terms are added so that the preview needs more than one page. The test reads
            // the child count of the preview form's first control as its page count and expects
            // two.
            for (int i = 0; i < 80; i++)
                Ui.AddTerm((int)Consts.CL_Types.TypeUnivers, "name", "Нивелирная " + i);
            Open((int)Consts.CL_Types.TypeUnivers);
            Ui.Run(() =>
            {
                int before = Application.OpenForms.Count;
                Ui.Field<SimpleButton>(form, "btnPrint").PerformClick();
                // The new preview form is appended to OpenForms, so it is found at index before
                // and is closed ahead of the data form.
                Assert.Equal(before + 1, Application.OpenForms.Count);
                Assert.Equal(2, Application.OpenForms[before].Controls[0].Controls.Count);
                Application.OpenForms[before].Close();
                form.Close();
            });
        }
    }
}
