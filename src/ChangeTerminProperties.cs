/*
 * Lets the user pick a term from classifier cl_id to replace an existing term. Load gets the
 * classifier's structure from DBHelper, builds the grid columns from it, loads the terms and
 * removes the row whose CLT_ID matches the old term. Save hands back the focused row's CLT_ID and
 * the delete checkbox state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using SyroNixCore;

namespace SyroNix
{
	/// <summary>
	/// Dialog for choosing a replacement term within classifier cl_id. After DialogResult.OK the
	/// caller reads NewCltId and DeleteOldTermin.
	/// </summary>
	public class ChangeTerminProperties : XtraForm
	{
		private string cl_id;
		private string old_clt_id;

		private System.ComponentModel.IContainer components;
		private CheckEdit ceDeleteOldTermin;
		private SimpleButton btnCancel;
		private SimpleButton btnSave;
		private LabelControl lbOldTermin;
		private DevExpress.XtraGrid.GridControl grdTermins;
		private GridView viewTermins;

		public string NewCltId { get; private set; }
		public bool DeleteOldTermin { get; private set; }

		public ChangeTerminProperties(
			string cl_id,
			string old_clt_id,
			string oldTerminName)
		{
			this.InitializeComponent();

			this.cl_id = cl_id;
			this.old_clt_id = old_clt_id;
			this.ceDeleteOldTermin.Checked = true;
			// This mirrors the checkbox default, so the property still reads true if the dialog is
			// cancelled.
			this.DeleteOldTermin = true;

			this.lbOldTermin.Text = "Старый термин: " + oldTerminName;

			viewTermins.OptionsBehavior.ReadOnly = true;
			viewTermins.OptionsBehavior.Editable = false;
		}

		private void ChangeTerminProperties_Load(
			object sender,
			EventArgs e)
		{
			string structure;
			// For classifier "1" the structure comes from a separate DBHelper call. Every other id
			// is looked up by cl_id.
			if (cl_id == "1")
			{
				structure = DBHelper.GetOrgStructFromClType();
			}
			else
			{
				structure = DBHelper.GetStructFromClType(cl_id);
			}

			// With no structure the grid gets neither columns nor data, so no term can be chosen.
			if (string.IsNullOrEmpty(structure))
			{
				return;
			}

			// viewTermins has no columns defined in InitializeComponent, so they are generated
			// from the structure before the data is bound.
			Utils.GetClassifierColumns(viewTermins.Columns, structure);
			var dt = Utils.GetTermins(structure, cl_id);
			DataRow termin;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				termin = dt.Rows[i];
				if (termin["CLT_ID"].ToString() == this.old_clt_id)
				{
					// The rows are removed directly from the table that GetTermins returned. This
					// keeps the old term from being picked as its own replacement.
					dt.Rows.Remove(termin);
				}
			}

			this.grdTermins.DataSource = dt;
		}

		private void btnSave_Click(
			object sender,
			EventArgs e)
		{
			// When no row is focused, or the auto-filter row is focused, the handle is negative,
			// so the user is prompted and the dialog stays open.
			if (this.viewTermins.FocusedRowHandle < 0)
			{
				ShowMessage.ShowOK("Выберите строку для изменения.", "Изменение строки");
				return;
			}

			this.NewCltId = this.viewTermins.GetFocusedRowCellValue("CLT_ID").ToString();
			this.DeleteOldTermin = this.ceDeleteOldTermin.Checked;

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
			this.ceDeleteOldTermin = new CheckEdit();
			this.btnCancel = new SimpleButton();
			this.btnSave = new SimpleButton();
			this.lbOldTermin = new LabelControl();
			this.grdTermins = new DevExpress.XtraGrid.GridControl();
			this.viewTermins = new GridView();
			((System.ComponentModel.ISupportInitialize)(this.ceDeleteOldTermin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdTermins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewTermins)).BeginInit();
			this.SuspendLayout();
			// 
			// ceDeleteOldTermin
			// 
			this.ceDeleteOldTermin.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.ceDeleteOldTermin.Location = new System.Drawing.Point(13, 551);
			this.ceDeleteOldTermin.Name = "ceDeleteOldTermin";
			this.ceDeleteOldTermin.Properties.Caption = "Удалять старый термин";
			this.ceDeleteOldTermin.Size = new System.Drawing.Size(151, 19);
			this.ceDeleteOldTermin.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(741, 577);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Отмена";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(660, 577);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Заменить";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lbOldTermin
			// 
			this.lbOldTermin.Location = new System.Drawing.Point(15, 13);
			this.lbOldTermin.Name = "lbOldTermin";
			this.lbOldTermin.Size = new System.Drawing.Size(82, 13);
			this.lbOldTermin.TabIndex = 4;
			this.lbOldTermin.Text = "Старый термин:";
			// 
			// grdTermins
			// 
			this.grdTermins.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.grdTermins.Location = new System.Drawing.Point(12, 32);
			this.grdTermins.MainView = this.viewTermins;
			this.grdTermins.Name = "grdTermins";
			this.grdTermins.Size = new System.Drawing.Size(804, 513);
			this.grdTermins.TabIndex = 6;
			this.grdTermins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.viewTermins});
			// 
			// viewTermins
			// 
			this.viewTermins.GridControl = this.grdTermins;
			this.viewTermins.Name = "viewTermins";
			this.viewTermins.OptionsView.ShowAutoFilterRow = true;
			// 
			// ChangeTerminProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(828, 609);
			this.Controls.Add(this.grdTermins);
			this.Controls.Add(this.lbOldTermin);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.ceDeleteOldTermin);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeTerminProperties";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Изменение термина";
			this.Load += new System.EventHandler(this.ChangeTerminProperties_Load);
			((System.ComponentModel.ISupportInitialize)(this.ceDeleteOldTermin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdTermins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewTermins)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
