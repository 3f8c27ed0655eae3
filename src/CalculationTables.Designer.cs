namespace SyroNix
{
    partial class CalculationTables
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
        
        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCalcTables = new DevExpress.XtraTab.XtraTabControl();
            this.tbpageCL_SAND_VALUES = new DevExpress.XtraTab.XtraTabPage();
            this.grdSandValues = new DevExpress.XtraGrid.GridControl();
            this.viewSandValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tbpageCL_NEL_SOIL_VALUES = new DevExpress.XtraTab.XtraTabPage();
            this.grdNelSoilValues = new DevExpress.XtraGrid.GridControl();
            this.viewNelSoilValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col1_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1_11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tbpageCL_NEL_SOIL_DEF_VALUES = new DevExpress.XtraTab.XtraTabPage();
            this.grdNelSoilDefValues = new DevExpress.XtraGrid.GridControl();
            this.viewNelSoilDefValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col2_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2_16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tbpageDiagrams = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.peE7 = new DevExpress.XtraEditors.PictureEdit();
            this.peE6 = new DevExpress.XtraEditors.PictureEdit();
            this.peE5 = new DevExpress.XtraEditors.PictureEdit();
            this.peE4 = new DevExpress.XtraEditors.PictureEdit();
            this.peE3 = new DevExpress.XtraEditors.PictureEdit();
            this.peE2 = new DevExpress.XtraEditors.PictureEdit();
            this.peE1 = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabCalcTables)).BeginInit();
            this.tabCalcTables.SuspendLayout();
            this.tbpageCL_SAND_VALUES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSandValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSandValues)).BeginInit();
            this.tbpageCL_NEL_SOIL_VALUES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNelSoilValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNelSoilValues)).BeginInit();
            this.tbpageCL_NEL_SOIL_DEF_VALUES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNelSoilDefValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNelSoilDefValues)).BeginInit();
            this.tbpageDiagrams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peE7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCalcTables
            // 
            this.tabCalcTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCalcTables.Location = new System.Drawing.Point(0, 0);
            this.tabCalcTables.Name = "tabCalcTables";
            this.tabCalcTables.SelectedTabPage = this.tbpageCL_SAND_VALUES;
            this.tabCalcTables.Size = new System.Drawing.Size(844, 576);
            this.tabCalcTables.TabIndex = 0;
            this.tabCalcTables.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpageCL_SAND_VALUES,
            this.tbpageCL_NEL_SOIL_VALUES,
            this.tbpageCL_NEL_SOIL_DEF_VALUES,
            this.tbpageDiagrams});
            // 
            // tbpageCL_SAND_VALUES
            // 
            this.tbpageCL_SAND_VALUES.Controls.Add(this.grdSandValues);
            this.tbpageCL_SAND_VALUES.Name = "tbpageCL_SAND_VALUES";
            this.tbpageCL_SAND_VALUES.Size = new System.Drawing.Size(842, 554);
            this.tbpageCL_SAND_VALUES.Text = "Таблица Б1 (Приложение Б СП 22.13330.2011)";
            // 
            // grdSandValues
            // 
            this.grdSandValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSandValues.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.grdSandValues_EmbeddedNavigator_ButtonClick);
            this.grdSandValues.Location = new System.Drawing.Point(0, 0);
            this.grdSandValues.MainView = this.viewSandValues;
            this.grdSandValues.Name = "grdSandValues";
            this.grdSandValues.Size = new System.Drawing.Size(842, 554);
            this.grdSandValues.TabIndex = 0;
            this.grdSandValues.UseEmbeddedNavigator = true;
            this.grdSandValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSandValues});
            // 
            // viewSandValues
            // 
            this.viewSandValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col1,
            this.col2,
            this.col3,
            this.col4,
            this.col5,
            this.col6,
            this.col7});
            this.viewSandValues.GridControl = this.grdSandValues;
            this.viewSandValues.Name = "viewSandValues";
            this.viewSandValues.OptionsView.ShowGroupPanel = false;
            this.viewSandValues.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewSandValues_PopupMenuShowing);
            this.viewSandValues.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewSandValues_ValidateRow);
            this.viewSandValues.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewSandValues_RowUpdated);
            // 
            // col1
            // 
            this.col1.Caption = "Идентификатор";
            this.col1.FieldName = "SV_ID";
            this.col1.Name = "col1";
            // 
            // col2
            // 
            this.col2.Caption = "Пески";
            this.col2.FieldName = "SANDS";
            this.col2.Name = "col2";
            this.col2.Visible = true;
            this.col2.VisibleIndex = 0;
            this.col2.Width = 126;
            // 
            // col3
            // 
            this.col3.Caption = "Обозначения характеристик грунтов";
            this.col3.FieldName = "VAL_NOTATION";
            this.col3.Name = "col3";
            this.col3.Visible = true;
            this.col3.VisibleIndex = 1;
            this.col3.Width = 127;
            // 
            // col4
            // 
            this.col4.Caption = "е = 0,45";
            this.col4.FieldName = "VAL_045";
            this.col4.Name = "col4";
            this.col4.Visible = true;
            this.col4.VisibleIndex = 2;
            this.col4.Width = 103;
            // 
            // col5
            // 
            this.col5.Caption = "е = 0,55";
            this.col5.FieldName = "VAL_055";
            this.col5.Name = "col5";
            this.col5.Visible = true;
            this.col5.VisibleIndex = 3;
            this.col5.Width = 103;
            // 
            // col6
            // 
            this.col6.Caption = "е = 0,65";
            this.col6.FieldName = "VAL_065";
            this.col6.Name = "col6";
            this.col6.Visible = true;
            this.col6.VisibleIndex = 4;
            this.col6.Width = 103;
            // 
            // col7
            // 
            this.col7.Caption = "е = 0,75";
            this.col7.FieldName = "VAL_075";
            this.col7.Name = "col7";
            this.col7.Visible = true;
            this.col7.VisibleIndex = 5;
            this.col7.Width = 104;
            // 
            // tbpageCL_NEL_SOIL_VALUES
            // 
            this.tbpageCL_NEL_SOIL_VALUES.Controls.Add(this.grdNelSoilValues);
            this.tbpageCL_NEL_SOIL_VALUES.Name = "tbpageCL_NEL_SOIL_VALUES";
            this.tbpageCL_NEL_SOIL_VALUES.Size = new System.Drawing.Size(842, 554);
            this.tbpageCL_NEL_SOIL_VALUES.Text = "Таблица Б2 (Приложение Б СП 22.13330.2011)";
            // 
            // grdNelSoilValues
            // 
            this.grdNelSoilValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNelSoilValues.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.grdNelSoilValues_EmbeddedNavigator_ButtonClick);
            this.grdNelSoilValues.Location = new System.Drawing.Point(0, 0);
            this.grdNelSoilValues.MainView = this.viewNelSoilValues;
            this.grdNelSoilValues.Name = "grdNelSoilValues";
            this.grdNelSoilValues.Size = new System.Drawing.Size(842, 554);
            this.grdNelSoilValues.TabIndex = 0;
            this.grdNelSoilValues.UseEmbeddedNavigator = true;
            this.grdNelSoilValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewNelSoilValues});
            // 
            // viewNelSoilValues
            // 
            this.viewNelSoilValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col1_1,
            this.col1_2,
            this.col1_3,
            this.col1_4,
            this.col1_5,
            this.col1_6,
            this.col1_7,
            this.col1_8,
            this.col1_9,
            this.col1_10,
            this.col1_11});
            this.viewNelSoilValues.GridControl = this.grdNelSoilValues;
            this.viewNelSoilValues.Name = "viewNelSoilValues";
            this.viewNelSoilValues.OptionsView.ShowGroupPanel = false;
            this.viewNelSoilValues.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewNelSoilValues_PopupMenuShowing);
            this.viewNelSoilValues.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewNelSoilValues_ValidateRow);
            this.viewNelSoilValues.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewNelSoilValues_RowUpdated);
            // 
            // col1_1
            // 
            this.col1_1.Caption = "Идентификатор";
            this.col1_1.FieldName = "NSV_ID";
            this.col1_1.Name = "col1_1";
            // 
            // col1_2
            // 
            this.col1_2.Caption = "Наиментование грунтов";
            this.col1_2.FieldName = "SOIL_NAME";
            this.col1_2.Name = "col1_2";
            this.col1_2.Visible = true;
            this.col1_2.VisibleIndex = 0;
            // 
            // col1_3
            // 
            this.col1_3.Caption = "Пределы значений показателя текучести";
            this.col1_3.FieldName = "IL_VAL_RANGE";
            this.col1_3.Name = "col1_3";
            this.col1_3.Visible = true;
            this.col1_3.VisibleIndex = 1;
            // 
            // col1_4
            // 
            this.col1_4.Caption = "Обозначение характеристик грунтов";
            this.col1_4.FieldName = "VAL_NOTATION";
            this.col1_4.Name = "col1_4";
            this.col1_4.Visible = true;
            this.col1_4.VisibleIndex = 2;
            // 
            // col1_5
            // 
            this.col1_5.Caption = "e = 0,45";
            this.col1_5.FieldName = "VAL_045";
            this.col1_5.Name = "col1_5";
            this.col1_5.Visible = true;
            this.col1_5.VisibleIndex = 3;
            // 
            // col1_6
            // 
            this.col1_6.Caption = "e = 0,55";
            this.col1_6.FieldName = "VAL_055";
            this.col1_6.Name = "col1_6";
            this.col1_6.Visible = true;
            this.col1_6.VisibleIndex = 4;
            // 
            // col1_7
            // 
            this.col1_7.Caption = "e = 0,65";
            this.col1_7.FieldName = "VAL_065";
            this.col1_7.Name = "col1_7";
            this.col1_7.Visible = true;
            this.col1_7.VisibleIndex = 5;
            // 
            // col1_8
            // 
            this.col1_8.Caption = "e = 0,75";
            this.col1_8.FieldName = "VAL_075";
            this.col1_8.Name = "col1_8";
            this.col1_8.Visible = true;
            this.col1_8.VisibleIndex = 6;
            // 
            // col1_9
            // 
            this.col1_9.Caption = "e = 0,85";
            this.col1_9.FieldName = "VAL_085";
            this.col1_9.Name = "col1_9";
            this.col1_9.Visible = true;
            this.col1_9.VisibleIndex = 7;
            // 
            // col1_10
            // 
            this.col1_10.Caption = "e = 0,95";
            this.col1_10.FieldName = "VAL_095";
            this.col1_10.Name = "col1_10";
            this.col1_10.Visible = true;
            this.col1_10.VisibleIndex = 8;
            // 
            // col1_11
            // 
            this.col1_11.Caption = "e = 1,05";
            this.col1_11.FieldName = "VAL_105";
            this.col1_11.Name = "col1_11";
            this.col1_11.Visible = true;
            this.col1_11.VisibleIndex = 9;
            // 
            // tbpageCL_NEL_SOIL_DEF_VALUES
            // 
            this.tbpageCL_NEL_SOIL_DEF_VALUES.Controls.Add(this.grdNelSoilDefValues);
            this.tbpageCL_NEL_SOIL_DEF_VALUES.Name = "tbpageCL_NEL_SOIL_DEF_VALUES";
            this.tbpageCL_NEL_SOIL_DEF_VALUES.Size = new System.Drawing.Size(842, 554);
            this.tbpageCL_NEL_SOIL_DEF_VALUES.Text = "Таблица Б3 (Приложение Б СП 22.13330.2011)";
            // 
            // grdNelSoilDefValues
            // 
            this.grdNelSoilDefValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNelSoilDefValues.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.grdNelSoilDefValues_EmbeddedNavigator_ButtonClick);
            this.grdNelSoilDefValues.Location = new System.Drawing.Point(0, 0);
            this.grdNelSoilDefValues.MainView = this.viewNelSoilDefValues;
            this.grdNelSoilDefValues.Name = "grdNelSoilDefValues";
            this.grdNelSoilDefValues.Size = new System.Drawing.Size(842, 554);
            this.grdNelSoilDefValues.TabIndex = 0;
            this.grdNelSoilDefValues.UseEmbeddedNavigator = true;
            this.grdNelSoilDefValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewNelSoilDefValues});
            // 
            // viewNelSoilDefValues
            // 
            this.viewNelSoilDefValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col2_1,
            this.col2_2,
            this.col2_3,
            this.col2_4,
            this.col2_5,
            this.col2_6,
            this.col2_7,
            this.col2_8,
            this.col2_9,
            this.col2_10,
            this.col2_11,
            this.col2_12,
            this.col2_13,
            this.col2_14,
            this.col2_15,
            this.col2_16});
            this.viewNelSoilDefValues.GridControl = this.grdNelSoilDefValues;
            this.viewNelSoilDefValues.Name = "viewNelSoilDefValues";
            this.viewNelSoilDefValues.OptionsView.ShowGroupPanel = false;
            this.viewNelSoilDefValues.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewNelSoilDefValues_PopupMenuShowing);
            this.viewNelSoilDefValues.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewNelSoilDefValues_ValidateRow);
            this.viewNelSoilDefValues.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewNelSoilDefValues_RowUpdated);
            // 
            // col2_1
            // 
            this.col2_1.Caption = "Идентификатор";
            this.col2_1.FieldName = "NSV_DEF_ID";
            this.col2_1.Name = "col2_1";
            // 
            // col2_2
            // 
            this.col2_2.Caption = "Возраст грунтов";
            this.col2_2.FieldName = "SOIL_AGE";
            this.col2_2.Name = "col2_2";
            this.col2_2.Visible = true;
            this.col2_2.VisibleIndex = 0;
            // 
            // col2_3
            // 
            this.col2_3.Caption = "Происхождение грунтов";
            this.col2_3.FieldName = "SOIL_ORIGIN";
            this.col2_3.Name = "col2_3";
            this.col2_3.Visible = true;
            this.col2_3.VisibleIndex = 1;
            // 
            // col2_4
            // 
            this.col2_4.Caption = "Наименование грунтов";
            this.col2_4.FieldName = "SOIL_NAME";
            this.col2_4.Name = "col2_4";
            this.col2_4.Visible = true;
            this.col2_4.VisibleIndex = 2;
            // 
            // col2_5
            // 
            this.col2_5.Caption = "Нормативные значения показателя текучести";
            this.col2_5.FieldName = "IL_VAL_RANGE";
            this.col2_5.Name = "col2_5";
            this.col2_5.Visible = true;
            this.col2_5.VisibleIndex = 3;
            // 
            // col2_6
            // 
            this.col2_6.Caption = "е = 0,35";
            this.col2_6.FieldName = "VAL_035";
            this.col2_6.Name = "col2_6";
            this.col2_6.Visible = true;
            this.col2_6.VisibleIndex = 4;
            // 
            // col2_7
            // 
            this.col2_7.Caption = "е = 0,45";
            this.col2_7.FieldName = "VAL_045";
            this.col2_7.Name = "col2_7";
            this.col2_7.Visible = true;
            this.col2_7.VisibleIndex = 5;
            // 
            // col2_8
            // 
            this.col2_8.Caption = "е = 0,55";
            this.col2_8.FieldName = "VAL_055";
            this.col2_8.Name = "col2_8";
            this.col2_8.Visible = true;
            this.col2_8.VisibleIndex = 6;
            // 
            // col2_9
            // 
            this.col2_9.Caption = "е = 0,65";
            this.col2_9.FieldName = "VAL_065";
            this.col2_9.Name = "col2_9";
            this.col2_9.Visible = true;
            this.col2_9.VisibleIndex = 7;
            // 
            // col2_10
            // 
            this.col2_10.Caption = "е = 0,75";
            this.col2_10.FieldName = "VAL_075";
            this.col2_10.Name = "col2_10";
            this.col2_10.Visible = true;
            this.col2_10.VisibleIndex = 8;
            // 
            // col2_11
            // 
            this.col2_11.Caption = "е = 0,85";
            this.col2_11.FieldName = "VAL_085";
            this.col2_11.Name = "col2_11";
            this.col2_11.Visible = true;
            this.col2_11.VisibleIndex = 9;
            // 
            // col2_12
            // 
            this.col2_12.Caption = "е = 0,95";
            this.col2_12.FieldName = "VAL_095";
            this.col2_12.Name = "col2_12";
            this.col2_12.Visible = true;
            this.col2_12.VisibleIndex = 10;
            // 
            // col2_13
            // 
            this.col2_13.Caption = "е = 1,05";
            this.col2_13.FieldName = "VAL_105";
            this.col2_13.Name = "col2_13";
            this.col2_13.Visible = true;
            this.col2_13.VisibleIndex = 11;
            // 
            // col2_14
            // 
            this.col2_14.Caption = "е = 1,2";
            this.col2_14.FieldName = "VAL_12";
            this.col2_14.Name = "col2_14";
            this.col2_14.Visible = true;
            this.col2_14.VisibleIndex = 12;
            // 
            // col2_15
            // 
            this.col2_15.Caption = "е = 1,4";
            this.col2_15.FieldName = "VAL_14";
            this.col2_15.Name = "col2_15";
            this.col2_15.Visible = true;
            this.col2_15.VisibleIndex = 13;
            // 
            // col2_16
            // 
            this.col2_16.Caption = "е = 1,6";
            this.col2_16.FieldName = "VAL_16";
            this.col2_16.Name = "col2_16";
            this.col2_16.Visible = true;
            this.col2_16.VisibleIndex = 14;
            // 
            // tbpageDiagrams
            // 
            this.tbpageDiagrams.Controls.Add(this.layoutControl1);
            this.tbpageDiagrams.Name = "tbpageDiagrams";
            this.tbpageDiagrams.Size = new System.Drawing.Size(842, 554);
            this.tbpageDiagrams.Text = "Номограммы ТСН 50-302-2004 (Е1-Е7)";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.peE7);
            this.layoutControl1.Controls.Add(this.peE6);
            this.layoutControl1.Controls.Add(this.peE5);
            this.layoutControl1.Controls.Add(this.peE4);
            this.layoutControl1.Controls.Add(this.peE3);
            this.layoutControl1.Controls.Add(this.peE2);
            this.layoutControl1.Controls.Add(this.peE1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(438, 384, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(842, 554);
            this.layoutControl1.TabIndex = 9;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // peE7
            // 
            this.peE7.Location = new System.Drawing.Point(12, 419);
            this.peE7.Name = "peE7";
            this.peE7.Properties.ReadOnly = true;
            this.peE7.Properties.ShowMenu = false;
            this.peE7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE7.Size = new System.Drawing.Size(270, 123);
            this.peE7.StyleController = this.layoutControl1;
            this.peE7.TabIndex = 10;
            this.peE7.Click += new System.EventHandler(this.pe_Click);
            // 
            // peE6
            // 
            this.peE6.Location = new System.Drawing.Point(560, 245);
            this.peE6.Name = "peE6";
            this.peE6.Properties.ReadOnly = true;
            this.peE6.Properties.ShowMenu = false;
            this.peE6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE6.Size = new System.Drawing.Size(270, 123);
            this.peE6.StyleController = this.layoutControl1;
            this.peE6.TabIndex = 9;
            this.peE6.Click += new System.EventHandler(this.pe_Click);
            // 
            // peE5
            // 
            this.peE5.Location = new System.Drawing.Point(286, 245);
            this.peE5.Name = "peE5";
            this.peE5.Properties.ReadOnly = true;
            this.peE5.Properties.ShowMenu = false;
            this.peE5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE5.Size = new System.Drawing.Size(270, 124);
            this.peE5.StyleController = this.layoutControl1;
            this.peE5.TabIndex = 8;
            this.peE5.Click += new System.EventHandler(this.pe_Click);
            // 
            // peE4
            // 
            this.peE4.Location = new System.Drawing.Point(12, 245);
            this.peE4.Name = "peE4";
            this.peE4.Properties.ReadOnly = true;
            this.peE4.Properties.ShowMenu = false;
            this.peE4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE4.Size = new System.Drawing.Size(270, 125);
            this.peE4.StyleController = this.layoutControl1;
            this.peE4.TabIndex = 7;
            this.peE4.Click += new System.EventHandler(this.pe_Click);
            // 
            // peE3
            // 
            this.peE3.Location = new System.Drawing.Point(560, 57);
            this.peE3.Name = "peE3";
            this.peE3.Properties.ReadOnly = true;
            this.peE3.Properties.ShowMenu = false;
            this.peE3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE3.Size = new System.Drawing.Size(270, 124);
            this.peE3.StyleController = this.layoutControl1;
            this.peE3.TabIndex = 6;
            this.peE3.Click += new System.EventHandler(this.pe_Click);
            // 
            // peE2
            // 
            this.peE2.Location = new System.Drawing.Point(286, 57);
            this.peE2.Name = "peE2";
            this.peE2.Properties.ReadOnly = true;
            this.peE2.Properties.ShowMenu = false;
            this.peE2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE2.Size = new System.Drawing.Size(270, 124);
            this.peE2.StyleController = this.layoutControl1;
            this.peE2.TabIndex = 5;
            this.peE2.Click += new System.EventHandler(this.pe_Click);
            // 
            // peE1
            // 
            this.peE1.Location = new System.Drawing.Point(12, 57);
            this.peE1.Name = "peE1";
            this.peE1.Properties.ReadOnly = true;
            this.peE1.Properties.ShowMenu = false;
            this.peE1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peE1.Size = new System.Drawing.Size(270, 124);
            this.peE1.StyleController = this.layoutControl1;
            this.peE1.TabIndex = 4;
            this.peE1.Click += new System.EventHandler(this.pe_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(842, 554);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem1.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem1.Control = this.peE1;
            this.layoutControlItem1.CustomizationFormText = "Таблица1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(274, 173);
            this.layoutControlItem1.Text = "Номограмма для определения удельного сцепления сn, кПа и угла внутреннего трени" +
    "я [фи]n, град., озерно-ледниковых глинистых грунтов";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(48, 40);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem2.Control = this.peE2;
            this.layoutControlItem2.CustomizationFormText = "Таблица2";
            this.layoutControlItem2.Location = new System.Drawing.Point(274, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(274, 173);
            this.layoutControlItem2.Text = "Номограмма для определения сцепления сn, кПа и угла внутреннего трения [фи]n, г" +
    "рад., ледниковых (моренных) глинистых грунтов";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(48, 40);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem3.Control = this.peE3;
            this.layoutControlItem3.CustomizationFormText = "Таблица3";
            this.layoutControlItem3.Location = new System.Drawing.Point(548, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(274, 173);
            this.layoutControlItem3.Text = "Номограмма для определения сцепления сn, кПа и угла внутреннего трения [фи]n, г" +
    "рад., нижнекембрийских глинистых грунтов";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(48, 40);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem4.Control = this.peE4;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 173);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(274, 189);
            this.layoutControlItem4.Text = "Номограмма для определения нормативных значений модуля деформации Е, МПа, четвер" +
    "тичных глинистых грунтов";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 55);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem5.Control = this.peE5;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(274, 173);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(274, 188);
            this.layoutControlItem5.Text = "Номограмма для определения нормативных значений модуля деформации Е, МПа, четвер" +
    "тичных глинистых грунтов";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(93, 55);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem6.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem6.Control = this.peE6;
            this.layoutControlItem6.CustomizationFormText = "Номограмма для определения удельного сцепления сn, кПа и угла внутреннего трени" +
    "я [фи]n, град., озерно-морских и озерно-ледниковых глинистых грунтов";
            this.layoutControlItem6.Location = new System.Drawing.Point(548, 173);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(274, 187);
            this.layoutControlItem6.Text = "Номограмма для определения удельного сцепления сn, кПа и угла внутреннего трени" +
    "я [фи]n, град., озерно-морских и озерно-ледниковых глинистых грунтов";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(50, 55);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem7.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem7.Control = this.peE7;
            this.layoutControlItem7.CustomizationFormText = "Номограмма для определения удельного сцепления сn, кПа и угла внутреннего трени" +
    "я [фи]n, град., ледниковых (моренных) глинистых грунтов";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 362);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(274, 172);
            this.layoutControlItem7.Text = "Номограмма для определения удельного сцепления сn, кПа и угла внутреннего трени" +
    "я [фи]n, град., ледниковых (моренных) глинистых грунтов";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithChildren;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(50, 40);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(274, 361);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(274, 173);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(548, 360);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(274, 174);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(844, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 576);
            this.barDockControlBottom.Size = new System.Drawing.Size(844, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 576);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(844, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 576);
            // 
            // CalculationTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 576);
            this.Controls.Add(this.tabCalcTables);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CalculationTables";
            this.ShowIcon = false;
            this.Text = "Расчетные таблицы";
            this.Load += new System.EventHandler(this.CalculationTables_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabCalcTables)).EndInit();
            this.tabCalcTables.ResumeLayout(false);
            this.tbpageCL_SAND_VALUES.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSandValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSandValues)).EndInit();
            this.tbpageCL_NEL_SOIL_VALUES.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNelSoilValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNelSoilValues)).EndInit();
            this.tbpageCL_NEL_SOIL_DEF_VALUES.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNelSoilDefValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNelSoilDefValues)).EndInit();
            this.tbpageDiagrams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peE7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peE1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Menu.GridViewMenu rowMenuSandValues;
        private DevExpress.XtraGrid.Menu.GridViewMenu rowMenuNelSoilValues;
        private DevExpress.XtraGrid.Menu.GridViewMenu rowMenuNelSoilDefValues;

        private DevExpress.XtraTab.XtraTabControl tabCalcTables;
        private DevExpress.XtraTab.XtraTabPage tbpageCL_SAND_VALUES;
        private DevExpress.XtraGrid.GridControl grdSandValues;
        private DevExpress.XtraTab.XtraTabPage tbpageCL_NEL_SOIL_VALUES;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSandValues;
        private DevExpress.XtraGrid.Columns.GridColumn col1;
        private DevExpress.XtraGrid.Columns.GridColumn col2;
        private DevExpress.XtraGrid.Columns.GridColumn col3;
        private DevExpress.XtraGrid.Columns.GridColumn col4;
        private DevExpress.XtraGrid.Columns.GridColumn col5;
        private DevExpress.XtraGrid.Columns.GridColumn col6;
        private DevExpress.XtraGrid.Columns.GridColumn col7;
        private DevExpress.XtraGrid.GridControl grdNelSoilValues;
        private DevExpress.XtraGrid.Views.Grid.GridView viewNelSoilValues;
        private DevExpress.XtraGrid.Columns.GridColumn col1_1;
        private DevExpress.XtraGrid.Columns.GridColumn col1_2;
        private DevExpress.XtraGrid.Columns.GridColumn col1_3;
        private DevExpress.XtraGrid.Columns.GridColumn col1_4;
        private DevExpress.XtraGrid.Columns.GridColumn col1_5;
        private DevExpress.XtraGrid.Columns.GridColumn col1_6;
        private DevExpress.XtraGrid.Columns.GridColumn col1_7;
        private DevExpress.XtraGrid.Columns.GridColumn col1_8;
        private DevExpress.XtraGrid.Columns.GridColumn col1_9;
        private DevExpress.XtraGrid.Columns.GridColumn col1_10;
       private DevExpress.XtraGrid.Columns.GridColumn col1_11;

        private DevExpress.XtraTab.XtraTabPage tbpageCL_NEL_SOIL_DEF_VALUES;
        private DevExpress.XtraGrid.GridControl grdNelSoilDefValues;
        private DevExpress.XtraGrid.Views.Grid.GridView viewNelSoilDefValues;
        private DevExpress.XtraGrid.Columns.GridColumn col2_1;
        private DevExpress.XtraGrid.Columns.GridColumn col2_2;
        private DevExpress.XtraGrid.Columns.GridColumn col2_3;
        private DevExpress.XtraGrid.Columns.GridColumn col2_4;
        private DevExpress.XtraGrid.Columns.GridColumn col2_5;
        private DevExpress.XtraGrid.Columns.GridColumn col2_6;
        private DevExpress.XtraGrid.Columns.GridColumn col2_7;
        private DevExpress.XtraGrid.Columns.GridColumn col2_8;
        private DevExpress.XtraGrid.Columns.GridColumn col2_9;
        private DevExpress.XtraGrid.Columns.GridColumn col2_10;
        private DevExpress.XtraGrid.Columns.GridColumn col2_11;
        private DevExpress.XtraGrid.Columns.GridColumn col2_12;
        private DevExpress.XtraGrid.Columns.GridColumn col2_13;
        private DevExpress.XtraGrid.Columns.GridColumn col2_14;
        private DevExpress.XtraGrid.Columns.GridColumn col2_15;
        private DevExpress.XtraGrid.Columns.GridColumn col2_16;
        private DevExpress.XtraTab.XtraTabPage tbpageDiagrams;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PictureEdit peE1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PictureEdit peE3;
        private DevExpress.XtraEditors.PictureEdit peE2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PictureEdit peE7;
        private DevExpress.XtraEditors.PictureEdit peE6;
        private DevExpress.XtraEditors.PictureEdit peE5;
        private DevExpress.XtraEditors.PictureEdit peE4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
