/*
 * A WinForms user control that lets the user pick one glyph of a symbol font, plus a size and a
 * colour, and report them through events. The constructor fills a 27-column string table with
 * every character code from 1 to 255 that the font maps, styles one grid column per table column
 * in that font, and binds the table. Cell clicks and the size and colour editors update the shared
 * symbolCode, symbolSize and symbolColor fields. SetValues loads an existing choice without
 * enabling the Select button. The Select and Cancel buttons raise SymbolSelected or
 * SymbolCanceled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Media;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Carries the chosen symbol to SymbolSelected subscribers; the colour is packed as 65536*R +
    /// 256*G + B.
    /// </summary>
    public class SymbolSelectionEventArgs
    {
        public SymbolSelectionEventArgs(int symbolCode, int symbolSize, int symbolColor)
        {
            this.SymbolCode = symbolCode;
            this.SymbolSize = symbolSize;
            this.SymbolColor = symbolColor;
        }

        /// <summary>
        /// код символа
        /// </summary>
        public int SymbolCode { get; set; }

        /// <summary>
        /// размер символа
        /// </summary>
        public int SymbolSize { get; set; }

        /// <summary>
        /// цвет символа
        /// </summary>
        public int SymbolColor { get; set; }

    }

    public class ucFontSymbolSelection : XtraUserControl
    {
        #region Private Variables

        /// <summary>
        /// Family name read from the loaded font; InitView and the font label need it, so
        /// FillTypeSymbols must run first.
        /// </summary>
        private string familyName;
        private int symbolCode;
        private int symbolSize;
        /// <summary>
        /// Packed RGB, e.g. R=255, G=128, B=64 gives 16711680 + 32768 + 64 = 16744512.
        /// </summary>
        private int symbolColor;
        /// <summary>
        /// True while SetValues assigns the editors, so their change handlers update the fields but
        /// leave the Select button disabled.
        /// </summary>
        private bool settingVals = false;

        #endregion

        #region Public Events & Delegates

        public event Action<SymbolSelectionEventArgs> SymbolSelected;

        public event Action SymbolCanceled;

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: FillTypeSymbols sets familyName before the label and column fonts use it,
        /// and the columns and data must exist before SetDefaultValues focuses row 0.
        /// </summary>
        public ucFontSymbolSelection()
        {
            InitializeComponent();
            DataTable dt = InitDataTable();
            FillTypeSymbols(dt);
            lblFontName.Text = "Шрифт: " + familyName;
            InitView();
            gridSymbols.DataSource = dt;
            SetDefaultValues();

            // Assigning defaults fires the size and colour change handlers, which enable Select,
            // so both controls are disabled again here until a cell is clicked.
            btnSelect.Enabled = false;
            seSize.Enabled = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Black and size 14 are set through the editors, so their change handlers also update
        /// symbolColor and symbolSize.
        /// </summary>
        private void SetDefaultValues()
        {
            cpeSymbolColor.EditValue = System.Drawing.Color.FromArgb(0, 0, 0);
            seSize.EditValue = 14;
            symbolSize = 14;
            viewSymbols.FocusedRowHandle = 0;
            viewSymbols.FocusedColumn = viewSymbols.Columns[1];
            txtSelectedSymbol.Text = (((char)33)).ToString();//'!'
        }

        /// <summary>
        /// Loads an existing choice: decodes the packed colour, focuses the cell holding sCode and
        /// shows that character.
        /// </summary>
        public void SetValues(int sCode, int sSize, int sColor)
        {
            settingVals = true;

            this.symbolCode = sCode;
            this.symbolSize = sSize;
            this.symbolColor = sColor;

            seSize.EditValue = sSize;
            // Reverses the packing: for 16744512, 16744512 / 65536 = 255, the remainder 32832 /
            // 256 = 128 and 32832 % 256 = 64.
            int red = sColor / 65536;
            int green = (sColor % 65536) / 256;
            int blue = (sColor % 65536) % 256;
            cpeSymbolColor.EditValue = System.Drawing.Color.FromArgb(red, green, blue);

            //выделяем нужный символ
            DataTable dt = gridSymbols.DataSource as DataTable;
            bool done = false;
            // Stops at the first cell whose character code equals sCode, leaving both loops
            // through the done flag; if none matches, the focus stays where it was.
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    if (dt.Rows[r][c] != DBNull.Value && Convert.ToInt32(Convert.ToChar(dt.Rows[r][c])) == sCode)
                    {
                        viewSymbols.FocusedRowHandle = r;
                        viewSymbols.FocusedColumn = viewSymbols.Columns[c];
                        done = true;
                        break;
                    }
                }
                if (done) 
                {
                    break;
                }
            }
            txtSelectedSymbol.Text = ((char)sCode).ToString();
            settingVals = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds 27 string columns named FIELD0..FIELD26; InitView binds grid columns to the same
        /// names.
        /// </summary>
        private DataTable InitDataTable()
        {
            DataTable dt = new DataTable();
            DataColumn dc;

            for (int c = 0; c < 27; c++)
            {
                dc = new DataColumn("FIELD" + c, typeof(string));
                dt.Columns.Add(dc);
            }
            return dt;
        }

        /// <summary>
        /// Lays out mapped character codes 1 to 255 row by row in the order the font's character
        /// map enumerates them, starting a new row every 27 codes.
        /// </summary>
        private void FillTypeSymbols(DataTable dt)
        {
            ICollection<System.Windows.Media.FontFamily> fontFamilies = System.Windows.Media.Fonts.GetFontFamilies(@"C:\WINDOWS\Fonts\DRARAROGeoBase.ttf");
            // With no font found, the table stays empty and familyName stays null.
            if (fontFamilies.Count == 0)
            {
                DRARARO_Utils.ShowMessage.ShowWarning("Шрифт для отображения условных знаков не найден!");
                return;
            }
            System.Windows.Media.FontFamily fontFamily = fontFamilies.First();
            ICollection<Typeface> typeFaces = fontFamily.GetTypefaces();
            familyName = fontFamily.FamilyNames.First().Value;
            if (typeFaces.Count == 0)
            {
                return;
            }
            GlyphTypeface glyphTypeface;
            typeFaces.First().TryGetGlyphTypeface(out glyphTypeface);
            var mapping = glyphTypeface.CharacterToGlyphMap;

            int i = 0;
            DataRow dr = null;
            foreach (var item in mapping)
            {
                if (item.Key != 0 && item.Key <= 255)
                {
                    // E.g. 100 codes fill rows of 27, 27 and 27, then 19 cells in a fourth row
                    // whose last 8 cells stay DBNull.
                    int currColumn = i % 27;
                    if (currColumn == 0)
                    {
                        dr = dt.NewRow();
                        dt.Rows.Add(dr);
                    }
                    char chr = Convert.ToChar(item.Key);
                    dr[currColumn] = chr.ToString();
                    i++;
                }
            }
        }

        /// <summary>
        /// Every column shows its cell in the loaded font at size 14 in a 30-pixel-wide cell.
        /// </summary>
        private void InitView()
        {
            GridColumn col;
            for (int c = 0; c < 27; c++)
            {
                col = new GridColumn();
                col.FieldName = "FIELD" + c;
                col.Visible = true;
                col.VisibleIndex = c;
                col.AppearanceCell.Options.UseFont = true;
                col.AppearanceCell.Font = new System.Drawing.Font(familyName, 14, System.Drawing.FontStyle.Regular);
                col.Width = 30;
                viewSymbols.Columns.Add(col);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Clicking an empty cell clears the selection and disables Select and size; a filled cell
        /// sets symbolCode from its character.
        /// </summary>
        private void viewSymbols_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.CellValue == null || e.CellValue == DBNull.Value)
            {
                btnSelect.Enabled = false;
                seSize.Enabled = false;
                txtSelectedSymbol.Text = string.Empty;
                return;
            }
            symbolCode = Convert.ToChar(e.CellValue);
            txtSelectedSymbol.Text = e.CellValue.ToString();
            if (!settingVals)
            {
                btnSelect.Enabled = true;
                seSize.Enabled = true;
            }
        }

        /// <summary>
        /// Packs the picked colour into symbolColor, e.g. (255,128,64) gives 16744512, and tints
        /// the preview text.
        /// </summary>
        private void cpeSymbolColor_EditValueChanged(object sender, EventArgs e)
        {
            System.Drawing.Color selectedColor = (System.Drawing.Color)cpeSymbolColor.EditValue;
            txtSelectedSymbol.ForeColor = selectedColor;
            symbolColor = 65536 * selectedColor.R + 256 * selectedColor.G + selectedColor.B;
            if (!settingVals)
            {
                btnSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Raises SymbolSelected with the current field values only when there are subscribers.
        /// </summary>
        private void OnSelect()
        {
            if (this.SymbolSelected != null)
            {
                this.SymbolSelected(new SymbolSelectionEventArgs(symbolCode, symbolSize, symbolColor));
            }
        }

        private void OnCancel()
        {
            if (this.SymbolCanceled != null)
            {
                this.SymbolCanceled();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            OnSelect();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancel();
        }

        /// <summary>
        /// The spin editor limits the size to 6 through 70.
        /// </summary>
        private void seSize_EditValueChanged(object sender, EventArgs e)
        {
            symbolSize = Convert.ToInt32(seSize.EditValue);
            if (!settingVals)
            {
                btnSelect.Enabled = true;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, buttons, labels, preview box and the size and colour editors, places
        /// them, and wires their click and change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridSymbols = new DevExpress.XtraGrid.GridControl();
            this.viewSymbols = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblFontName = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectedSymbol = new DevExpress.XtraEditors.LabelControl();
            this.txtSelectedSymbol = new DevExpress.XtraEditors.TextEdit();
            this.cpeSymbolColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.seSize = new DevExpress.XtraEditors.SpinEdit();
            this.lblSize = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeSymbolColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSize.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSymbols
            // 
            this.gridSymbols.Location = new System.Drawing.Point(15, 33);
            this.gridSymbols.MainView = this.viewSymbols;
            this.gridSymbols.Name = "gridSymbols";
            this.gridSymbols.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridSymbols.Size = new System.Drawing.Size(839, 264);
            this.gridSymbols.TabIndex = 6;
            this.gridSymbols.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSymbols});
            // 
            // viewSymbols
            // 
            this.viewSymbols.GridControl = this.gridSymbols;
            this.viewSymbols.Name = "viewSymbols";
            this.viewSymbols.OptionsBehavior.Editable = false;
            this.viewSymbols.OptionsBehavior.ReadOnly = true;
            this.viewSymbols.OptionsView.ColumnAutoWidth = false;
            this.viewSymbols.OptionsView.ShowColumnHeaders = false;
            this.viewSymbols.OptionsView.ShowGroupPanel = false;
            this.viewSymbols.OptionsView.ShowIndicator = false;
            this.viewSymbols.OptionsView.ShowViewCaption = true;
            this.viewSymbols.RowHeight = 30;
            this.viewSymbols.ViewCaption = "Символы";
            this.viewSymbols.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.viewSymbols_RowCellClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Appearance.Font = new System.Drawing.Font("MapInfo Cartographic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.repositoryItemTextEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(779, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(698, 307);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Выбрать";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblFontName
            // 
            this.lblFontName.Location = new System.Drawing.Point(15, 14);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(40, 13);
            this.lblFontName.TabIndex = 7;
            this.lblFontName.Text = "Шрифт:";
            // 
            // lblSelectedSymbol
            // 
            this.lblSelectedSymbol.Location = new System.Drawing.Point(15, 312);
            this.lblSelectedSymbol.Name = "lblSelectedSymbol";
            this.lblSelectedSymbol.Size = new System.Drawing.Size(100, 13);
            this.lblSelectedSymbol.TabIndex = 8;
            this.lblSelectedSymbol.Text = "Выбранный символ:";
            // 
            // txtSelectedSymbol
            // 
            this.txtSelectedSymbol.Location = new System.Drawing.Point(121, 307);
            this.txtSelectedSymbol.Name = "txtSelectedSymbol";
            this.txtSelectedSymbol.Properties.Appearance.Font = new System.Drawing.Font("DRARAROGeoBase", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSelectedSymbol.Properties.Appearance.Options.UseFont = true;
            this.txtSelectedSymbol.Size = new System.Drawing.Size(44, 26);
            this.txtSelectedSymbol.TabIndex = 9;
            // 
            // cpeSymbolColor
            // 
            this.cpeSymbolColor.EditValue = System.Drawing.Color.Empty;
            this.cpeSymbolColor.Location = new System.Drawing.Point(346, 309);
            this.cpeSymbolColor.Name = "cpeSymbolColor";
            this.cpeSymbolColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cpeSymbolColor.Size = new System.Drawing.Size(145, 20);
            this.cpeSymbolColor.TabIndex = 10;
            this.cpeSymbolColor.Visible = false;
            this.cpeSymbolColor.EditValueChanged += new System.EventHandler(this.cpeSymbolColor_EditValueChanged);
            // 
            // seSize
            // 
            this.seSize.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.seSize.Location = new System.Drawing.Point(233, 309);
            this.seSize.Name = "seSize";
            this.seSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seSize.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seSize.Properties.IsFloatValue = false;
            this.seSize.Properties.Mask.EditMask = "N00";
            this.seSize.Properties.MaxValue = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.seSize.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.seSize.Size = new System.Drawing.Size(55, 20);
            this.seSize.TabIndex = 11;
            this.seSize.EditValueChanged += new System.EventHandler(this.seSize_EditValueChanged);
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(188, 312);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(39, 13);
            this.lblSize.TabIndex = 13;
            this.lblSize.Text = "Размер:";
            // 
            // ucFontSymbolSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.seSize);
            this.Controls.Add(this.cpeSymbolColor);
            this.Controls.Add(this.txtSelectedSymbol);
            this.Controls.Add(this.lblSelectedSymbol);
            this.Controls.Add(this.gridSymbols);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lblFontName);
            this.Name = "ucFontSymbolSelection";
            this.Size = new System.Drawing.Size(870, 346);
            ((System.ComponentModel.ISupportInitialize)(this.gridSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeSymbolColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSize.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls & Components

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraGrid.GridControl gridSymbols;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSymbols;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblFontName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.LabelControl lblSelectedSymbol;
        private DevExpress.XtraEditors.TextEdit txtSelectedSymbol;
        private DevExpress.XtraEditors.ColorPickEdit cpeSymbolColor;
        private DevExpress.XtraEditors.SpinEdit seSize;
        private DevExpress.XtraEditors.LabelControl lblSize;

        #endregion
    }
}
