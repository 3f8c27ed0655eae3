namespace SyroNix
{
    partial class Data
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
            this.components = new System.ComponentModel.Container();
            this.grClassifiers = new DevExpress.XtraGrid.GridControl();
            this.classifiersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStruct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.itemAdd = new DevExpress.XtraBars.BarStaticItem();
            this.itemRemove = new DevExpress.XtraBars.BarStaticItem();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.grTermins = new DevExpress.XtraGrid.GridControl();
            this.viewTermins = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grClassifiers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classifiersView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grTermins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTermins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grClassifiers
            // 
            this.grClassifiers.Dock = System.Windows.Forms.DockStyle.Left;
            this.grClassifiers.Location = new System.Drawing.Point(0, 0);
            this.grClassifiers.MainView = this.classifiersView;
            this.grClassifiers.MenuManager = this.barManager1;
            this.grClassifiers.Name = "grClassifiers";
            this.grClassifiers.Size = new System.Drawing.Size(279, 658);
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
            this.classifiersView.OptionsSelection.EnableAppearanceFocusedCell = false;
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
            this.colID.Caption = "Код";
            this.colID.FieldName = "CL_ID";
            this.colID.Name = "colID";
            // 
            // colStruct
            // 
            this.colStruct.Caption = "Структура";
            this.colStruct.FieldName = "CL_STRUCT";
            this.colStruct.Name = "colStruct";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.itemAdd,
            this.itemRemove});
            this.barManager1.MaxItemId = 2;
            this.barManager1.ShowFullMenusAfterDelay = false;
            this.barManager1.ShowScreenTipsInToolbars = false;
            this.barManager1.ShowShortcutInScreenTips = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 658);
            this.barDockControlBottom.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 658);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(775, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 658);
            // 
            // itemAdd
            // 
            this.itemAdd.Caption = "добавить";
            this.itemAdd.Id = 0;
            this.itemAdd.Name = "itemAdd";
            this.itemAdd.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemRemove
            // 
            this.itemRemove.Caption = "удалить";
            this.itemRemove.Id = 1;
            this.itemRemove.Name = "itemRemove";
            this.itemRemove.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(279, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(6, 658);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // 
            // grTermins
            // 
            this.grTermins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grTermins.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.grTermins_EmbeddedNavigator_ButtonClick);
            this.grTermins.Location = new System.Drawing.Point(285, 38);
            this.grTermins.MainView = this.viewTermins;
            this.grTermins.MenuManager = this.barManager1;
            this.grTermins.Name = "grTermins";
            this.grTermins.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1});
            this.grTermins.Size = new System.Drawing.Size(490, 620);
            this.grTermins.TabIndex = 3;
            this.grTermins.UseEmbeddedNavigator = true;
            this.grTermins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTermins});
            // 
            // viewTermins
            // 
            this.viewTermins.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewTermins.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewTermins.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewTermins.GridControl = this.grTermins;
            this.viewTermins.Name = "viewTermins";
            this.viewTermins.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewTermins.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewTermins.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.viewTermins.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewTermins.OptionsView.RowAutoHeight = true;
            this.viewTermins.OptionsView.ShowAutoFilterRow = true;
            this.viewTermins.OptionsView.ShowGroupPanel = false;
            this.viewTermins.OptionsView.ShowViewCaption = true;
            this.viewTermins.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.viewTermins.ViewCaption = "Значения";
            this.viewTermins.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.terminView_PopupMenuShowing);
            this.viewTermins.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewTermins_FocusedRowChanged);
            this.viewTermins.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewTermins_CellValueChanged);
            this.viewTermins.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewTermins_CellValueChanging);
            this.viewTermins.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewTermins_ValidateRow);
            this.viewTermins.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.terminView_RowUpdated);
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(285, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(490, 38);
            this.panelControl1.TabIndex = 10;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Location = new System.Drawing.Point(412, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Печать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 658);
            this.Controls.Add(this.grTermins);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.grClassifiers);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.Name = "Data";
            this.Text = "Data";
            this.Load += new System.EventHandler(this.Data_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grClassifiers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classifiersView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grTermins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTermins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grClassifiers;
        private DevExpress.XtraGrid.Views.Grid.GridView classifiersView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colStruct;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraGrid.GridControl grTermins;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTermins;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem itemAdd;
        private DevExpress.XtraBars.BarStaticItem itemRemove;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
