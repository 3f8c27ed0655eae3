using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace SyroNixCore
{
    /// <summary>
    /// Writes protocol rows into the data set that a grid shows, and keeps the last row in view.
    /// </summary>
    public class Logging
    {
        private readonly dsDataLoadLog dsLog;
        private readonly GridControl grLog;
        private readonly GridView viewLog;

        public Logging(dsDataLoadLog dsLog, GridControl grLog, GridView viewLog)
        {
            this.dsLog = dsLog;
            this.grLog = grLog;
            this.viewLog = viewLog;
        }

        public void Add(dsDataLoadLog.dtDataLoadLogRow row)
        {
            dsLog.dtDataLoadLog.Rows.Add(row);
            Show();
        }

        public dsDataLoadLog.dtDataLoadLogRow NewRow()
        {
            return dsLog.dtDataLoadLog.NewdtDataLoadLogRow();
        }

        public dsDataLoadLog.dtDataLoadLogRow Get(int nmb)
        {
            foreach (dsDataLoadLog.dtDataLoadLogRow row in dsLog.dtDataLoadLog.Rows)
                if (row.NMB == nmb)
                    return row;
            return null;
        }

        /// <summary>Repaints the protocol with its last row in view.</summary>
        public void Show()
        {
            grLog.Refresh();
            viewLog.FocusedRowHandle = viewLog.RowCount - 1;
            viewLog.TopRowIndex = viewLog.RowCount - 1;
            Application.DoEvents();
        }
    }
}
