using System.ComponentModel;
using BasicFile.HDGFFile;
using Model.DB;
using Model.DB.MeterCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmDropFiles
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

        /// <summary>
        /// Parses an HDGF file (an HDA file that starts with "HDGF") and registers its first data
        /// block as a record of the meter, as the HDA path does; a file that does not parse is
        /// listed as failed.
        /// </summary>
        protected void DealwithHDGFFile(string projectPath, string meterPath)
        {
            try
            {
                HDGF theHDGF = new HDGF(m_FileLocation, string.Empty, false);
                if (!theHDGF.BeginRead() || theHDGF.DataHeaderList.Count == 0)
                {
                    lbPercent.Text = m_Rm.GetString("MsgSaveTblCreateErrorHDA");
                    lbFailedFiles.Items.Add(m_FileLocation);
                    b_Running = false;
                    return;
                }
                DataHeader header = theHDGF.DataHeaderList[0];
                string meterConfigDBPath = meterPath + HIS_DB.METER_CONFIG_PATH;
                if (rdbTemp.Checked && !AddMeterIntoTemp(meterConfigDBPath, new ModMeterInfo()))
                    return;
                ModMeDBInfo modMeDBInfo = new ModMeDBInfo();
                if (!AddMeterDBInfo(meterPath, modMeDBInfo))
                    return;
                ModMeDataCfgMain meDataCfgMain = new ModMeDataCfgMain();
                if (!AddMeDataCfg(meterConfigDBPath, theHDGF, header, meDataCfgMain))
                    return;
                ModMeDataDtl meDataDtl = new ModMeDataDtl { FileName = string.Empty };
                if (!AddMeData(meterConfigDBPath, header, modMeDBInfo, meDataCfgMain, meDataDtl, header.StartTime))
                    return;
                if (!Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(modMeDBInfo.DBAbsPath), (int)meDataDtl.HisChanNum, meDataDtl.TableName))
                {
                    System.Windows.Forms.MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError"), m_Rm.GetString("MsgAbout"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                m_TheHDGF = theHDGF;
                m_CountData = 0;
                progressBar1.Value = 0;
                progressBar1.Maximum = GetProBarMaxNum(theHDGF.DataHeaderList, theHDGF);
                m_MeDataDtl = meDataDtl;
                if (!InitDbConnAndPara(modMeDBInfo.DBAbsPath, header.REC_NUM))
                    return;
                SetHDGFDataSaveDecimals(header.ChanArry, header.REC_NUM);
                backgroundWorker1.RunWorkerAsync(0);
            }
            catch
            {
                lbPercent.Text = m_Rm.GetString("MsgSaveTblCreateErrorHDA");
                b_Running = false;
                lbFailedFiles.Items.Add(m_FileLocation);
            }
            finally
            {
                if (!backgroundWorker1.IsBusy)
                    b_Running = false;
            }
        }
    }
}
