namespace SyroNix
{
    partial class CL_Texture
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridTexture = new DevExpress.XtraGrid.GridControl();
            this.viewTexture = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_CLT_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridCol_CLT_Type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTextureTypes = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridCol_CLT_ENABLE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridCol_CLT_IMAGE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.fillPatternList = new MapInfo.Windows.Controls.FillPatternListBox();
            this.panelProps = new DevExpress.XtraEditors.PanelControl();
            this.groupPattern = new DevExpress.XtraEditors.GroupControl();
            this.btnAddPattern = new DevExpress.XtraEditors.SimpleButton();
            this.styleSample = new MapInfo.Windows.Controls.StyleSample();
            this.groupTexture = new DevExpress.XtraEditors.GroupControl();
            this.chkCLT_Transparent = new DevExpress.XtraEditors.CheckEdit();
            this.colorEditLayer = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbTexturePatterns = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imgListPatterns = new System.Windows.Forms.ImageList(this.components);
            this.mapTexture = new MapInfo.Windows.Controls.MapControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridTexture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTexture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextureTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelProps)).BeginInit();
            this.panelProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPattern)).BeginInit();
            this.groupPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTexture)).BeginInit();
            this.groupTexture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCLT_Transparent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTexturePatterns.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTexture
            // 
            this.gridTexture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTexture.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.White;
            this.gridTexture.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridTexture.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridTexture_EmbeddedNavigator_ButtonClick);
            this.gridTexture.Location = new System.Drawing.Point(0, 0);
            this.gridTexture.MainView = this.viewTexture;
            this.gridTexture.Name = "gridTexture";
            this.gridTexture.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1,
            this.repTextureTypes});
            this.gridTexture.Size = new System.Drawing.Size(852, 311);
            this.gridTexture.TabIndex = 0;
            this.gridTexture.UseEmbeddedNavigator = true;
            this.gridTexture.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTexture});
            // 
            // viewTexture
            // 
            this.viewTexture.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewTexture.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewTexture.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridCol_CLT_NAME,
            this.gridCol_CLT_Type,
            this.gridCol_CLT_ENABLE,
            this.gridCol_CLT_IMAGE,
            this.gridColumn2});
            this.viewTexture.CustomizationFormBounds = new System.Drawing.Rectangle(267, 700, 208, 168);
            this.viewTexture.GridControl = this.gridTexture;
            this.viewTexture.Name = "viewTexture";
            this.viewTexture.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewTexture.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewTexture.OptionsCustomization.AllowRowSizing = true;
            this.viewTexture.OptionsView.RowAutoHeight = true;
            this.viewTexture.OptionsView.ShowAutoFilterRow = true;
            this.viewTexture.OptionsView.ShowGroupPanel = false;
            this.viewTexture.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewTexture_InitNewRow);
            this.viewTexture.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewTexture_FocusedRowChanged);
            this.viewTexture.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewTexture_ValidateRow);
            this.viewTexture.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewTexture_RowUpdated);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "CLT_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridCol_CLT_NAME
            // 
            this.gridCol_CLT_NAME.Caption = "Наименование";
            this.gridCol_CLT_NAME.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridCol_CLT_NAME.FieldName = "CLT_NAME";
            this.gridCol_CLT_NAME.Name = "gridCol_CLT_NAME";
            this.gridCol_CLT_NAME.Visible = true;
            this.gridCol_CLT_NAME.VisibleIndex = 0;
            this.gridCol_CLT_NAME.Width = 298;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridCol_CLT_Type
            // 
            this.gridCol_CLT_Type.Caption = "Тип";
            this.gridCol_CLT_Type.ColumnEdit = this.repTextureTypes;
            this.gridCol_CLT_Type.FieldName = "CLT_TYPE";
            this.gridCol_CLT_Type.Name = "gridCol_CLT_Type";
            this.gridCol_CLT_Type.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridCol_CLT_Type.Visible = true;
            this.gridCol_CLT_Type.VisibleIndex = 1;
            this.gridCol_CLT_Type.Width = 127;
            // 
            // repTextureTypes
            // 
            this.repTextureTypes.AutoHeight = false;
            this.repTextureTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repTextureTypes.Name = "repTextureTypes";
            // 
            // gridCol_CLT_ENABLE
            // 
            this.gridCol_CLT_ENABLE.Caption = "Доступность";
            this.gridCol_CLT_ENABLE.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridCol_CLT_ENABLE.FieldName = "CLT_ENABLE";
            this.gridCol_CLT_ENABLE.Name = "gridCol_CLT_ENABLE";
            this.gridCol_CLT_ENABLE.Visible = true;
            this.gridCol_CLT_ENABLE.VisibleIndex = 2;
            this.gridCol_CLT_ENABLE.Width = 189;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridCol_CLT_IMAGE
            // 
            this.gridCol_CLT_IMAGE.AppearanceCell.Options.UseTextOptions = true;
            this.gridCol_CLT_IMAGE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridCol_CLT_IMAGE.Caption = "Штриховка";
            this.gridCol_CLT_IMAGE.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridCol_CLT_IMAGE.FieldName = "CLT_IMAGE";
            this.gridCol_CLT_IMAGE.Name = "gridCol_CLT_IMAGE";
            this.gridCol_CLT_IMAGE.OptionsColumn.AllowEdit = false;
            this.gridCol_CLT_IMAGE.OptionsColumn.AllowIncrementalSearch = false;
            this.gridCol_CLT_IMAGE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridCol_CLT_IMAGE.OptionsColumn.ReadOnly = true;
            this.gridCol_CLT_IMAGE.OptionsFilter.AllowAutoFilter = false;
            this.gridCol_CLT_IMAGE.OptionsFilter.AllowFilter = false;
            this.gridCol_CLT_IMAGE.Visible = true;
            this.gridCol_CLT_IMAGE.VisibleIndex = 3;
            this.gridCol_CLT_IMAGE.Width = 220;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "CREATOR";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLeft.Controls.Add(this.gridTexture);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(2, 2);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panelLeft.Size = new System.Drawing.Size(852, 316);
            this.panelLeft.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(319, 384);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(410, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fillPatternList
            // 
            this.fillPatternList.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fillPatternList.BackColor = System.Drawing.Color.White;
            this.fillPatternList.Columns = 9;
            this.fillPatternList.ColumnSpacing = 2;
            this.fillPatternList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fillPatternList.Images = null;
            this.fillPatternList.Label = null;
            this.fillPatternList.Location = new System.Drawing.Point(13, 71);
            this.fillPatternList.Name = "fillPatternList";
            this.fillPatternList.Rows = 1;
            this.fillPatternList.RowSpacing = 2;
            this.fillPatternList.SampleSize = new System.Drawing.Size(32, 32);
            this.fillPatternList.SelectedBorderColor = System.Drawing.Color.Blue;
            this.fillPatternList.SelectedIndex = -1;
            this.fillPatternList.SelectedPattern = -1;
            this.fillPatternList.Size = new System.Drawing.Size(333, 224);
            this.fillPatternList.TabIndex = 12;
            this.fillPatternList.SelectionChanged += new System.EventHandler(this.fillPatternList_SelectionChanged);
            // 
            // panelProps
            // 
            this.panelProps.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelProps.Appearance.Options.UseBackColor = true;
            this.panelProps.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelProps.Controls.Add(this.groupPattern);
            this.panelProps.Controls.Add(this.btnCancel);
            this.panelProps.Controls.Add(this.btnSave);
            this.panelProps.Controls.Add(this.groupTexture);
            this.panelProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProps.Location = new System.Drawing.Point(2, 318);
            this.panelProps.Name = "panelProps";
            this.panelProps.Size = new System.Drawing.Size(852, 414);
            this.panelProps.TabIndex = 3;
            // 
            // groupPattern
            // 
            this.groupPattern.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupPattern.Appearance.Options.UseBackColor = true;
            this.groupPattern.AppearanceCaption.Options.UseTextOptions = true;
            this.groupPattern.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupPattern.Controls.Add(this.btnAddPattern);
            this.groupPattern.Controls.Add(this.fillPatternList);
            this.groupPattern.Controls.Add(this.styleSample);
            this.groupPattern.Location = new System.Drawing.Point(422, 6);
            this.groupPattern.Name = "groupPattern";
            this.groupPattern.Size = new System.Drawing.Size(360, 365);
            this.groupPattern.TabIndex = 18;
            this.groupPattern.Text = "Образцы заливки";
            // 
            // btnAddPattern
            // 
            this.btnAddPattern.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAddPattern.Location = new System.Drawing.Point(95, 34);
            this.btnAddPattern.Name = "btnAddPattern";
            this.btnAddPattern.Size = new System.Drawing.Size(180, 27);
            this.btnAddPattern.TabIndex = 15;
            this.btnAddPattern.Text = "Добавить образец в штриховку";
            this.btnAddPattern.Click += new System.EventHandler(this.btnAddPattern_Click);
            // 
            // styleSample
            // 
            this.styleSample.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.styleSample.Enabled = false;
            this.styleSample.IgnoreLostFocusEvent = true;
            this.styleSample.Location = new System.Drawing.Point(13, 307);
            this.styleSample.Name = "styleSample";
            this.styleSample.Size = new System.Drawing.Size(333, 50);
            this.styleSample.TabIndex = 14;
            // 
            // groupTexture
            // 
            this.groupTexture.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupTexture.Appearance.Options.UseBackColor = true;
            this.groupTexture.AppearanceCaption.Options.UseTextOptions = true;
            this.groupTexture.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupTexture.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupTexture.Controls.Add(this.chkCLT_Transparent);
            this.groupTexture.Controls.Add(this.colorEditLayer);
            this.groupTexture.Controls.Add(this.labelControl2);
            this.groupTexture.Controls.Add(this.labelControl1);
            this.groupTexture.Controls.Add(this.cmbTexturePatterns);
            this.groupTexture.Controls.Add(this.mapTexture);
            this.groupTexture.Location = new System.Drawing.Point(19, 6);
            this.groupTexture.Name = "groupTexture";
            this.groupTexture.Size = new System.Drawing.Size(359, 365);
            this.groupTexture.TabIndex = 17;
            this.groupTexture.Text = "Штриховка";
            // 
            // chkCLT_Transparent
            // 
            this.chkCLT_Transparent.Location = new System.Drawing.Point(224, 326);
            this.chkCLT_Transparent.Name = "chkCLT_Transparent";
            this.chkCLT_Transparent.Properties.Caption = "прозрачный";
            this.chkCLT_Transparent.Size = new System.Drawing.Size(121, 19);
            this.chkCLT_Transparent.TabIndex = 20;
            // 
            // colorEditLayer
            // 
            this.colorEditLayer.EditValue = System.Drawing.Color.White;
            this.colorEditLayer.Location = new System.Drawing.Point(87, 324);
            this.colorEditLayer.Name = "colorEditLayer";
            this.colorEditLayer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.colorEditLayer.Properties.Appearance.Options.UseBackColor = true;
            this.colorEditLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditLayer.Size = new System.Drawing.Size(120, 20);
            this.colorEditLayer.TabIndex = 19;
            this.colorEditLayer.EditValueChanged += new System.EventHandler(this.colorEditLayer_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 328);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = " Цвет фона ";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(54, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 13);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "Состав штриховки";
            // 
            // cmbTexturePatterns
            // 
            this.cmbTexturePatterns.Location = new System.Drawing.Point(155, 31);
            this.cmbTexturePatterns.Name = "cmbTexturePatterns";
            this.cmbTexturePatterns.Properties.Appearance.Options.UseTextOptions = true;
            this.cmbTexturePatterns.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cmbTexturePatterns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbTexturePatterns.Properties.DropDownRows = 5;
            this.cmbTexturePatterns.Properties.LargeImages = this.imgListPatterns;
            this.cmbTexturePatterns.Properties.PopupSizeable = true;
            this.cmbTexturePatterns.Properties.SmallImages = this.imgListPatterns;
            this.cmbTexturePatterns.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbTexturePatterns_Properties_ButtonClick);
            this.cmbTexturePatterns.Size = new System.Drawing.Size(127, 34);
            this.cmbTexturePatterns.TabIndex = 16;
            this.cmbTexturePatterns.SelectedIndexChanged += new System.EventHandler(this.cmbTexturePatterns_SelectedIndexChanged);
            // 
            // imgListPatterns
            // 
            this.imgListPatterns.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListPatterns.ImageSize = new System.Drawing.Size(32, 32);
            this.imgListPatterns.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mapTexture
            // 
            this.mapTexture.IgnoreLostFocusEvent = true;
            this.mapTexture.Location = new System.Drawing.Point(13, 71);
            this.mapTexture.Name = "mapTexture";
            this.mapTexture.Size = new System.Drawing.Size(332, 224);
            this.mapTexture.TabIndex = 13;
            this.mapTexture.Text = "mapControl1";
            this.mapTexture.Tools.LeftButtonTool = null;
            this.mapTexture.Tools.MiddleButtonTool = null;
            this.mapTexture.Tools.RightButtonTool = null;
            // 
            // CL_Texture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(856, 734);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelProps);
            this.Name = "CL_Texture";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "CL_Texture";
            this.Load += new System.EventHandler(this.CL_Texture_Load);
            this.Resize += new System.EventHandler(this.CL_Texture_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridTexture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTexture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextureTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelProps)).EndInit();
            this.panelProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPattern)).EndInit();
            this.groupPattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTexture)).EndInit();
            this.groupTexture.ResumeLayout(false);
            this.groupTexture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCLT_Transparent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTexturePatterns.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridTexture;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTexture;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CLT_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CLT_ENABLE;
        private DevExpress.XtraEditors.PanelControl panelLeft;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CLT_IMAGE;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private MapInfo.Windows.Controls.FillPatternListBox fillPatternList;
        private DevExpress.XtraEditors.PanelControl panelProps;
        private MapInfo.Windows.Controls.MapControl mapTexture;
        private MapInfo.Windows.Controls.StyleSample styleSample;
        private DevExpress.XtraEditors.SimpleButton btnAddPattern;
        private System.Windows.Forms.ImageList imgListPatterns;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbTexturePatterns;
        private DevExpress.XtraEditors.GroupControl groupTexture;
        private DevExpress.XtraEditors.GroupControl groupPattern;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ColorEdit colorEditLayer;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CLT_Type;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repTextureTypes;
        private DevExpress.XtraEditors.CheckEdit chkCLT_Transparent;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
