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
        /// <summary>Records of an HDA file, block after block.</summary>
        public static IEnumerable<KeyValuePair<DateTime, float[]>> Of(BasicFile.HDAFile.HDA hda)
        {
            foreach (BasicFile.HDAFile.BlockData block in hda.BlockData)
            {
                for (int k = 0; block.ChlData.Length > 0 && k < block.ChlData[0].HisData.Length; k++)
                {
                    float[] values = new float[block.ChlData.Length];
                    for (int c = 0; c < values.Length; c++)
                    {
                        values[c] = block.ChlData[c].HisData[k].Value;
                    }
                    yield return new KeyValuePair<DateTime, float[]>(block.ChlData[0].HisData[k].Time, values);
                }
            }
        }

        /// <summary>Records of a HIS file, block after block.</summary>
        public static IEnumerable<KeyValuePair<DateTime, float[]>> Of(BasicFile.HISFile.HIS his)
        {
            foreach (BasicFile.HISFile.BlockData block in his.BlockData)
            {
                for (int k = 0; block.ChlData.Length > 0 && k < block.ChlData[0].HisData.Length; k++)
                {
                    float[] values = new float[block.ChlData.Length];
                    for (int c = 0; c < values.Length; c++)
                    {
                        values[c] = block.ChlData[c].HisData[k].Value;
                    }
                    yield return new KeyValuePair<DateTime, float[]>(block.ChlData[0].HisData[k].Time, values);
                }
            }
        }

        /// <summary>
        /// Adds each record to the open recordset (time, then the channels rounded to their
        /// decimals), counting them in save.Id and reporting the count as progress; the total is
        /// reported at the end. A cancel stops at the next record. The recordset is closed after.
        /// </summary>
        public static void Insert(BackgroundWorker work, DoWorkEventArgs e, ADODB.Recordset rs, ADODB.Connection cn,
            object[] fields, DataSave save, int total, IEnumerable<KeyValuePair<DateTime, float[]>> records)
        {
            try
            {
                foreach (KeyValuePair<DateTime, float[]> record in records)
                {
                    if (work.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    object[] values = new object[fields.Length];
                    values[0] = record.Key.ToString(record.Key.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff");
                    for (int c = 0; c < save.ChanCount && c < record.Value.Length; c++)
                    {
                        values[c + 1] = Math.Round((double)record.Value[c], (int)Math.Min(save.ArrayDecimals[c], 15));
                    }
                    rs.AddNew(fields, values);
                    save.Id++;
                    if (save.Id < total && save.Id % 100 == 0)
                    {
                        work.ReportProgress(save.Id);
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
