using System.ComponentModel;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmDropForm1
    {
        /// <summary>Writes the records of the parsed HDA file, block after block (worker thread).</summary>
        private void invokeThreadInsertHDAData(BackgroundWorker work, DoWorkEventArgs e)
        {
            object[] fields = CreateADOField();
            ImportRecords.Insert(work, e, m_Rs, m_Cn, m_DataSave, (int)m_TheHDA.FileHeader.HISDataNum, m_TheHDA.BlockData, b => b.ChlData[0].HisData.Length,
                (b, k) => Bll.MeterCfg.BllPubOperate.Instance().InsertHDADataADO(m_Rs, fields, b, k, m_DataSave));
        }

        /// <summary>Writes the records of the parsed HIS file (worker thread).</summary>
        private void invokeThreadInsertHISData(BackgroundWorker work, DoWorkEventArgs e)
        {
            object[] fields = CreateADOField();
            ImportRecords.Insert(work, e, m_Rs, m_Cn, m_DataSave, (int)m_TheHIS.FileHeader.ChlHisDataNum, m_TheHIS.BlockData, b => b.ChlData[0].HisData.Length,
                (b, k) => Bll.MeterCfg.BllPubOperate.Instance().InsertHISDataADO(m_Rs, fields, b, k, m_DataSave));
        }
    }
}
