/*
 * Shows a read-only grid of the records returned by DBHelper.GetPrefikses, with name, short name
 * and status columns visible. The data is bound once, when the form loads. The RowStyle handler
 * then colours each row's text by its PRF_STATUS value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VALLABEX.TORSABEX.OAS.BusinessFacade;
using SyroNixCore;
using DRARARO_Utils;
using DevExpress.XtraEditors.Repository;
using System.Drawing;

namespace SyroNix
{
	public class CL_Address : Form
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridPrefiks;
		private GridView viewPrefiks;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private RepositoryItemTextEdit repositoryItemTextEdit1;

		public CL_Address()
		{
			InitializeComponent();
			// This runs after InitializeComponent, because the grid control has to exist before it
			// can be styled.
			GridHelper.SetRowColors(this.gridPrefiks);
		}

		private void CL_Address_Load(object sender, EventArgs e)
		{
			this.gridPrefiks.DataSource = DBHelper.GetPrefikses();
		}

		private void viewPrefiks_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
		}

		private void viewPrefiks_RowStyle(object sender, RowStyleEventArgs e)
		{
			// Group rows and the auto-filter row have negative handles and no PRF_STATUS value to
			// read, so they are skipped.
			if (e.RowHandle < 0)
			{
				return;
			}

			var status = viewPrefiks.GetRowCellValue(e.RowHandle, "PRF_STATUS").ToString();
			if (status == "в истории")
			{
				// HighPriority lets this fore colour override the view's other row appearances.
				// Any status other than these two keeps the default look.
				e.HighPriority = true;
				e.Appearance.ForeColor = Color.Gray;
			}
			if (status == "формируется")
			{
				e.HighPriority = true;
				e.Appearance.ForeColor = Color.LightSeaGreen;
			}
		}

		private UpdateOasManager GetManager(string Folder, OasObjectLoadingCallback CallbackName)
		{
			return UpdateOasManager.GetInstance(Folder, CallbackName);
		}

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
			this.gridPrefiks = new DevExpress.XtraGrid.GridControl();
			this.viewPrefiks = new GridView();
			this.gridColumn1 = new GridColumn();
			this.gridColumn2 = new GridColumn();
			this.gridColumn3 = new GridColumn();
			this.gridColumn4 = new GridColumn();
			this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.gridPrefiks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewPrefiks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridPrefiks
			// 
			this.gridPrefiks.Dock = DockStyle.Fill;
			this.gridPrefiks.Location = new Point(2, 2);
			this.gridPrefiks.MainView = this.viewPrefiks;
			this.gridPrefiks.Name = "gridPrefiks";
			this.gridPrefiks.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repositoryItemTextEdit1});
			this.gridPrefiks.Size = new Size(712, 707);
			this.gridPrefiks.TabIndex = 0;
			this.gridPrefiks.ViewCollection.AddRange(new BaseView[] {
				this.viewPrefiks});
			// 
			// viewPrefiks
			// 
			this.viewPrefiks.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.viewPrefiks.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.viewPrefiks.Columns.AddRange(new GridColumn[] {
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn3,
				this.gridColumn4});
			this.viewPrefiks.GridControl = this.gridPrefiks;
			this.viewPrefiks.Name = "viewPrefiks";
			this.viewPrefiks.OptionsView.ShowAutoFilterRow = true;
			this.viewPrefiks.CustomDrawCell += new RowCellCustomDrawEventHandler(this.viewPrefiks_CustomDrawCell);
			this.viewPrefiks.RowStyle += new RowStyleEventHandler(this.viewPrefiks_RowStyle);
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "PRF_ID";
			this.gridColumn1.FieldName = "PRF_ID";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Наименование";
			this.gridColumn2.FieldName = "PRF_PRINT_NAME";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.ReadOnly = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Краткое ";
			this.gridColumn3.FieldName = "PRF_SNAME_ST";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowEdit = false;
			this.gridColumn3.OptionsColumn.ReadOnly = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 1;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Статус";
			this.gridColumn4.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumn4.FieldName = "PRF_STATUS";
			this.gridColumn4.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowEdit = false;
			this.gridColumn4.OptionsColumn.ReadOnly = true;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 2;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// CL_Address
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(716, 711);
			this.Controls.Add(this.gridPrefiks);
			this.Name = "CL_Address";
			this.Padding = new Padding(2);
			this.Text = "CL_Address";
			this.Load += new EventHandler(this.CL_Address_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridPrefiks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewPrefiks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
