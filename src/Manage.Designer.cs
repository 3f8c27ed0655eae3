namespace SyroNix
{
    partial class Manage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grClassifiers = new DevExpress.XtraGrid.GridControl();
            this.classifiersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStruct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grAttrs = new DevExpress.XtraGrid.GridControl();
            this.attrsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.attrColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColMand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColMain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColDispl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColMaxlen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColMant = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attrColMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.grClassifiers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classifiersView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grAttrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attrsView)).BeginInit();
            this.SuspendLayout();
            // 
            // grClassifiers
            // 
            this.grClassifiers.Dock = System.Windows.Forms.DockStyle.Left;
            this.grClassifiers.Location = new System.Drawing.Point(0, 0);
            this.grClassifiers.MainView = this.classifiersView;
            this.grClassifiers.Name = "grClassifiers";
            this.grClassifiers.Size = new System.Drawing.Size(300, 632);
            this.grClassifiers.TabIndex = 1;
            this.grClassifiers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.classifiersView});
            // 
            // classifiersView
            // 
            this.classifiersView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.classifiersView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.classifiersView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colNote,
            this.colID,
            this.colStruct});
            this.classifiersView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.classifiersView.GridControl = this.grClassifiers;
            this.classifiersView.Name = "classifiersView";
            this.classifiersView.OptionsView.ShowGroupPanel = false;
            this.classifiersView.OptionsView.ShowViewCaption = true;
            this.classifiersView.ViewCaption = "Классификаторы";
            this.classifiersView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.classifiersView_FocusedRowChanged);
            // 
            // colName
            // 
            this.colName.Caption = "Название";
            this.colName.FieldName = "CL_NAME";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 126;
            // 
            // colNote
            // 
            this.colNote.Caption = "Описание";
            this.colNote.FieldName = "CL_NOTE";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowEdit = false;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 1;
            this.colNote.Width = 126;
            // 
            // colID
            // 
            this.colID.Caption = "gridColumn1";
            this.colID.FieldName = "CL_ID";
            this.colID.Name = "colID";
            // 
            // colStruct
            // 
            this.colStruct.Caption = "gridColumn1";
            this.colStruct.FieldName = "CL_STRUCT";
            this.colStruct.Name = "colStruct";
            // 
            // grAttrs
            // 
            this.grAttrs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grAttrs.Location = new System.Drawing.Point(305, 0);
            this.grAttrs.MainView = this.attrsView;
            this.grAttrs.Name = "grAttrs";
            this.grAttrs.Size = new System.Drawing.Size(406, 632);
            this.grAttrs.TabIndex = 3;
            this.grAttrs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.attrsView});
            // 
            // attrsView
            // 
            this.attrsView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.attrsView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.attrsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.attrColName,
            this.attrColCode,
            this.attrColType,
            this.attrColMand,
            this.attrColMain,
            this.attrColDispl,
            this.attrColMaxlen,
            this.attrColMant,
            this.attrColMin,
            this.attrColMax});
            this.attrsView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.attrsView.GridControl = this.grAttrs;
            this.attrsView.Name = "attrsView";
            this.attrsView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.attrsView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.attrsView.OptionsBehavior.Editable = false;
            this.attrsView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.attrsView.OptionsView.ShowGroupPanel = false;
            this.attrsView.OptionsView.ShowViewCaption = true;
            this.attrsView.ViewCaption = "Атрибуты";
            // 
            // attrColName
            // 
            this.attrColName.Caption = "Название";
            this.attrColName.FieldName = "name";
            this.attrColName.Name = "attrColName";
            this.attrColName.Visible = true;
            this.attrColName.VisibleIndex = 0;
            this.attrColName.Width = 150;
            // 
            // attrColCode
            // 
            this.attrColCode.Caption = "code";
            this.attrColCode.FieldName = "code";
            this.attrColCode.Name = "attrColCode";
            this.attrColCode.Visible = true;
            this.attrColCode.VisibleIndex = 1;
            // 
            // attrColType
            // 
            this.attrColType.Caption = "Тип";
            this.attrColType.FieldName = "type";
            this.attrColType.Name = "attrColType";
            this.attrColType.Visible = true;
            this.attrColType.VisibleIndex = 2;
            this.attrColType.Width = 50;
            // 
            // attrColMand
            // 
            this.attrColMand.Caption = "Обязательность";
            this.attrColMand.FieldName = "mand";
            this.attrColMand.Name = "attrColMand";
            this.attrColMand.Visible = true;
            this.attrColMand.VisibleIndex = 3;
            // 
            // attrColMain
            // 
            this.attrColMain.Caption = "Основной";
            this.attrColMain.FieldName = "main";
            this.attrColMain.Name = "attrColMain";
            this.attrColMain.Visible = true;
            this.attrColMain.VisibleIndex = 4;
            // 
            // attrColDispl
            // 
            this.attrColDispl.Caption = "Отображать при выборе";
            this.attrColDispl.FieldName = "displ";
            this.attrColDispl.Name = "attrColDispl";
            this.attrColDispl.Visible = true;
            this.attrColDispl.VisibleIndex = 5;
            // 
            // attrColMaxlen
            // 
            this.attrColMaxlen.Caption = "Длина";
            this.attrColMaxlen.FieldName = "maxlen";
            this.attrColMaxlen.Name = "attrColMaxlen";
            this.attrColMaxlen.Visible = true;
            this.attrColMaxlen.VisibleIndex = 6;
            // 
            // attrColMant
            // 
            this.attrColMant.Caption = "Дробь";
            this.attrColMant.FieldName = "mantnum";
            this.attrColMant.Name = "attrColMant";
            this.attrColMant.Visible = true;
            this.attrColMant.VisibleIndex = 7;
            // 
            // attrColMin
            // 
            this.attrColMin.Caption = "Мин";
            this.attrColMin.FieldName = "minval";
            this.attrColMin.Name = "attrColMin";
            this.attrColMin.Visible = true;
            this.attrColMin.VisibleIndex = 8;
            // 
            // attrColMax
            // 
            this.attrColMax.Caption = "Макс";
            this.attrColMax.FieldName = "maxval";
            this.attrColMax.Name = "attrColMax";
            this.attrColMax.Visible = true;
            this.attrColMax.VisibleIndex = 9;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(300, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 632);
            this.splitterControl1.TabIndex = 4;
            this.splitterControl1.TabStop = false;
            // 
            // Manage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 632);
            this.Controls.Add(this.grAttrs);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.grClassifiers);
            this.Name = "Manage";
            this.Text = "Main";
            ((System.ComponentModel.ISupportInitialize)(this.grClassifiers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classifiersView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grAttrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attrsView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl grClassifiers;
        private DevExpress.XtraGrid.Views.Grid.GridView classifiersView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.GridControl grAttrs;
        private DevExpress.XtraGrid.Views.Grid.GridView attrsView;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colStruct;
        private DevExpress.XtraGrid.Columns.GridColumn attrColName;
        private DevExpress.XtraGrid.Columns.GridColumn attrColCode;
        private DevExpress.XtraGrid.Columns.GridColumn attrColType;
        private DevExpress.XtraGrid.Columns.GridColumn attrColMand;
        private DevExpress.XtraGrid.Columns.GridColumn attrColMain;
        private DevExpress.XtraGrid.Columns.GridColumn attrColDispl;
        private DevExpress.XtraGrid.Columns.GridColumn attrColMaxlen;
        private DevExpress.XtraGrid.Columns.GridColumn attrColMant;
        private DevExpress.XtraGrid.Columns.GridColumn attrColMin;
        private DevExpress.XtraGrid.Columns.GridColumn attrColMax;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
    }
}
