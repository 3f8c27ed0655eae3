/*
 * Edits a list of textures, where each texture is a set of fill pattern numbers with a background
 * colour and a transparency flag. Focusing a grid row loads that row's patterns from the database
 * into cmbTexturePatterns and imgListPatterns, sets the colour and checkbox, and redraws the
 * mapTexture preview. The combo box is the working copy of the pattern set: GetSelectedPatternList
 * joins its item values into the comma-separated string that drives every preview and that
 * btnSave_Click stores. Row fields edited in the grid are written as each row is committed, while
 * the pattern set, colour, transparency and preview image are written only by the save button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DRARARO_Utils;
using SyroNixCore;

namespace SyroNix
{
    public partial class CL_Texture : Form
    {
        public CL_Texture()
        {
            InitializeComponent();
            GridHelper.SetRowColors(gridTexture);
        }

        /// <summary>
        /// The combo is still empty here, so styleSample draws the fallback pattern "1" on white.
        /// The CLT_TYPE column's editor gets three items with byte values 1, 2 and 3, and the grid
        /// is bound only after that.
        /// </summary>
        private void CL_Texture_Load(object sender, EventArgs e)
        {
            MapsCommon.ShowTexture(styleSample, GetSelectedPatternList(), Color.White, 0);
            fillPatternList.AutoScroll = true;
            fillPatternList.DisplayImages();

            DevExpress.XtraEditors.Controls.ImageComboBoxItem itMain = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
            itMain.Description = "основной вид грунта";
            itMain.Value = (byte)1;
            repTextureTypes.Items.Add(itMain);
            DevExpress.XtraEditors.Controls.ImageComboBoxItem itSign = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
            itSign.Description = "характерная особенность грунта";
            itSign.Value = (byte)2;
            repTextureTypes.Items.Add(itSign);
            DevExpress.XtraEditors.Controls.ImageComboBoxItem itCon = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
            itCon.Description = "консистенция и степень влажности грунта";
            itCon.Value = (byte)3;
            repTextureTypes.Items.Add(itCon);

            gridTexture.DataSource = DBHelper.GetTextures(0);
        }

        /// <summary>
        /// The texture is deleted in the database by its CLT_ID before the grid removes its own
        /// row. A null row, meaning nothing is focused, is ignored.
        /// </summary>
        void CL_Texture_RowDeleting(DataRow DeletingRow)
        {
            if (DeletingRow == null)
            {
                return;
            }

            DBHelper.DeleteTexture(((CL_SOIL.CL_TEXTURERow)DeletingRow).CLT_ID);
            ClearTextureProperties();
        }

        /// <summary>
        /// Emptying the combo makes GetSelectedPatternList fall back to "1", so both previews show
        /// that pattern on white. The indeterminate checkbox marks transparency as unknown, and
        /// btnSave_Click then leaves CLT_TRANSPARENT as it is.
        /// </summary>
        private void ClearTextureProperties()
        {
            imgListPatterns.Images.Clear();
            cmbTexturePatterns.Properties.Items.Clear();
            MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), Color.White, 0);
            MapsCommon.ShowTexture(styleSample, GetSelectedPatternList(), Color.White, 0);
            colorEditLayer.Color = Color.White;
            chkCLT_Transparent.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// Places the two groups 50 px apart and the two buttons 30 px apart, mirrored about the
        /// form's centre. For example, with Width 856 xCenter is 428, so groupTexture.Left is 428 -
        /// (359 + 25) = 44, groupPattern.Left is 453, btnSave.Left is 338 and btnCancel.Left is
        /// 443.
        /// </summary>
        private void CenterControls()
        {
            int xCenter = Width/2; 
            groupTexture.Left = xCenter - (groupTexture.Width + 25); 
            groupPattern.Left = xCenter + 25; 
            btnSave.Left = xCenter - (btnSave.Width + 15); 
            btnCancel.Left = xCenter + 15; 
        }

        private void radioGroupColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), GetBackGroundColor(), 0);
        }

        /// <summary>
        /// A negative handle, or a handle with no data row, clears the panel instead. This covers
        /// the new-item row and the case where no row is focused.
        /// </summary>
        private void viewTexture_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0 || viewTexture.GetFocusedDataRow() == null)
            {
                ClearTextureProperties();
                return;
            }

            imgListPatterns.Images.Clear();
            cmbTexturePatterns.Properties.Items.Clear();
            CL_SOIL.CL_TEXTURERow CurrentRow = viewTexture.GetFocusedDataRow() as CL_SOIL.CL_TEXTURERow;
            // Each stored pattern becomes one combo item paired with one image. A pattern that
            // fails to load is reported and skipped, so the combo can hold fewer items than the
            // table has rows.
            DataTable Patterns = DBHelper.GetTexturePatterns(Convert.ToInt32(viewTexture.GetFocusedRowCellValue("CLT_ID")));
            foreach (DataRow row in Patterns.Rows)
            {
                AddPatternToTextureCmb(row["CLP_PATTERN"].ToString());
            }
           
            if (Patterns.Rows.Count > 0)
            {
                // Selecting the first item fires cmbTexturePatterns_SelectedIndexChanged, which
                // scrolls fillPatternList to that pattern.
                cmbTexturePatterns.SelectedIndex = 0;
            }

            // Each null colour component counts as 255. For example, R=200, G null and B=0 give
            // (200, 255, 0), and a row with no colour at all shows white.
            Color BackGroundColor = Color.FromArgb(
                                    CurrentRow.IsCLT_BL_RNull() ? 255 : CurrentRow.CLT_BL_R,
                                    CurrentRow.IsCLT_BL_GNull() ? 255 : CurrentRow.CLT_BL_G,
                                    CurrentRow.IsCLT_BL_BNull() ? 255 : CurrentRow.CLT_BL_B);

            // The lock stops colorEditLayer_EditValueChanged from redrawing while the row's values
            // load. The preview is then drawn once, below, after both colour and
            // transparency are set.
            IsLockColorEdits = true;
            colorEditLayer.Color = BackGroundColor;
            // A null CLT_TRANSPARENT shows as unchecked, not indeterminate.
            chkCLT_Transparent.Checked = (!CurrentRow.IsCLT_TRANSPARENTNull() && CurrentRow.CLT_TRANSPARENT);
            IsLockColorEdits = false;
            MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), GetBackGroundColor(), 0);
        }

        private void fillPatternList_SelectionChanged(object sender, EventArgs e)
        {
            if (fillPatternList.SelectedPattern < 0)
            {
                return;
            }

            // Shows the picked pattern alone on white, so it can be inspected before it is added.
            // A value of -1 means nothing is selected.
            MapsCommon.ShowTexture(styleSample, fillPatternList.SelectedPattern.ToString(), Color.White, 0);
        }

        private void btnAddPattern_Click(object sender, EventArgs e)
        {
            // Each pattern may appear only once in a texture. A repeated add is ignored without
            // any message. An empty texture has none yet, whatever the previews fall back to.
            if (cmbTexturePatterns.Properties.Items.Count > 0 && new List<string>(GetSelectedPatternList().Split(',')).Contains(fillPatternList.SelectedPattern.ToString()))
            {
                // если образец уже используется
                return;
            }

            // The image is added first, and the new combo item points at the last image index.
            // This keeps each combo item paired with its own image. Selecting the new item also
            // scrolls fillPatternList to it.
            imgListPatterns.Images.Add(fillPatternList.SelectedPattern.ToString(), fillPatternList.SelectedImage());
            cmbTexturePatterns.Properties.Items.Add(
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(fillPatternList.SelectedPattern.ToString(),
                                                                            imgListPatterns.Images.Count - 1));
            cmbTexturePatterns.SelectedIndex = cmbTexturePatterns.Properties.Items.Count - 1;
            MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), GetBackGroundColor(), 0);
        }

        /// <summary>
        /// Uses fillPatternList as a lookup. Setting SelectedPattern moves the list's selection to
        /// that pattern, and it reads back as -1 when the list does not contain it. Convert.ToInt32
        /// throws if the stored value is not numeric.
        /// </summary>
        private void AddPatternToTextureCmb(string Pattern)
        {
            fillPatternList.SelectedPattern = Convert.ToInt32(Pattern);
            if (fillPatternList.SelectedPattern == -1)
            {
                ShowMessage.ShowOK("Не удалось загрузить образец текстуры №" + Pattern, "Ошибка", MessageBoxIcon.Error);
                new ErrorLog().LogError("50010", "Не удалось загрузить образец текстуры №" + Pattern);
                return;
            }

            // SelectedIndex is the position that the SelectedPattern assignment above moved to, so
            // the image taken matches Pattern.
            imgListPatterns.Images.Add(Pattern, fillPatternList.Images.Images[fillPatternList.SelectedIndex]);
            cmbTexturePatterns.Properties.Items.Add(
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Pattern,
                                                                            imgListPatterns.Images.Count - 1));
        }

        /// <summary>
        /// Item values are joined in combo order, so items 5 and 12 give "5,12". An empty combo
        /// gives "1", so the previews always have a pattern to draw. Because btnSave_Click stores
        /// this same string, a texture saved with no patterns is stored as "1".
        /// </summary>
        private string GetSelectedPatternList()
        {
            string patternList = "";
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in cmbTexturePatterns.Properties.Items)
            {
                patternList += item.Value.ToString() + ",";
            }

            if (patternList.Length > 0)
            {
                patternList = patternList.Substring(0, patternList.Length - 1);
            }
            else
            {
                patternList = "1";
            }

            return patternList;
        }

        private Color GetBackGroundColor()
        {
            return colorEditLayer.Color;
        }

        private void cmbTexturePatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            int PatternNum;
            // TryParse skips any item whose value is not a number, so fillPatternList then keeps
            // its current selection.
            if (int.TryParse(((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbTexturePatterns.SelectedItem).Value.ToString(), out PatternNum))
            {
                fillPatternList.SelectedPattern = PatternNum;
                fillPatternList.ScrollControlIntoView(fillPatternList.SelectedItem());
            }
        }

        /// <summary>
        /// Button index 1 is the Delete button, the second one added in the designer. The Combo
        /// button at index 0 does nothing here.
        /// </summary>
        private void cmbTexturePatterns_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (cmbTexturePatterns.Properties.Items.Count == 0)
            {
                return;
            }

            if (e.Button.Index == 1)
            {
                if (DialogResult.Yes != ShowMessage.Show("Удалить образец из текстуры?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                int SelectedIndex = cmbTexturePatterns.SelectedIndex;
                // Only the combo item is removed, and its image stays in imgListPatterns. The
                // remaining items keep the image indices they were given, so their pictures do not
                // shift.
                cmbTexturePatterns.Properties.Items.Remove(cmbTexturePatterns.SelectedItem); 
                

                if (cmbTexturePatterns.Properties.Items.Count == 0)
                {
                    imgListPatterns.Images.Clear();
                    MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), GetBackGroundColor(), 0);
                    return;
                }

                // The previous item is selected, or the first item when the first was removed. For
                // example, removing index 2 of 4 selects index 1, and removing index 0 selects the
                // new index 0.
                cmbTexturePatterns.SelectedIndex = SelectedIndex - 1 < 0 ? 0 : SelectedIndex - 1;
                MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), GetBackGroundColor(), 0);
            }
        }

        /// <summary>
        /// True only while viewTexture_FocusedRowChanged loads a row's colour and transparency.
        /// </summary>
        bool IsLockColorEdits = false;
        private void colorEditLayer_EditValueChanged(object sender, EventArgs e)
        {
            if (IsLockColorEdits) return;
            MapsCommon.ShowTexture(mapTexture, GetSelectedPatternList(), GetBackGroundColor(), 0);
        }

        private void CL_Texture_Resize(object sender, EventArgs e)
        {
            CenterControls();
        }

        private void gridTexture_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                // If the user answers Yes, the database row is deleted and the grid's own removal
                // goes ahead. If the user answers No, Handled = true cancels the grid's removal.
                if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную запись?", "Удаление записи", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    CL_Texture_RowDeleting(viewTexture.GetFocusedDataRow());
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each committed row is written through a new table adapter. The adapter's connection
        /// string is set to DBEngine.connectionString before the update.
        /// </summary>
        private void viewTexture_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            CL_SOIL.CL_TEXTURERow addRow = ((DataRowView)e.Row).Row as CL_SOIL.CL_TEXTURERow;
            CL_SOILTableAdapters.CL_TEXTURETableAdapter TAdapter = new CL_SOILTableAdapters.CL_TEXTURETableAdapter();
            TAdapter.Connection.ConnectionString = DBEngine.connectionString;
            TAdapter.Update(addRow);

            // After a new row is added, the grid is rebound to data freshly loaded through
            // GetActualData(0).
            if (viewTexture.IsNewItemRow(e.RowHandle))
            {
                gridTexture.DataSource = TAdapter.GetActualData(0);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (viewTexture.GetFocusedRow() == null)
            {
                return;
            }

            CL_SOILTableAdapters.CL_TEXTURETableAdapter TAdapter = new CL_SOILTableAdapters.CL_TEXTURETableAdapter();
            TAdapter.Connection.ConnectionString = DBEngine.connectionString;
            CL_SOIL.CL_TEXTURERow CurrentRow = (viewTexture.GetFocusedRow() as DataRowView).Row as CL_SOIL.CL_TEXTURERow;
            System.IO.MemoryStream memstr = new System.IO.MemoryStream();
            // The current mapTexture preview is rendered to a 32×32 bitmap and stored as PNG bytes
            // in CLT_IMAGE. The read-only CLT_IMAGE grid column shows this image.
            using (Bitmap image = MapsCommon.GetMapImage(mapTexture.Map, 32, 32))
                image.Save(memstr, ImageFormat.Png);
            CurrentRow.CLT_IMAGE = memstr.ToArray();

            CurrentRow.CLT_BL_B = colorEditLayer.Color.B;
            CurrentRow.CLT_BL_G = colorEditLayer.Color.G;
            CurrentRow.CLT_BL_R = colorEditLayer.Color.R;
            // An indeterminate checkbox, as left by ClearTextureProperties, keeps the stored
            // transparency unchanged.
            if (chkCLT_Transparent.CheckState != CheckState.Indeterminate)
                CurrentRow.CLT_TRANSPARENT = chkCLT_Transparent.Checked;
            TAdapter.Update(CurrentRow);

            // The row is updated first, and then the pattern list is replaced using the same
            // CLT_ID.
            DBHelper.UpdateTexturePatterns(CurrentRow.CLT_ID, GetSelectedPatternList());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reloads the focused row's saved values, which discards any unsaved changes in the
            // panel. The (0, 0) arguments only pass the handler's negative-handle check, because
            // the handler reads the focused row itself.
            viewTexture_FocusedRowChanged(viewTexture, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(0,0));
        }

        private void viewTexture_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New rows start enabled, with type 1 and STATUS "A".
            viewTexture.GetFocusedDataRow()["CLT_ENABLE"] = 1;
            viewTexture.GetFocusedDataRow()["CLT_TYPE"] = 1;
            viewTexture.GetFocusedDataRow()["STATUS"] = "A";
        }

        private void viewTexture_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // The name is normalised by Utils.CorrectTermin and written back into the cell, so
            // both the stored value and the duplicate check use the normalised form.
            string sName = Utils.CorrectTermin(viewTexture.GetRowCellValue(e.RowHandle, "CLT_NAME").ToString());
            if (sName.Length == 0)
            {
                e.ErrorText = "Не введено значение обязательного поля \"Наименование\".\n";
                viewTexture.FocusedColumn = viewTexture.Columns["CLT_NAME"];
                e.Valid = false;

                return;
            }
            else
            {
                viewTexture.SetRowCellValue(e.RowHandle, "CLT_NAME", sName);
            }

            // The row's own CLT_ID is passed along with the name to the duplicate check.
            if (DBHelper.ExistsTextureName(sName, viewTexture.GetRowCellValue(e.RowHandle, "CLT_ID").ToString()))
            {
                e.ErrorText = "Введенное наименование уже существует в справочнике.\n";
                e.Valid = false;
            }
        }
    }
}
