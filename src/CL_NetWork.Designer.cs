using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace SyroNix
{
    public partial class CL_NetWork : Form
    {
        #region Поля формы

        private IContainer components;

        // Данные сети
        private GridControl   grNetWork;
        private GridView      viewNetWork;

        private GridColumn    ID;
        private GridColumn    GN_NAME;
        private GridColumn    GN_TYPE;
        private GridColumn    GN_CLASS;
        private GridColumn    GN_RANK;
        private GridColumn    CL_CS_ID;
        private GridColumn    CLT_ID_ALT;
        private GridColumn    GN_DENSITY;
        private GridColumn    GN_ERROR_XY;
        private GridColumn    GN_ERROR_H;
        private GridColumn    GN_NOTE;

        private GridViewMenu  menu;

        // Вид пункта
        private GridColumn    GN_KIND;

        // Репозитории (выпадающие списки в ячейках)
        private RepositoryItemGridLookUpEdit repGrGN_CLASSRANK;
        private GridView                      repositoryItemGridLookUpEdit1View;
        private RepositoryItemImageComboBox   repComboBox_GN_TYPE;
        private RepositoryItemImageComboBox   repComboBox_COORD;
        private RepositoryItemImageComboBox   repComboBox_GN_KIND;
        private RepositoryItemImageComboBox   repComboBox_GN_TYPE1;
        private RepositoryItemImageComboBox   repHCombo;

        // Панели
        private BarManager     barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Инициализация компонентов (конструктор)

        private void InitializeComponent()
        {
            this.components = new Container();
            this.grNetWork = new GridControl();
            this.viewNetWork = new GridView();

            this.ID = new GridColumn();
            this.GN_NAME = new GridColumn();
            this.GN_KIND = new GridColumn();
            this.GN_TYPE = new GridColumn();
            this.GN_CLASS = new GridColumn();
            this.GN_RANK = new GridColumn();
            this.CL_CS_ID = new GridColumn();
            this.CLT_ID_ALT = new GridColumn();
            this.GN_DENSITY = new GridColumn();
            this.GN_ERROR_XY = new GridColumn();
            this.GN_ERROR_H = new GridColumn();
            this.GN_NOTE = new GridColumn();

            this.repComboBox_GN_TYPE = new RepositoryItemImageComboBox();
            this.repGrGN_CLASSRANK = new RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new GridView();
            this.repComboBox_COORD = new RepositoryItemImageComboBox();
            this.repComboBox_GN_KIND = new RepositoryItemImageComboBox();
            this.repComboBox_GN_TYPE1 = new RepositoryItemImageComboBox();
            this.repHCombo = new RepositoryItemImageComboBox();

            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();

            ((ISupportInitialize)this.grNetWork).BeginInit();
            ((ISupportInitialize)this.viewNetWork).BeginInit();
            ((ISupportInitialize)this.repComboBox_GN_KIND).BeginInit();
            ((ISupportInitialize)this.repComboBox_GN_TYPE).BeginInit();
            ((ISupportInitialize)this.repGrGN_CLASSRANK).BeginInit();
            ((ISupportInitialize)this.repositoryItemGridLookUpEdit1View).BeginInit();
            ((ISupportInitialize)this.repComboBox_COORD).BeginInit();
            ((ISupportInitialize)this.repHCombo).BeginInit();
            ((ISupportInitialize)this.barManager1).BeginInit();
            ((ISupportInitialize)this.repComboBox_GN_TYPE1).BeginInit();
            this.SuspendLayout();

            #region grNetWork (GridControl)

            this.grNetWork.Dock = DockStyle.Fill;
            this.grNetWork.EmbeddedNavigator.ButtonClick +=
                new NavigatorButtonClickEventHandler(this.grNetWork_EmbeddedNavigator_ButtonClick);
            this.grNetWork.Location = new Point(0, 0);
            this.grNetWork.MainView = this.viewNetWork;
            this.grNetWork.MenuManager = this.barManager1;
            this.grNetWork.Name = "grNetWork";
            this.grNetWork.RepositoryItems.AddRange(new RepositoryItem[]
            {
                this.repComboBox_GN_TYPE,
                this.repGrGN_CLASSRANK,
                this.repComboBox_COORD,
                this.repComboBox_GN_KIND,
                this.repComboBox_GN_TYPE1,
                this.repHCombo
            });
            this.grNetWork.Size = new Size(1096, 488);
            this.grNetWork.TabIndex = 0;
            this.grNetWork.UseEmbeddedNavigator = true;
            this.grNetWork.ViewCollection.AddRange(new BaseView[]
            {
                this.viewNetWork
            });

            #endregion

            #region viewNetWork (GridView)

            this.viewNetWork.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewNetWork.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;

            this.viewNetWork.Columns.AddRange(new GridColumn[]
            {
                this.ID,
                this.GN_NAME,
                this.GN_KIND,
                this.GN_TYPE,
                this.GN_CLASS,
                this.GN_RANK,
                this.CL_CS_ID,
                this.CLT_ID_ALT,
                this.GN_DENSITY,
                this.GN_ERROR_XY,
                this.GN_ERROR_H,
                this.GN_NOTE
            });
            this.viewNetWork.GridControl = this.grNetWork;
            this.viewNetWork.Name = "viewNetWork";
            this.viewNetWork.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            this.viewNetWork.OptionsView.ShowAutoFilterRow = true;
            this.viewNetWork.OptionsView.ShowGroupPanel = false;
            this.viewNetWork.PopupMenuShowing +=
                new PopupMenuShowingEventHandler(this.viewNetWork_PopupMenuShowing);
            this.viewNetWork.InitNewRow +=
                new InitNewRowEventHandler(this.viewNetWork_InitNewRow);
            this.viewNetWork.ValidateRow +=
                new ValidateRowEventHandler(this.viewNetWork_ValidateRow);
            this.viewNetWork.RowUpdated +=
                new RowObjectEventHandler(this.viewNetWork_RowUpdated);

            #endregion

            #region Колонки данных

            this.ID.Caption = "Код ГС";
            this.ID.FieldName = "ID";
            this.ID.Name = "ID";
            this.ID.OptionsColumn.AllowEdit = false;

            this.GN_NAME.Caption = "Наименование";
            this.GN_NAME.FieldName = "GN_NAME";
            this.GN_NAME.Name = "GN_NAME";
            this.GN_NAME.Visible = true;
            this.GN_NAME.VisibleIndex = 0;

            this.GN_KIND.Caption = "Вид";
            this.GN_KIND.ColumnEdit = this.repComboBox_GN_KIND;
            this.GN_KIND.FieldName = "GN_KIND";
            this.GN_KIND.Name = "GN_KIND";
            this.GN_KIND.Visible = true;
            this.GN_KIND.VisibleIndex = 2;

            this.repComboBox_GN_KIND.AutoHeight = false;
            this.repComboBox_GN_KIND.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repComboBox_GN_KIND.Name = "repComboBox_GN_KIND";

            this.GN_TYPE.Caption = "Тип";
            this.GN_TYPE.ColumnEdit = this.repComboBox_GN_TYPE;
            this.GN_TYPE.FieldName = "GN_TYPE";
            this.GN_TYPE.Name = "GN_TYPE";
            this.GN_TYPE.Visible = true;
            this.GN_TYPE.VisibleIndex = 1;

            this.repComboBox_GN_TYPE.AutoHeight = false;
            this.repComboBox_GN_TYPE.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repComboBox_GN_TYPE.Name = "repComboBox_GN_TYPE";

            this.GN_CLASS.Caption = "Класс";
            this.GN_CLASS.ColumnEdit = this.repGrGN_CLASSRANK;
            this.GN_CLASS.FieldName = "GN_CLASS";
            this.GN_CLASS.Name = "GN_CLASS";
            this.GN_CLASS.Visible = true;
            this.GN_CLASS.VisibleIndex = 3;

            this.repGrGN_CLASSRANK.AutoHeight = false;
            this.repGrGN_CLASSRANK.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repGrGN_CLASSRANK.DisplayMember = "name_center";
            this.repGrGN_CLASSRANK.Name = "repGrGN_CLASSRANK";
            this.repGrGN_CLASSRANK.NullText = "";
            this.repGrGN_CLASSRANK.ValueMember = "CLT_ID";
            this.repGrGN_CLASSRANK.View = this.repositoryItemGridLookUpEdit1View;

            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;

            this.GN_RANK.Caption = "Разряд";
            this.GN_RANK.ColumnEdit = this.repGrGN_CLASSRANK;
            this.GN_RANK.FieldName = "GN_RANK";
            this.GN_RANK.Name = "GN_RANK";
            this.GN_RANK.Visible = true;
            this.GN_RANK.VisibleIndex = 4;

            this.CL_CS_ID.Caption = "Система координат";
            this.CL_CS_ID.ColumnEdit = this.repComboBox_COORD;
            this.CL_CS_ID.FieldName = "CL_CS_ID";
            this.CL_CS_ID.Name = "CL_CS_ID";
            this.CL_CS_ID.Visible = true;
            this.CL_CS_ID.VisibleIndex = 5;

            this.repComboBox_COORD.AutoHeight = false;
            this.repComboBox_COORD.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repComboBox_COORD.Name = "repComboBox_COORD";

            this.CLT_ID_ALT.Caption = "Система высот";
            this.CLT_ID_ALT.ColumnEdit = this.repHCombo;
            this.CLT_ID_ALT.FieldName = "CLT_ID_ALT";
            this.CLT_ID_ALT.Name = "CLT_ID_ALT";
            this.CLT_ID_ALT.Visible = true;
            this.CLT_ID_ALT.VisibleIndex = 6;

            this.repHCombo.AutoHeight = false;
            this.repHCombo.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repHCombo.Name = "repHCombo";

            this.GN_DENSITY.Caption = "Плотность пунктов";
            this.GN_DENSITY.FieldName = "GN_DENSITY";
            this.GN_DENSITY.Name = "GN_DENSITY";
            this.GN_DENSITY.Visible = true;
            this.GN_DENSITY.VisibleIndex = 7;

            this.GN_ERROR_XY.Caption = "Погрешность взаимного расположения пунктов (план)";
            this.GN_ERROR_XY.DisplayFormat.FormatString = "f2";
            this.GN_ERROR_XY.DisplayFormat.FormatType = FormatType.Numeric;
            this.GN_ERROR_XY.FieldName = "GN_ERROR_XY";
            this.GN_ERROR_XY.Name = "GN_ERROR_XY";
            this.GN_ERROR_XY.Visible = true;
            this.GN_ERROR_XY.VisibleIndex = 8;

            this.GN_ERROR_H.Caption = "Погрешность взаимного расположения пунктов (высота)";
            this.GN_ERROR_H.DisplayFormat.FormatString = "f2";
            this.GN_ERROR_H.DisplayFormat.FormatType = FormatType.Numeric;
            this.GN_ERROR_H.FieldName = "GN_ERROR_H";
            this.GN_ERROR_H.Name = "GN_ERROR_H";
            this.GN_ERROR_H.Visible = true;
            this.GN_ERROR_H.VisibleIndex = 9;

            this.GN_NOTE.Caption = "Примечание";
            this.GN_NOTE.FieldName = "GN_NOTE";
            this.GN_NOTE.Name = "GN_NOTE";
            this.GN_NOTE.Visible = true;
            this.GN_NOTE.VisibleIndex = 10;

            #endregion

            #region BarManager

            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;

            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(1096, 0);

            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 488);
            this.barDockControlBottom.Size = new Size(1096, 0);

            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 488);

            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(1096, 0);
            this.barDockControlRight.Size = new Size(0, 488);

            #endregion

            this.repComboBox_GN_TYPE1.AutoHeight = false;
            this.repComboBox_GN_TYPE1.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repComboBox_GN_TYPE1.Name = "repComboBox_GN_TYPE1";

            #region Форма

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1096, 488);
            this.Controls.Add(this.grNetWork);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CL_NetWork";
            this.Text = "Справочник геодезических сетей";
            this.Load += new EventHandler(this.CL_NetWork_Load);

            #endregion

            ((ISupportInitialize)this.grNetWork).EndInit();
            ((ISupportInitialize)this.viewNetWork).EndInit();
            ((ISupportInitialize)this.repComboBox_GN_KIND).EndInit();
            ((ISupportInitialize)this.repComboBox_GN_TYPE).EndInit();
            ((ISupportInitialize)this.repGrGN_CLASSRANK).EndInit();
            ((ISupportInitialize)this.repositoryItemGridLookUpEdit1View).EndInit();
            ((ISupportInitialize)this.repComboBox_COORD).EndInit();
            ((ISupportInitialize)this.repHCombo).EndInit();
            ((ISupportInitialize)this.barManager1).EndInit();
            ((ISupportInitialize)this.repComboBox_GN_TYPE1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
