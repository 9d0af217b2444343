using System;
using System.Collections.Generic;
using System.ComponentModel;
using Model.DB;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// The import core of the recorder files: the records of an HDA or HIS file, one time and one
    /// value per channel each, written into the meter database's new table.
    /// </summary>
    public static class ImportRecords
    {
        /// <summary>
        /// Adds the records of the blocks to the open recordset, one call of insert per record
        /// (BllPubOperate's ADO insert, which counts them in save.Id), and reports the count as
        /// progress every 100 records and the file's record count at the end. A cancel stops at
        /// the next record. The recordset and its connection are closed after.
        /// </summary>
        public static void Insert<T>(BackgroundWorker work, DoWorkEventArgs e, ADODB.Recordset rs, ADODB.Connection cn, DataSave save,
            int total, IEnumerable<T> blocks, Func<T, int> count, Action<T, uint> insert)
        {
            try
            {
                foreach (T block in blocks)
                {
                    for (uint k = 0; k < count(block); k++)
                    {
                        if (work.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        insert(block, k);
                        if (save.Id < total && save.Id % 100 == 0)
                        {
                            work.ReportProgress(save.Id);
                        }
                    }
                }
                work.ReportProgress(total);
            }
            finally
            {
                rs.Close();
                cn.Close();
            }
        }
    }
}
