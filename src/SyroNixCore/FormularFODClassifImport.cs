using System;
using System.Collections.Generic;

namespace SyroNixCore
{
    /// <summary>
    /// The protocol of an import of soil classifiers from FOD files. A step opened by LogRecordAdd stays
    /// incomplete until LogRecordCloseStep closes it; any other record is complete when it is added.
    /// </summary>
    public class FormularFODClassifImport
    {
        private readonly Stack<int> openSteps = new Stack<int>();

        public Logging log;

        /// <summary>The number of the last record.</summary>
        public int iStep;

        public void LogRecordAdd(string name, bool opensStep)
        {
            iStep++;
            dsDataLoadLog.dtDataLoadLogRow row = log.NewRow();
            row.NMB = iStep;
            row.Name = name;
            row.DTStart = DateTime.Now;
            row.Complete = opensStep ? 0 : 1;
            if (opensStep)
                openSteps.Push(iStep);
            else
                row.DTEnd = row.DTStart;
            log.Add(row);
        }

        /// <summary>Closes the last open step: complete, ended now.</summary>
        public void LogRecordCloseStep()
        {
            if (openSteps.Count > 0)
                LogRecordSetValues(openSteps.Pop(), null, DateTime.MinValue, DateTime.Now, 1);
        }

        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int step)
        {
            return log.Get(step);
        }

        /// <summary>Sets the record's fields; a null name or DateTime.MinValue leaves that field as it is.</summary>
        public void LogRecordSetValues(int step, string name, DateTime start, DateTime end, int complete)
        {
            dsDataLoadLog.dtDataLoadLogRow row = log.Get(step);
            if (name != null)
                row.Name = name;
            if (start != DateTime.MinValue)
                row.DTStart = start;
            if (end != DateTime.MinValue)
                row.DTEnd = end;
            row.Complete = complete;
            log.Show();
        }
    }
}
