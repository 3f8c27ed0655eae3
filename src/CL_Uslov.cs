/*
 * Edits the CL_USLOV classifier of conventional signs in a DevExpress grid. grUslov_Load fills the
 * grid from DBHelper.GetUslov and builds the lookup editors and the row menu. ValidateRow requires
 * a mark type and a center type and rejects a duplicate pair, and RowUpdated writes each committed
 * row back through DBHelper.SaveUslov. New rows carry temporary negative IDs from _usl_id until
 * RowUpdated gives them the table maximum plus one. A row's sign is either a font-symbol string in
 * NAME, shown as a glyph in the unbound FontSymbol column, or a bitmap file name picked from the
 * pathImage folder through the context menu, whose target row is kept in _curr_row_handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARARO_Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using SyroNix;
using SyroNixCore;

namespace SyroNix
{
	public class CL_Uslov : Form
	{
		/// <summary>
		/// Editor for the network-type column of both the center-type and the mark-type lookups;
		/// MakeCombo must create it before either lookup assigns it as ColumnEdit.
		/// </summary>
		private RepositoryItemImageComboBox repComboBox_GN_TYPE;
		/// <summary>
		/// Created in the constructor and replaced in MakeImageMenu by the menu GridHelper builds;
		/// PopupMenuShowing shows it, and the mouse-down and lost-focus handlers hide it.
		/// </summary>
		private GridViewMenu menu;
		/// <summary>
		/// Starts at 0 and is decremented once per new row in InitNewRow, so new rows get -1, -2
		/// and so on, and ValidateRow reads a negative ID as a record not yet stored.
		/// </summary>
		private int _usl_id;
		/// <summary>
		/// Row handle under the pointer when the context menu opened; ChangePicture_Click and
		/// DeletePicture_Click write to this row, which need not be the focused one.
		/// </summary>
		private int _curr_row_handle;
		/// <summary>
		/// Program Files (x86) on a 64-bit OS, Program Files otherwise.
		/// </summary>
		private static string programfilesfolder
		{
			get
			{
				string progfile;

				if (Environment.Is64BitOperatingSystem)
				{ progfile = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86); }
				else
				{ progfile = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles); }

				return progfile;
			}
		}
		private const string pathImageConst = @"\Common Files\MapInfo\MapXtreme\6.8.0\CustSymb";
		/// <summary>
		/// Bitmap folder: NewImage opens its dialog here and stores only files whose directory
		/// equals this string exactly.
		/// </summary>
		private string pathImage = (programfilesfolder + pathImageConst);

		public CL_Uslov()
		{
			// Must run first, because the next two lines use grUslov and viewgrUslov, which it
			// creates.
			InitializeComponent();
			GridHelper.SetRowColors(grUslov);
			this.menu = new GridViewMenu(this.viewgrUslov);
		}

		/// <summary>
		/// Reacts only to the navigator's Remove button. On Yes the row is deleted through
		/// GridHelper.RemoveGridRow with DBHelper.DeleteUslov and Handled stays false, so the
		/// navigator continues its own processing; on No, Handled is set to true, which cancels the
		/// removal.
		/// </summary>
		private void grUslov_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					GridHelper.RemoveGridRow(grUslov, null, new GridHelper.DoIt(DBHelper.DeleteUslov));

					e.Handled = false;
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Reads the largest CL_USL_ID in the table; RowUpdated adds one, so a maximum of 41 gives
		/// a new record ID 42.
		/// </summary>
		private int Max_CL_USL_ID()
		{
			return DBHelper.GetMaxTableID("[DRARARO_TOPO_PLANS].[Classif]", "[CL_USLOV]", "CL_USL_ID");
		}
		/// <summary>
		/// Runs after a row edit is committed, and also directly from riEditSymbol_ButtonClick. A
		/// negative row handle marks the new-item row: it gets ID max+1, STATUS "A" and
		/// exists=false, so SaveUslov is told it is new. Any other handle keeps its stored ID and
		/// is saved as existing. Afterwards the grid refocuses the row by its CL_USL_ID.
		/// </summary>
		private void viewgrUslov_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
		{
			DataRow row = null;

			//Преобразование row для неизменного его типа внутри класса
			//Т.к наш код грида и классификатора наших таблиц измененный
			//необходимо проверять и изменить тип объекта DataRowView и DataRow

			if (e.Row is DataRowView)
				row = ((DataRowView)e.Row).Row;
			else if (e.Row is DataRow)
				row = (DataRow)e.Row;

			// An object that is neither DataRowView nor DataRow leaves nothing to save.
			if (row == null) return;

			string id;
			bool exists = true;

			if (e.RowHandle < 0)
			{
				id = (Max_CL_USL_ID() + 1).ToString();
				exists = !exists;

				row["STATUS"] = "A";
				row["CL_USL_ID"] = Convert.ToInt32(id);
			}
			else
				id = row["CL_USL_ID"].ToString();

			id = DBHelper.SaveUslov(id, row, exists);

			// Reads CL_USL_ID back from the row, so for a new record this is the max+1 ID just
			// assigned.
			LocateFocusRowByID(grUslov, Convert.ToInt32(row["CL_USL_ID"]));
		}

		/// <summary>
		/// Moves focus and the top visible row to the row whose CL_USL_ID equals ID. All RowCount
		/// rows are scanned and the last match wins; if none matches, focus stays on the current
		/// row. ID 0 or a grid without a data source returns at once.
		/// </summary>
		private static void LocateFocusRowByID(GridControl Grid, int ID)
		{
			if (ID == 0 || Grid.DataSource == null) return;

			Grid.BeginUpdate();

			// Focus lands on the row that holds the record ID; without one it stays where it is.
			int rowIndex = ((DevExpress.XtraGrid.Views.Grid.GridView)Grid.DefaultView).FocusedRowHandle;
			for (int i = 0; i < ((DevExpress.XtraGrid.Views.Grid.GridView)Grid.DefaultView).RowCount; i++)
				if (Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)Grid.DefaultView).GetRowCellValue(i, "CL_USL_ID")) == ID)
					rowIndex = i;
			((DevExpress.XtraGrid.Views.Grid.GridView)Grid.DefaultView).FocusedRowHandle = rowIndex;
			((DevExpress.XtraGrid.Views.Grid.GridView)Grid.DefaultView).TopRowIndex = rowIndex;

			Grid.EndUpdate();
		}

		/// <summary>
		/// Gives every new row a distinct negative placeholder ID, so ValidateRow can tell it from
		/// stored records before it is saved.
		/// </summary>
		private void viewgrUslov_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			DataRow row = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetDataRow(e.RowHandle);
			row["CL_USL_ID"] = --this._usl_id;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure: a missing MARK_TYPE, then a missing
		/// CENTER_TYPE, each also moving focus to the empty column. The mark/center pair then goes
		/// to DBHelper.CheckUslovRowValues, and a true result rejects the row as a duplicate.
		/// </summary>
		private void viewgrUslov_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			object mark_type = ((GridView)sender).GetRowCellValue(e.RowHandle, ((DevExpress.XtraGrid.Views.Grid.GridView)sender).Columns["MARK_TYPE"]);
			if (mark_type == null || mark_type == DBNull.Value)
			{
				e.ErrorText = "Не введено значение обязательного поля \"Тип знака\".\n";
				e.Valid = false;
				viewgrUslov.FocusedColumn = viewgrUslov.Columns["MARK_TYPE"];
				return;
			}

			object center_type = ((GridView)sender).GetRowCellValue(e.RowHandle, ((DevExpress.XtraGrid.Views.Grid.GridView)sender).Columns["CENTER_TYPE"]);
			if (center_type == null || center_type == DBNull.Value)
			{
				e.ErrorText = "Не введено значение обязательного поля \"Тип центра\".\n";
				e.Valid = false;
				viewgrUslov.FocusedColumn = viewgrUslov.Columns["CENTER_TYPE"];
				return;
			}

			object obj = ((GridView)sender).GetRowCellValue(e.RowHandle, ((DevExpress.XtraGrid.Views.Grid.GridView)sender).Columns["CL_USL_ID"]);
			// A negative ID is an unsaved row from InitNewRow and is checked by the pair alone; a
			// stored row also passes its own ID to the three-argument overload.
			if (Convert.ToInt32(obj) < 0)
			{
				if (DBHelper.CheckUslovRowValues(mark_type, center_type))
				{
					e.ErrorText = "Запись с таким типом знака и типом центра уже существует.\n";
					e.Valid = false;
				}
			}
			else
			{
				if (DBHelper.CheckUslovRowValues(mark_type, center_type, obj))
				{
					e.ErrorText = "Запись с таким типом знака и типом центра уже существует.\n";
					e.Valid = false;
				}
			}

		}

		private void grUslov_Load(object sender, EventArgs e)
		{
			DataTable dt = DBHelper.GetUslov();
			// The data source is set before grUslov_LoadDesign configures the editors and the menu
			// for it.
			grUslov.DataSource = dt;

			grUslov_LoadDesign(dt);
		}

		private void grUslov_LoadDesign(DataTable dt)
		{
			repositoryItemPictureEdit1.ShowMenu = false;
			MakeCombo(dt);
			MakeImageMenu();
		}
		/// <summary>
		/// Supplies values only for the unbound FontSymbol column; every other column falls through
		/// untouched.
		/// </summary>
		private void viewgrUslov_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.Column.Name == "FontSymbol")
			{

				string name = ((DataRowView)e.Row).Row["NAME"].ToString();

				// NAME holds a font-symbol string such as Symbol (65,255,12,"DRARAROGeoBase",0,0).
				// The text after "(" is split by commas and the first field becomes the glyph, so
				// 65 yields the character 'A'. A NAME with no "(", such as the bitmap file name that
				// ChangePicture stores, is no font symbol and yields no glyph.
				string[] split = name.Substring(name.IndexOf("(") + 1).TrimEnd(')')
					.Split(',');

				if (split.Length > 0)
				{
					// For a NAME without "(", IndexOf gives -1, Substring(0) keeps the whole name
					// and split[0] is a file name, so this check keeps Convert.ToInt32 away from
					// non-numeric text.
					if (!string.IsNullOrEmpty(split[0]) && name.IndexOf("(") >= 0)
						e.Value = (char)Convert.ToInt32(split[0]);
				}
			}
		}

		/// <summary>
		/// Returns the image loaded from pathImage plus fimg when that file exists, and a bare
		/// object otherwise.
		/// </summary>
		private object GetColImg(int ListSourceRowIndex, string fimg)
		{
			object img = new object();
			if (System.IO.File.Exists(pathImage + "\\" + fimg))
			{
				img = Image.FromFile(pathImage + "\\" + fimg);
			}

			return img;
		}

		/// <summary>
		/// Builds the network-type combo from GN_TYPE terms, with CLT_ID as text for the value and
		/// name as the description, then configures both lookups. The combo must exist before
		/// MakeLookUp and the mark-type columns below, because each assigns it as ColumnEdit of its
		/// type_center column.
		/// </summary>
		private void MakeCombo(DataTable dt)
		{
			repComboBox_GN_TYPE = new RepositoryItemImageComboBox();
			repComboBox_GN_TYPE.BeginUpdate();
			DataTable dtTerm = Utils.GetTermins(Convert.ToByte(DRARARO_Utils.Consts.CL_Types.GN_TYPE).ToString());

			foreach (DataRow drC in dtTerm.Rows)
			{
				ImageComboBoxItem item = new ImageComboBoxItem();
				item.Description = drC["name"].ToString();
				item.Value = drC["CLT_ID"].ToString();
				repComboBox_GN_TYPE.Items.Add(item);
			}
			repComboBox_GN_TYPE.EndUpdate();
			
			MakeLookUp();

			// Mark-type lookup: CLT_ID is stored in the cell and name_center is displayed; the
			// CLT_ID column is added but hidden, so it serves as the value field without being
			// shown.
			repTypeMarkGridLookUpEdit.ValueMember = "CLT_ID";
			repTypeMarkGridLookUpEdit.DisplayMember = "name_center";

			DevExpress.XtraGrid.Columns.GridColumn col_CLT_ID =
				repTypeMarkGridLookUpEdit.View.Columns.AddField("CLT_ID");

			col_CLT_ID.VisibleIndex = 0;
			col_CLT_ID.Caption = "id";
			col_CLT_ID.Visible = false;			

			DevExpress.XtraGrid.Columns.GridColumn col_name_center =
					repTypeMarkGridLookUpEdit.View.Columns.AddField("name_center");
			col_name_center.VisibleIndex = 1;
			col_name_center.Caption = "Название";

			DevExpress.XtraGrid.Columns.GridColumn col_type_center =
					repTypeMarkGridLookUpEdit.View.Columns.AddField("type_center");
			col_type_center.VisibleIndex = 2;
			col_type_center.Caption = "Тип сети";
			col_type_center.ColumnEdit = repComboBox_GN_TYPE;
			
			// The data source is assigned after the view's columns are defined.
			repTypeMarkGridLookUpEdit.DataSource = Utils.GetTermins((decimal)DRARARO_Utils.Consts.CL_Types.MARK_TYPE_NAME, false);
		}

		/// <summary>
		/// Same three-column layout as the mark-type lookup, filled with CENTER_TYPE terms.
		/// </summary>
		private void MakeLookUp()
		{
			//Заполнение GridLookUp для центров
			repCenterType.ValueMember = "CLT_ID";
			repCenterType.DisplayMember = "name_center";


			DevExpress.XtraGrid.Columns.GridColumn col_CLT_ID =
				repCenterType.View.Columns.AddField("CLT_ID");

			col_CLT_ID.VisibleIndex = 0;
			col_CLT_ID.Caption = "id";
			col_CLT_ID.Visible = false;

			DevExpress.XtraGrid.Columns.GridColumn col_name_center =
					repCenterType.View.Columns.AddField("name_center");
			col_name_center.VisibleIndex = 1;
			col_name_center.Caption = "Название";

			DevExpress.XtraGrid.Columns.GridColumn col_type_center =
					repCenterType.View.Columns.AddField("type_center");
			col_type_center.VisibleIndex = 2;
			col_type_center.Caption = "Тип сети";
			col_type_center.ColumnEdit = repComboBox_GN_TYPE;

			repCenterType.DataSource = Utils.GetTermins((decimal)DRARARO_Utils.Consts.CL_Types.CENTER_TYPE, false);
		}

		private void MakeImageMenu()
		{
			// GridHelper gets DBHelper.GetUslov to reload data and DBHelper.DeleteUslov to delete
			// rows.
			menu = GridHelper.GetRowMenu(viewgrUslov
				, new GridHelper.GetDataSource(DBHelper.GetUslov)
				, new GridHelper.DoIt(DBHelper.DeleteUslov));
		}
		
		private void ChangePicture_Click(object sender, EventArgs e)
		{
			viewgrUslov.Columns["ImageMark"].OptionsEditForm.BeginUpdate();
			// Picks a bitmap for the row under the context menu, not the focused row.
			NewImage(_curr_row_handle);
			viewgrUslov.Columns["ImageMark"].OptionsEditForm.EndUpdate();
		}

		private void DeletePicture_Click(object sender, EventArgs e)
		{
			// Clearing both NAME and ImageMark removes the row's font-symbol string or bitmap
			// name.
			viewgrUslov.SetRowCellValue(_curr_row_handle, NAME, "");
			viewgrUslov.SetRowCellValue(_curr_row_handle, ImageMark, "");
		}

		/// <summary>
		/// If data rows exist but the focused handle is negative, as on the new-item or filter row,
		/// no menu is shown. When no data row is focused, the first item is disabled for this
		/// showing and re-enabled after ShowPopupMenu returns, so the shared menu keeps no stale
		/// state.
		/// </summary>
		private void viewgrUslov_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			if (this.viewgrUslov.DataRowCount != 0 && this.viewgrUslov.FocusedRowHandle < 0)
				return;

			if (viewgrUslov.GetFocusedDataRow() == null)
				this.menu.Items[0].Enabled = false;

			_curr_row_handle = e.HitInfo.RowHandle;

			this.grUslov.MenuManager.ShowPopupMenu(this.menu, this.grUslov, e.Point);

			if (viewgrUslov.GetFocusedDataRow() == null)
				this.menu.Items[0].Enabled = true;
		}

		private void viewgrUslov_MouseDown(object sender, MouseEventArgs e)
		{

			// Only left and middle clicks close the menu, so a right click can still open it
			// through PopupMenuShowing.
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
				this.menu.HidePopup();
		}

		private void viewgrUslov_LostFocus(object sender, EventArgs e)
		{
			this.menu.HidePopup();
		}

		/// <summary>
		/// A file in pathImage, such as pathImage plus "\road.bmp", stores "road.bmp" in both NAME
		/// and ImageMark. A file from another folder brings a question whether to cancel: No
		/// reopens the dialog by recursion, Yes leaves the row unchanged. Cancelling the dialog
		/// also changes nothing.
		/// </summary>
		private void NewImage(int row_handle)
		{
			openFileDialog1.Filter = "Bmp files (*.bmp)|*.bmp";
			openFileDialog1.Title = "Выбор условного знака";
			openFileDialog1.FileName = "";
			openFileDialog1.InitialDirectory = this.pathImage;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string filename = System.IO.Path.GetFileName(openFileDialog1.FileName);

				// Remove cuts the last filename.Length + 1 characters, the file name and its
				// backslash, leaving the directory; string.Equals compares ordinally, so case
				// differences count as a mismatch.
				if (!string.Equals(openFileDialog1.FileName.Remove(openFileDialog1.FileName.ToCharArray().Length - (filename.Length + 1))
					, this.pathImage))
				{
					if (DialogResult.No == ShowMessage.ShowYesNo("Путь к файлу не совпадает с путем, заданным по-умолчанию: "
						+ this.pathImage + "\r\nУсловный знак не отобразится.\r\nОтменить выбор условного знака?"
						, openFileDialog1.Title))
					{
						NewImage(row_handle);
						return;
					}
				}
				else
				{
					this.viewgrUslov.SetRowCellValue(row_handle, NAME, filename);
					this.viewgrUslov.SetRowCellValue(row_handle, ImageMark, filename);
				}
			}
		}

		/// <summary>
		/// Opens FontSymbolSelection for the focused row. If NAME holds a symbol string, its fields
		/// preset the dialog: "Symbol (65,255,12,...)" splits into 65, 255, 12, and SetValues gets
		/// 65, 12, 255, the first, third and second fields. A new-item row without a symbol is
		/// refused with a warning. On OK, NAME is rebuilt as code, color, size with the
		/// DRARAROGeoBase font and saved at once through viewgrUslov_RowUpdated.
		/// </summary>
		private void riEditSymbol_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (this.viewgrUslov.GetFocusedDataRow() == null) return;

			string symbolname = this.viewgrUslov.GetFocusedDataRow()["NAME"].ToString();

			FontSymbolSelection FS = new FontSymbolSelection();

			int istart = symbolname.IndexOf("(");

			if (istart == -1)
			{
				if (this.viewgrUslov.IsNewItemRow(this.viewgrUslov.FocusedRowHandle))
				{
					DRARARO_Utils.ShowMessage.ShowWarning("Прежде чем выбрать условный знак, сохраните запись в БД");
					return;
				}
			}
			else
			{
				symbolname = symbolname.Substring(istart + 1);
				symbolname = symbolname.TrimEnd(')');
				string[] split = symbolname.Split(',');

				FS.SetValues(Convert.ToInt32(split[0]), Convert.ToInt32(split[2]), Convert.ToInt32(split[1]));
			}

			int currentrow = this.viewgrUslov.FocusedRowHandle;

			if (FS.ShowDialog() == DialogResult.OK)
			{
				this.viewgrUslov.GetFocusedDataRow()["NAME"] =
					"Symbol (" + FS.symbolCode + "," + FS.symbolColor + "," + FS.symbolSize + ",\"DRARAROGeoBase\",0,0)";

				viewgrUslov_RowUpdated(this, new DevExpress.XtraGrid.Views.Base.RowObjectEventArgs(this.viewgrUslov.FocusedRowHandle, this.viewgrUslov.GetFocusedDataRow()));

				// RowUpdated refocuses by ID; this puts focus back on the handle held before the
				// dialog opened.
				this.viewgrUslov.FocusedRowHandle = currentrow;
			}
		}

		private void viewgrUslov_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{

		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer components held in components, such as barManager1 and
		/// sqlDataSource1, before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ImageMark and FontSymbol are unbound, so their values come from code. FontSymbol draws
		/// in the DRARAROGeoBase font, so the character from CustomUnboundColumnData shows as the
		/// symbol glyph, and riEditSymbol's button opens the symbol dialog. NAME, CL_USL_ID, STATUS
		/// and the creator and modifier columns cannot be edited in the grid, and barManager1 is
		/// the MenuManager that shows the row menu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grUslov = new DevExpress.XtraGrid.GridControl();
			this.viewgrUslov = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.CL_USL_ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.MARK = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.CENTER_TYPE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repCenterType = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.MARK_TYPE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repTypeMarkGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.CL_USL_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ImageMark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.NAME = new DevExpress.XtraGrid.Columns.GridColumn();
			this.FontSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riEditSymbol = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.STATUS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CREATOR = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DATE_CR = new DevExpress.XtraGrid.Columns.GridColumn();
			this.MODIFIER = new DevExpress.XtraGrid.Columns.GridColumn();
			this.DATE_MODIF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sqlDataSource1 = new DevExpress.DataAccess.Sql.SqlDataSource(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.grUslov)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewgrUslov)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCenterType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repTypeMarkGridLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riEditSymbol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// grUslov
			// 
			this.grUslov.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grUslov.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.grUslov_EmbeddedNavigator_ButtonClick);
			this.grUslov.Location = new System.Drawing.Point(0, 0);
			this.grUslov.MainView = this.viewgrUslov;
			this.grUslov.MenuManager = this.barManager1;
			this.grUslov.Name = "grUslov";
			this.grUslov.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemPictureEdit1,
			this.repTypeMarkGridLookUpEdit,
			this.riEditSymbol,
			this.repCenterType});
			this.grUslov.Size = new System.Drawing.Size(1199, 321);
			this.grUslov.TabIndex = 0;
			this.grUslov.UseEmbeddedNavigator = true;
			this.grUslov.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.viewgrUslov});
			this.grUslov.Load += new System.EventHandler(this.grUslov_Load);
			// 
			// viewgrUslov
			// 
			this.viewgrUslov.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.viewgrUslov.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.viewgrUslov.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.CL_USL_ID,
			this.MARK,
			this.CENTER_TYPE,
			this.MARK_TYPE,
			this.CL_USL_NAME,
			this.ImageMark,
			this.NAME,
			this.FontSymbol,
			this.STATUS,
			this.CREATOR,
			this.DATE_CR,
			this.MODIFIER,
			this.DATE_MODIF});
			this.viewgrUslov.GridControl = this.grUslov;
			this.viewgrUslov.Name = "viewgrUslov";
			this.viewgrUslov.OptionsView.ShowAutoFilterRow = true;
			this.viewgrUslov.OptionsView.ShowGroupPanel = false;
			this.viewgrUslov.RowHeight = 30;
			this.viewgrUslov.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewgrUslov_CustomDrawCell);
			this.viewgrUslov.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewgrUslov_PopupMenuShowing);
			this.viewgrUslov.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewgrUslov_InitNewRow);
			this.viewgrUslov.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewgrUslov_ValidateRow);
			this.viewgrUslov.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewgrUslov_RowUpdated);
			this.viewgrUslov.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.viewgrUslov_CustomUnboundColumnData);
			this.viewgrUslov.MouseDown += new System.Windows.Forms.MouseEventHandler(this.viewgrUslov_MouseDown);
			this.viewgrUslov.LostFocus += new System.EventHandler(this.viewgrUslov_LostFocus);
			// 
			// CL_USL_ID
			// 
			this.CL_USL_ID.Caption = "CL_USL_ID";
			this.CL_USL_ID.FieldName = "CL_USL_ID";
			this.CL_USL_ID.Name = "CL_USL_ID";
			this.CL_USL_ID.OptionsColumn.AllowEdit = false;
			this.CL_USL_ID.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			// 
			// MARK
			// 
			this.MARK.Caption = "Условный знак";
			this.MARK.ColumnEdit = this.repositoryItemPictureEdit1;
			this.MARK.FieldName = "MARK";
			this.MARK.Name = "MARK";
			this.MARK.OptionsColumn.AllowIncrementalSearch = false;
			this.MARK.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.MARK.OptionsColumn.ReadOnly = true;
			this.MARK.OptionsFilter.AllowAutoFilter = false;
			this.MARK.OptionsFilter.AllowFilter = false;
			this.MARK.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
			this.MARK.OptionsFilter.ShowEmptyDateFilter = true;
			// 
			// repositoryItemPictureEdit1
			// 
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			this.repositoryItemPictureEdit1.NullText = " ";
			// 
			// CENTER_TYPE
			// 
			this.CENTER_TYPE.Caption = "Тип центра";
			this.CENTER_TYPE.ColumnEdit = this.repCenterType;
			this.CENTER_TYPE.FieldName = "CENTER_TYPE";
			this.CENTER_TYPE.Name = "CENTER_TYPE";
			this.CENTER_TYPE.Visible = true;
			this.CENTER_TYPE.VisibleIndex = 0;
			this.CENTER_TYPE.Width = 189;
			// 
			// repCenterType
			// 
			this.repCenterType.AutoHeight = false;
			this.repCenterType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repCenterType.Name = "repCenterType";
			this.repCenterType.NullText = "";
			this.repCenterType.View = this.gridView1;
			// 
			// gridView1
			// 
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowAutoFilterRow = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			// 
			// MARK_TYPE
			// 
			this.MARK_TYPE.Caption = "Тип знака";
			this.MARK_TYPE.ColumnEdit = this.repTypeMarkGridLookUpEdit;
			this.MARK_TYPE.FieldName = "MARK_TYPE";
			this.MARK_TYPE.Name = "MARK_TYPE";
			this.MARK_TYPE.Visible = true;
			this.MARK_TYPE.VisibleIndex = 1;
			this.MARK_TYPE.Width = 204;
			// 
			// repTypeMarkGridLookUpEdit
			// 
			this.repTypeMarkGridLookUpEdit.AutoHeight = false;
			this.repTypeMarkGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repTypeMarkGridLookUpEdit.DisplayMember = "name_center";
			this.repTypeMarkGridLookUpEdit.Name = "repTypeMarkGridLookUpEdit";
			this.repTypeMarkGridLookUpEdit.NullText = "";
			this.repTypeMarkGridLookUpEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repTypeMarkGridLookUpEdit.ValueMember = "CLT_ID";
			this.repTypeMarkGridLookUpEdit.View = this.repositoryItemGridLookUpEdit1View;
			// 
			// repositoryItemGridLookUpEdit1View
			// 
			this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
			this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.repositoryItemGridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
			this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// CL_USL_NAME
			// 
			this.CL_USL_NAME.Caption = "Наименование условного знака";
			this.CL_USL_NAME.FieldName = "CL_USL_NAME";
			this.CL_USL_NAME.Name = "CL_USL_NAME";
			this.CL_USL_NAME.Visible = true;
			this.CL_USL_NAME.VisibleIndex = 3;
			this.CL_USL_NAME.Width = 351;
			// 
			// ImageMark
			// 
			this.ImageMark.Caption = "Отображение содержимого файла";
			this.ImageMark.ColumnEdit = this.repositoryItemPictureEdit1;
			this.ImageMark.FieldName = "ImageMark";
			this.ImageMark.Name = "ImageMark";
			this.ImageMark.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			// 
			// NAME
			// 
			this.NAME.Caption = "Код условного знака";
			this.NAME.FieldName = "NAME";
			this.NAME.Name = "NAME";
			this.NAME.OptionsColumn.AllowEdit = false;
			// 
			// FontSymbol
			// 
			this.FontSymbol.AppearanceCell.Font = new System.Drawing.Font("DRARAROGeoBase", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FontSymbol.AppearanceCell.Options.UseFont = true;
			this.FontSymbol.Caption = "Символ";
			this.FontSymbol.ColumnEdit = this.riEditSymbol;
			this.FontSymbol.FieldName = "FontSymbol";
			this.FontSymbol.MaxWidth = 50;
			this.FontSymbol.MinWidth = 50;
			this.FontSymbol.Name = "FontSymbol";
			this.FontSymbol.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.FontSymbol.Visible = true;
			this.FontSymbol.VisibleIndex = 2;
			this.FontSymbol.Width = 50;
			// 
			// riEditSymbol
			// 
			this.riEditSymbol.AutoHeight = false;
			this.riEditSymbol.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riEditSymbol.Name = "riEditSymbol";
			this.riEditSymbol.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riEditSymbol_ButtonClick);
			// 
			// STATUS
			// 
			this.STATUS.Caption = "STATUS";
			this.STATUS.FieldName = "STATUS";
			this.STATUS.Name = "STATUS";
			this.STATUS.OptionsColumn.AllowEdit = false;
			// 
			// CREATOR
			// 
			this.CREATOR.Caption = "CREATOR";
			this.CREATOR.FieldName = "CREATOR";
			this.CREATOR.Name = "CREATOR";
			this.CREATOR.OptionsColumn.AllowEdit = false;
			// 
			// DATE_CR
			// 
			this.DATE_CR.Caption = "DATE_CR";
			this.DATE_CR.FieldName = "DATE_CR";
			this.DATE_CR.Name = "DATE_CR";
			this.DATE_CR.OptionsColumn.AllowEdit = false;
			// 
			// MODIFIER
			// 
			this.MODIFIER.Caption = "MODIFIER";
			this.MODIFIER.FieldName = "MODIFIER";
			this.MODIFIER.Name = "MODIFIER";
			this.MODIFIER.OptionsColumn.AllowEdit = false;
			// 
			// DATE_MODIF
			// 
			this.DATE_MODIF.Caption = "DATE_MODIF";
			this.DATE_MODIF.FieldName = "DATE_MODIF";
			this.DATE_MODIF.Name = "DATE_MODIF";
			this.DATE_MODIF.OptionsColumn.AllowEdit = false;
			// 
			// sqlDataSource1
			// 
			this.sqlDataSource1.Name = "sqlDataSource1";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.MaxItemId = 4;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(1199, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 321);
			this.barDockControlBottom.Size = new System.Drawing.Size(1199, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 321);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1199, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 321);
			// 
			// CL_Uslov
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1199, 321);
			this.Controls.Add(this.grUslov);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "CL_Uslov";
			this.Text = "CL_Uslov";
			((System.ComponentModel.ISupportInitialize)(this.grUslov)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewgrUslov)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCenterType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repTypeMarkGridLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riEditSymbol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraGrid.GridControl grUslov;
		private DevExpress.XtraGrid.Views.Grid.GridView viewgrUslov;
		private DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraGrid.Columns.GridColumn CL_USL_ID;
		private DevExpress.XtraGrid.Columns.GridColumn CENTER_TYPE;
		private DevExpress.XtraGrid.Columns.GridColumn MARK;
		private DevExpress.XtraGrid.Columns.GridColumn MARK_TYPE;
		private DevExpress.XtraGrid.Columns.GridColumn STATUS;
		private DevExpress.XtraGrid.Columns.GridColumn CREATOR;
		private DevExpress.XtraGrid.Columns.GridColumn DATE_CR;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn DATE_MODIF;
		private DevExpress.XtraGrid.Columns.GridColumn MODIFIER;
		private DevExpress.XtraGrid.Columns.GridColumn CL_USL_NAME;
		/// <summary>
		/// Passed as the column to SetRowCellValue; its field holds either a font-symbol string or
		/// a bitmap file name.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn NAME;
		private DevExpress.XtraGrid.Columns.GridColumn ImageMark;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repTypeMarkGridLookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
		/// <summary>
		/// Unbound column showing the glyph decoded from NAME.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn FontSymbol;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riEditSymbol;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repCenterType;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
	}
}
