using System.ComponentModel;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmDropForm1
    {
        /// <summary>Writes the records of the parsed HDA file (worker thread).</summary>
        private void invokeThreadInsertHDAData(BackgroundWorker work, DoWorkEventArgs e)
        {
            ImportRecords.Insert(work, e, m_Rs, m_Cn, CreateADOField(), m_DataSave, (int)m_TheHDA.FileHeader.HISDataNum, ImportRecords.Of(m_TheHDA));
        }

        /// <summary>Writes the records of the parsed HIS file (worker thread).</summary>
        private void invokeThreadInsertHISData(BackgroundWorker work, DoWorkEventArgs e)
        {
            ImportRecords.Insert(work, e, m_Rs, m_Cn, CreateADOField(), m_DataSave, (int)m_TheHIS.FileHeader.ChlHisDataNum, ImportRecords.Of(m_TheHIS));
        }
    }
}
