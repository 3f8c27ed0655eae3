/*
 * Modal picker for replacing one entry from DBHelper.GetSoilSubkindADJ with another. The
 * constructor stores the old SSA_ID. Load fills the grid with the other entries. Save copies the
 * focused row's SSA_ID, its SSA_NAME and the checkbox state into the public properties, then
 * closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyroNixCore;
using DRARARO_Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace SyroNix
{
	public class ChangeAdjProperties : XtraForm
	{
		private string old_adj_id;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl grdAdjs;
		private GridView viewAdjs;
		private LabelControl lbOldAdj;
		private SimpleButton btnSave;
		private SimpleButton btnCancel;
		private CheckEdit ceDeleteOldAdj;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

		public string NewAdjId { get; private set; }
		public string NewAdjName { get; private set; }
		public bool DeleteOldAdj { get; private set; }
	
		public ChangeAdjProperties(
			string old_adj_id,
			string old_adj_name)
		{
			this.InitializeComponent();

			this.old_adj_id = old_adj_id;
			this.ceDeleteOldAdj.Checked = true;
			// This starts as true to match the checkbox default, so a cancelled dialog still
			// reports true.
			this.DeleteOldAdj = true;

			this.lbOldAdj.Text = "Старый термин: " + old_adj_name;

			viewAdjs.OptionsBehavior.ReadOnly = true;
			viewAdjs.OptionsBehavior.Editable = false;
		}

		private void ChangeAdjProperties_Load(
			object sender,
			EventArgs e)
		{
			DataTable ssaTable = DBHelper.GetSoilSubkindADJ();
			// Clone copies only the schema. Importing the rows into the clone means rows can be
			// removed without changing the table that DBHelper returned.
			DataTable clone = ssaTable.Clone();
			foreach (DataRow row in ssaTable.Rows)
			{
				clone.ImportRow(row);
			}

			DataRow rowAdj;
			// The row whose SSA_ID equals the old id is dropped, so the entry being replaced is
			// not offered as its own replacement.
			for (int i = 0; i < clone.Rows.Count; i++)
			{
				rowAdj = clone.Rows[i];
				if (rowAdj["SSA_ID"].ToString() == this.old_adj_id)
				{
					clone.Rows.Remove(rowAdj);
				}
			}
			this.grdAdjs.DataSource = clone;
		}

		private void btnSave_Click(
			object sender,
			EventArgs e)
		{
			// When no row is focused, or the auto-filter row is focused, the handle is negative
			// and the dialog stays open.
			if (this.viewAdjs.FocusedRowHandle < 0)
			{
				ShowMessage.ShowOK("Выберите строку для изменения.", "Изменение строки");
				return;
			}

			this.NewAdjId = this.viewAdjs.GetFocusedRowCellValue("SSA_ID").ToString();
			this.NewAdjName = this.viewAdjs.GetFocusedRowCellValue("SSA_NAME").ToString();
			this.DeleteOldAdj = this.ceDeleteOldAdj.Checked;

			this.DialogResult = DialogResult.OK;
			this.Close();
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
			this.grdAdjs = new DevExpress.XtraGrid.GridControl();
			this.viewAdjs = new GridView();
			this.lbOldAdj = new LabelControl();
			this.btnSave = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.ceDeleteOldAdj = new CheckEdit();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.grdAdjs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewAdjs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceDeleteOldAdj.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grdAdjs
			// 
			this.grdAdjs.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.grdAdjs.Location = new System.Drawing.Point(12, 33);
			this.grdAdjs.MainView = this.viewAdjs;
			this.grdAdjs.Name = "grdAdjs";
			this.grdAdjs.Size = new System.Drawing.Size(789, 487);
			this.grdAdjs.TabIndex = 11;
			this.grdAdjs.ViewCollection.AddRange(new BaseView[] {
				this.viewAdjs});
			// 
			// viewAdjs
			// 
			this.viewAdjs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn3});
			this.viewAdjs.GridControl = this.grdAdjs;
			this.viewAdjs.Name = "viewAdjs";
			this.viewAdjs.OptionsView.ShowAutoFilterRow = true;
			// 
			// lbOldAdj
			// 
			this.lbOldAdj.Location = new System.Drawing.Point(12, 12);
			this.lbOldAdj.Name = "lbOldAdj";
			this.lbOldAdj.Size = new System.Drawing.Size(98, 13);
			this.lbOldAdj.TabIndex = 10;
			this.lbOldAdj.Text = "Старое уточнение:";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(645, 545);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 9;
			this.btnSave.Text = "Заменить";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(726, 545);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Отмена";
			// 
			// ceDeleteOldAdj
			// 
			this.ceDeleteOldAdj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.ceDeleteOldAdj.Location = new System.Drawing.Point(10, 526);
			this.ceDeleteOldAdj.Name = "ceDeleteOldAdj";
			this.ceDeleteOldAdj.Properties.Caption = "Удалять старое уточнение";
			this.ceDeleteOldAdj.Size = new System.Drawing.Size(168, 19);
			this.ceDeleteOldAdj.TabIndex = 7;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Идентификатор";
			this.gridColumn1.FieldName = "SSA_ID";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.Caption = "Наименование";
			this.gridColumn2.FieldName = "SSA_NAME";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn3.Caption = "Для печати";
			this.gridColumn3.FieldName = "SSA_DESCR";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 1;
			// 
			// ChangeAdjProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(813, 580);
			this.Controls.Add(this.grdAdjs);
			this.Controls.Add(this.lbOldAdj);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.ceDeleteOldAdj);
			this.Name = "ChangeAdjProperties";
			this.ShowIcon = false;
			this.Text = "Изменение уточнения";
			this.Load += new System.EventHandler(this.ChangeAdjProperties_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdAdjs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewAdjs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceDeleteOldAdj.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
