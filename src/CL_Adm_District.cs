/*
 * Shows administrative districts in a read-only DevExpress grid, which is filled from
 * DBHelper.GetAdmDistricts when the form loads. After a row update the user is asked whether to
 * save, and any answer other than Yes reloads the whole list and refocuses the row by its handle.
 * The embedded navigator's Remove click is intercepted with a confirmation prompt and is always
 * marked handled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using DRARARO_Utils;
using DRARARO_Utils.GridEx;

namespace SyroNix
{
    public class CL_Adm_District : Form
    {
        private IContainer components;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridView gridView2;
        private GridControlEx gridAdm;
        private GridViewEx viewAdm;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemTextEdit repositoryItemTextEdit1;

        public CL_Adm_District()
        {
            // InitializeComponent must run first, because it creates the gridAdm instance that
            // SetRowColors styles.
            InitializeComponent();
            DRARARO_Utils.GridHelper.SetRowColors(gridAdm, true);
        }

        private void CL_Adm_District_Load(object sender, EventArgs e)
        {
            gridAdm.DataSource = DBHelper.GetAdmDistricts();
        }

        private void viewAdm_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // Returns without prompting when the edited DataRowView has no underlying DataRow.
            if (((DataRowView)e.Row).Row == null) return;

            // Any answer other than Yes discards the edit by reloading the list from the database.
            if (DialogResult.Yes != MessageBox.Show(@"Сохранить изменения?", "Сохранение", MessageBoxButtons.YesNo))
            {
                RefreshData(e.RowHandle);
            }
        }

        private void viewAdm_ValidateRow(object sender, ValidateRowEventArgs e)
        {
        }


        /// <summary>
        /// функция обновления исходных данных и установки фокуса на изменённую строку
        /// </summary>
        /// <param name="FocusedRowHandle">фокус установлен на кодируемую строку</param>
        private void RefreshData(int FocusedRowHandle)
        {
            gridAdm.DataSource = DBHelper.GetAdmDistricts();
            // The handle is a row position, so if the reloaded list orders rows differently, focus
            // lands on whatever row now sits at that position.
            viewAdm.FocusedRowHandle = FocusedRowHandle;
        }

        private void gridAdm_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                
                    // Both branches set Handled, so the navigator never removes the row itself,
                    // whatever the answer.
                    if (DialogResult.Yes == ShowMessage.ShowYesNo("Удалить выделенную строку?", "Подтвердите удаление") && viewAdm.GetFocusedDataRow() == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    e.Handled = true;
                
            }
        }

        private void viewAdm_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns barManager1, so disposing it also releases the bar manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.gridAdm = new GridControlEx();
            this.viewAdm = new GridViewEx();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.gridView2 = new GridView();
            ((ISupportInitialize)(this.gridAdm)).BeginInit();
            ((ISupportInitialize)(this.viewAdm)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAdm
            // 
            this.gridAdm.Dock = DockStyle.Fill;
            this.gridAdm.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridAdm.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridAdm.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridAdm.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridAdm.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridAdm.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridAdm_EmbeddedNavigator_ButtonClick);
            this.gridAdm.Location = new Point(2, 2);
            this.gridAdm.MainView = this.viewAdm;
            this.gridAdm.MenuManager = this.barManager1;
            this.gridAdm.Name = "gridAdm";
            this.gridAdm.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridAdm.Size = new Size(722, 721);
            this.gridAdm.TabIndex = 0;
            this.gridAdm.UseEmbeddedNavigator = true;
            this.gridAdm.ViewCollection.AddRange(new BaseView[] {
            this.viewAdm,
            this.gridView2});
            // 
            // viewAdm
            // 
            this.viewAdm.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewAdm.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.viewAdm.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.viewAdm.GridControl = this.gridAdm;
            this.viewAdm.Name = "viewAdm";
            this.viewAdm.OptionsBehavior.ReadOnly = true;
            this.viewAdm.OptionsView.ShowAutoFilterRow = true;
            this.viewAdm.OptionsView.ShowGroupPanel = false;
            this.viewAdm.InitNewRow += new InitNewRowEventHandler(this.viewAdm_InitNewRow);
            this.viewAdm.RowUpdated += new RowObjectEventHandler(this.viewAdm_RowUpdated);
            this.viewAdm.ValidateRow += new ValidateRowEventHandler(this.viewAdm_ValidateRow);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Код района";
            this.gridColumn1.FieldName = "ADM_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 50;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "Наименование района";
            this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn2.FieldName = "ADM_NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 654;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 200;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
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
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(2, 2);
            this.barDockControlTop.Size = new Size(722, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(2, 723);
            this.barDockControlBottom.Size = new Size(722, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(2, 2);
            this.barDockControlLeft.Size = new Size(0, 721);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(724, 2);
            this.barDockControlRight.Size = new Size(0, 721);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridAdm;
            this.gridView2.Name = "gridView2";
            // 
            // CL_Adm_District
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(726, 725);
            this.Controls.Add(this.gridAdm);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CL_Adm_District";
            this.Padding = new Padding(2);
            this.Text = "CL_Soil_Subkind_Adj";
            this.Load += new EventHandler(this.CL_Adm_District_Load);
            ((ISupportInitialize)(this.gridAdm)).EndInit();
            ((ISupportInitialize)(this.viewAdm)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
