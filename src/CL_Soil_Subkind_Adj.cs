/*
 * A form that edits a classifier table of soil subkind terms in a DevExpress grid bound to the
 * table DBHelper loads. Grid edits are checked in ValidateRow, then confirmed and saved in
 * RowUpdated, and the navigator's Remove button marks a row deleted through its STATUS field. A
 * context menu item opens ChangeAdjProperties to rename a term in the database. Each reload goes
 * through RefreshData, which reloads from DBHelper, rebinds the grid and restores the focused row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SyroNixCore;
using DRARARO_Utils;
using DRARARO_Utils.GridEx;
using DevExpress.XtraBars;

namespace SyroNix
{
    public class CL_Soil_Subkind_Adj : Form
    {
        /// <summary>
        /// Built in the Load handler with its single item, so it stays null until the form has
        /// loaded; PopupMenuShowing shows it.
        /// </summary>
        GridViewMenu rowMenu;

        private IContainer components;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridView gridView2;
        private GridColumn gridColumn3;
        private GridControlEx gridAdj;
        private GridViewEx viewAdj;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemTextEdit repositoryItemTextEdit1;

        public CL_Soil_Subkind_Adj()
        {
            InitializeComponent();
            GridHelper.SetRowColors(gridAdj, true);
        }


        #region Загрузка данных



        private void CL_Soil_Subkind_Adj_Load(object sender, EventArgs e)
        {
            // LoadSoilSubkindADJ runs before GetSoilSubkindADJ, the same order RefreshData keeps,
            // so the grid binds to freshly loaded data.
            DBHelper.LoadSoilSubkindADJ();
            gridAdj.DataSource = DBHelper.GetSoilSubkindADJ();

            rowMenu = new GridViewMenu(viewAdj);
            DXMenuItem menuItem = new DXMenuItem("изменить строку");
            menuItem.Click += adjChangeItemClick;
            rowMenu.Items.Add(menuItem);
        }

        #endregion

        #region  Обработчики
        private void adjChangeItemClick(object sender, EventArgs e)
        {
            if (viewAdj.GetFocusedDataRow() == null)
            {
                ShowMessage.ShowOK("Выберите строку для изменения.", "Изменение строки");
                return;
            }
            string oldAdjId = viewAdj.GetFocusedDataRow()["SSA_ID"].ToString();
            string oldAdjName = viewAdj.GetFocusedDataRow()["SSA_NAME"].ToString();

            ChangeAdjProperties form = new ChangeAdjProperties(oldAdjId, oldAdjName);
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // An empty NewAdjId means nothing is renamed, even when the dialog returns OK.
                if (!string.IsNullOrEmpty(form.NewAdjId))
                {
                    //Нужно проверить, не будет ли повторов уточнений в описаниях грунтов
                    if (!DBHelper.CheckBeforeRenameAdj(oldAdjId, form.NewAdjId))//Если повторы будут
                    {	//спросить, что с этим делать
                        // Answering No returns before RenameAdj, so the database is left
                        // unchanged.
                        if (ShowMessage.ShowYesNoWarn("Существуют описания грунтов, содержищие и старое, и новое уточнение. Заменить термин в любом случае?", "Внимание!") == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    //Обновить что надо в бд
                    DBHelper.RenameAdj(oldAdjId, form.NewAdjId, form.DeleteOldAdj);

                    // After the rename, focus goes to the row whose name matches the new name. If
                    // no row matches, focus goes to the last row. The list is reloaded first, so
                    // the search runs over the rows as they stand after the rename.
                    RefreshData(0);
                    int rowIndex = 0;
                    for (int i = 0; i < viewAdj.RowCount; i++)
                    {
                        // Rows are matched by NewAdjName, not by the id passed to RenameAdj, and
                        // the first match wins. For example, if the new name is in row 3,
                        // RefreshData(3) reloads a second time and focuses that row.
                        if (viewAdj.GetRowCellValue(i, "SSA_NAME").ToString() == form.NewAdjName)
                        {
                            rowIndex = i;
                            RefreshData(rowIndex);
                            return;
                        }
                    }
                    RefreshData(viewAdj.RowCount - 1);
                }
            }
        }

        /// <summary>
        /// ValidateRow runs before this handler, so only a valid row reaches the prompt. Answering
        /// No reloads from DBHelper, which throws away the unsaved grid edits, and keeps focus on
        /// the same row handle.
        /// </summary>
        private void viewAdj_RowUpdated(object sender,RowObjectEventArgs  e)
        {
            if (((DataRowView)e.Row).Row == null)
                return;
            if (DialogResult.Yes != MessageBox.Show("Сохранить изменения?", "Сохранение", MessageBoxButtons.YesNo))
            {
                DBHelper.LoadSoilSubkindADJ();
                RefreshData(e.RowHandle);
                return;
            }
            DBHelper.SaveSoilSubkindADJ();
        }

        /// <summary>
        /// The empty-name check comes first, so ExistsSubkindAdj only receives a row that has a
        /// name. Setting Valid to false keeps the row in edit mode, and the name column is focused
        /// so the user can correct it.
        /// </summary>
        private void viewAdj_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRow row = ((DataRowView)e.Row).Row;
            if (row["SSA_NAME"] == DBNull.Value)
            {
                e.ErrorText = "Не введено значение поля 'Наименование'.\n";
                viewAdj.FocusedColumn = viewAdj.Columns["SSA_NAME"];
                e.Valid = false;
                return;
            }
            else
            {
                if (DBHelper.ExistsSubkindAdj(Convert.ToInt32(row["SSA_ID"]), row["SSA_NAME"].ToString()))
                {
                    e.ErrorText = "Введеное значение поля 'Наименование' уже существует в классификаторе.\n";
                    viewAdj.FocusedColumn = viewAdj.Columns["SSA_NAME"];
                    e.Valid = false;
                }
            }
        }

        private void RefreshData(int FocusedRowHandle)
        {
            DBHelper.LoadSoilSubkindADJ();
            gridAdj.DataSource = DBHelper.GetSoilSubkindADJ();
            // Binding a new data source resets focus, so the handle passed in is put back
            // afterwards.
            viewAdj.FocusedRowHandle = FocusedRowHandle;
        }


        private void gridAdj_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Rows are not removed from the table here. STATUS is set to the deleted status and
            // saved, and Handled is set in every Remove case, so the grid's own delete never runs.
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                if (DialogResult.Yes == ShowMessage.ShowYesNo("Удалить выделенную строку?", "Подтвердите удаление"))
                {
                    DataRow row = viewAdj.GetFocusedDataRow();
                    if (row == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    row["STATUS"] =Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Запись_удалена));
                    DBHelper.SaveSoilSubkindADJ();
                    RefreshData(viewAdj.FocusedRowHandle);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each row added in the grid gets the status Consts returns for Новый before any value is
        /// typed into it.
        /// </summary>
        private void viewAdj_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            viewAdj.GetDataRow(e.RowHandle)["STATUS"] = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Новый));
        }

        private void viewAdj_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The "change row" menu is only shown for rows that already exist. The new-item row
            // has no saved id to rename, and with no focused data row there is nothing to rename.
            if ((e.MenuType == GridMenuType.Row) && ((viewAdj.GetFocusedRow() as DataRowView)?.IsNew == false))
            {
                gridAdj.MenuManager.ShowPopupMenu(rowMenu, gridAdj, e.Point);
            }
        }
        #endregion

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
        /// Of the six columns, only SSA_NAME and SSA_DESCR are visible; SSA_ID, STATUS, CREATOR and
        /// DATE_CR are bound but hidden, so code can still read and write them. Both visible
        /// columns share one text editor limited to 200 characters. barManager1 is set as the
        /// grid's MenuManager, and PopupMenuShowing uses it to show rowMenu. The event handlers for
        /// this form are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gridAdj = new GridControlEx();
            this.viewAdj = new GridViewEx();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.gridView2 = new GridView();
            ((ISupportInitialize)(this.gridAdj)).BeginInit();
            ((ISupportInitialize)(this.viewAdj)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAdj
            // 
            this.gridAdj.Dock = DockStyle.Fill;
            this.gridAdj.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridAdj_EmbeddedNavigator_ButtonClick);
            this.gridAdj.Location = new Point(2, 2);
            this.gridAdj.MainView = this.viewAdj;
            this.gridAdj.MenuManager = this.barManager1;
            this.gridAdj.Name = "gridAdj";
            this.gridAdj.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridAdj.Size = new Size(722, 721);
            this.gridAdj.TabIndex = 0;
            this.gridAdj.UseEmbeddedNavigator = true;
            this.gridAdj.ViewCollection.AddRange(new BaseView[] {
            this.viewAdj,
            this.gridView2});
            // 
            // viewAdj
            // 
            this.viewAdj.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewAdj.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.viewAdj.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.viewAdj.GridControl = this.gridAdj;
            this.viewAdj.Name = "viewAdj";
            this.viewAdj.OptionsView.ShowAutoFilterRow = true;
            this.viewAdj.OptionsView.ShowGroupPanel = false;
            this.viewAdj.PopupMenuShowing += new PopupMenuShowingEventHandler(this.viewAdj_PopupMenuShowing);
            this.viewAdj.InitNewRow += new InitNewRowEventHandler(this.viewAdj_InitNewRow);
            this.viewAdj.ValidateRow += new ValidateRowEventHandler(this.viewAdj_ValidateRow);
            this.viewAdj.RowUpdated += new RowObjectEventHandler(this.viewAdj_RowUpdated);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "SSA_ID";
            this.gridColumn1.FieldName = "SSA_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "Наименование";
            this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn2.FieldName = "SSA_NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 150;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 200;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Для печати";
            this.gridColumn3.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn3.FieldName = "SSA_DESCR";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "STATUS";
            this.gridColumn4.FieldName = "STATUS";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "CREATOR";
            this.gridColumn5.FieldName = "CREATOR";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "DATE_CR";
            this.gridColumn6.FieldName = "DATE_CR";
            this.gridColumn6.Name = "gridColumn6";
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
            this.gridView2.GridControl = this.gridAdj;
            this.gridView2.Name = "gridView2";
            // 
            // CL_Soil_Subkind_Adj
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(726, 725);
            this.Controls.Add(this.gridAdj);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CL_Soil_Subkind_Adj";
            this.Padding = new Padding(2);
            this.Text = "CL_Soil_Subkind_Adj";
            this.Load += new EventHandler(this.CL_Soil_Subkind_Adj_Load);
            ((ISupportInitialize)(this.gridAdj)).EndInit();
            ((ISupportInitialize)(this.viewAdj)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
