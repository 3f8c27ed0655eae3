namespace SyroNix {
	partial class FontSymbolSelection {
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.ucFontSymbolSelection1 = new GarveVel.GeoItem.ucFontSymbolSelection();
			this.SuspendLayout();
			// 
			// ucFontSymbolSelection1
			// 
			this.ucFontSymbolSelection1.Location = new System.Drawing.Point(12, 12);
			this.ucFontSymbolSelection1.Name = "ucFontSymbolSelection1";
			this.ucFontSymbolSelection1.Size = new System.Drawing.Size(870, 338);
			this.ucFontSymbolSelection1.TabIndex = 0;
			// 
			// FontSymbolSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(895, 354);
			this.Controls.Add(this.ucFontSymbolSelection1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FontSymbolSelection";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Выбор символа";
			this.ResumeLayout(false);

		}

		#endregion

		private GarveVel.GeoItem.ucFontSymbolSelection ucFontSymbolSelection1;

	}
}
