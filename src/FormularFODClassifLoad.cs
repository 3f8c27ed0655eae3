/*
 * Imports classifier data from one or more user-chosen files and shows the progress log in a grid.
 * Choosing files stores their paths, resets the log and the time fields, and enables loading.
 * Loading creates one import object per run and feeds each file through it in turn, writing log
 * records that drive the grid and the start and end times. Printing is enabled only after a run
 * finishes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyroNixCore;
using DRARARO_Utils;

namespace SyroNix
{
	/// <summary>
	/// Форма импорта классификаторов из ФОД
	/// </summary>
	public partial class FormularFODClassifLoad : DevExpress.XtraEditors.XtraForm {
        private string[] sFiles;
        private FormularFODClassifImport oFODImport;
        public int iORId { get; set; }

        /// <summary>
		/// Конструктор формы
		/// </summary>
		public FormularFODClassifLoad() {
            InitializeComponent();
        }
		/// <summary>
		/// Обработчик выбора файла для импорта
		/// </summary>
		private void btnSelectFile_Click(object sender, EventArgs e) {
            ofSelectFile.InitialDirectory = "C:";
            // The last import folder is kept in the user's registry; if it is missing or no longer
            // exists, the dialog opens at C:.
            object regVal = CommonUtils.getUserAppDataRegistryValue("FormularImportPath");
            if (regVal != null && System.IO.Directory.Exists(regVal.ToString()))
            {
                ofSelectFile.InitialDirectory = regVal.ToString();
            }

            if (ofSelectFile.ShowDialog() != DialogResult.OK) {
                return;
            }
            // With several files selected, the folder of the first one is the one remembered.
            CommonUtils.setUserAppDataRegistryValue("FormularImportPath", System.IO.Path.GetDirectoryName(ofSelectFile.FileName)); ;

            // Loading reads these full paths; the load button becomes enabled only here, so the
            // array is always set before a run.
            sFiles = ofSelectFile.FileNames;

            tbDir.Text = string.Join("; ", ofSelectFile.SafeFileNames);
			btnLoadData.Enabled = true;
			// Each run starts from an empty log, which is why the opening record of a run can
			// later be fetched as record 1.
			dsLog.dtDataLoadLog.Clear();
			grLog.Refresh();
			printProtocolButton.Enabled = false;
			startTime.Text = "";
			stopTime.Text = "";
        }
        /// <summary>
		/// Обработчик загрузки данных
		/// </summary>
		private void btnLoadData_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            btnLoadData.Enabled = false;
            printProtocolButton.Enabled = false;
            
            // Инициализируем объект импорт
            oFODImport = new FormularFODClassifImport();
            // The log object writes its records into dsLog, so they appear in grLog as the import
            // runs.
            oFODImport.log = new Logging(dsLog, grLog, viewLog);
            
            // Создадим в журнале запись старта процесса
            oFODImport.iStep = 0;
            oFODImport.LogRecordAdd("Импорт выбранных ФОД", true);
            // Saved so the opening record can be given its end time once every file has been
            // processed.
            int iMainStep = oFODImport.iStep;
            // Подвяжем время старта из журнала в поле в форме
            dsDataLoadLog.dtDataLoadLogRow r = oFODImport.LogRecordGet(1);
            startTime.Text = r.DTStart.ToLongDateString() + " " + r.DTStart.ToLongTimeString();
            foreach (string s in sFiles) {
                try {
                    LoadData(s);
                } catch(Exception ex) {
                    System.IO.FileInfo oFileInfo = new System.IO.FileInfo(s);
                    oFODImport.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", oFileInfo.Name), false);
                    oFODImport.LogRecordCloseStep();
                    new ErrorLog().LogError(ex);
                }
            }
            // Запишем время окончания загрузки
            oFODImport.LogRecordAdd("Импорт завершен", false);
            // This sets the opening record's end to now, which is the value read back just below.
            oFODImport.LogRecordSetValues(iMainStep, null, DateTime.MinValue, DateTime.Now, 1);
            // Подвяжем время окончания из журнала в поле в форме
            r = oFODImport.LogRecordGet(iMainStep);
            stopTime.Text = r.DTEnd.ToLongDateString() + " " + r.DTEnd.ToLongTimeString();
            printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
		/// Загрузка данных
		/// </summary>
		/// <param name="sFileName">Файл с данными</param>
		private void LoadData(string sFileName) {
            System.IO.FileInfo oFileInfo = new System.IO.FileInfo(sFileName);
            oFODImport.LogRecordAdd(string.Format("Открытие ФОД '{0}'", oFileInfo.Name), true);
            oFODImport.LogRecordCloseStep();
            // If the classifier update returns false, the completion record for this file is
            // skipped; exceptions go up to the per-file catch in btnLoadData_Click.
            if (!Utils.UpdateSoilClassifiers(sFileName, oFODImport)) {
                return;
            }

            oFODImport.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", oFileInfo.Name), false);
        }
        /// <summary>
		/// Обработчик печати протокола
		/// </summary>
		private void printProtocolButton_Click(object sender, EventArgs e) {
            // Prints the log rows currently shown in the grid.
            grLog.ShowPrintPreview();
        }




    }
}
