/*
 * Wraps the symbol-selection control in a dialog: SetValues pushes the starting code, size and
 * color into it, and when the control reports a choice or a cancel, the form stores the chosen
 * values and closes with OK or Cancel.
 */
using System.Windows.Forms;
using GarveVel.GeoItem;

namespace SyroNix {
	public partial class FontSymbolSelection : DevExpress.XtraEditors.XtraForm {
		/// <summary>
		/// These three fields are written only on selection, so after Cancel they keep their
		/// earlier values.
		/// </summary>
		public int symbolCode;
		public int symbolSize;
		public int symbolColor;

		public FontSymbolSelection() {
			InitializeComponent();
			ucFontSymbolSelection1.SymbolCanceled += UcFontSymbolSelection1_Canceled;
			ucFontSymbolSelection1.SymbolSelected += UcFontSymbolSelection1_Selected;
		}

		void UcFontSymbolSelection1_Selected(SymbolSelectionEventArgs obj) {
			this.symbolCode = obj.SymbolCode;
			this.symbolSize = obj.SymbolSize;
			this.symbolColor = obj.SymbolColor;
			this.DialogResult = DialogResult.OK;
			Close();
		}

		void UcFontSymbolSelection1_Canceled() {
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		public void SetValues(int sCode, int sSize, int sColor) {
			ucFontSymbolSelection1.SetValues(sCode, sSize, sColor);
		}

	}
}
