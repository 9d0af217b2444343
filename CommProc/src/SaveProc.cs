/*
 * Writes meter-reading results into Jet databases through OleDb. Each save opens two commands on
 * first use: a project-configuration command cached in M_MyCom_ProjectConfig for the life of this
 * SaveProc, and a meter-database command cached on the meter itself. InitDbConnAndPara opens a new
 * connection and leaves its command in m_MyCom, so each caller copies m_MyCom straight after the
 * call, before another call replaces it. SaveHisDBTable is the only method that uses the
 * project-configuration command, to update the meter's reading-history record.
 */
using General;
using Assistant;
using Model.DB;
using Model.DB.Meter;
using System.Data.OleDb;
using Bll.Base.ProjectCfg;
using DBAccess;

namespace CommProc
{
    /// <summary>
    /// 存数据处理过程。
    /// </summary>
    public class SaveProc
    {
        /// <summary>
        /// Hold the most recently opened connection and command; each InitDbConnAndPara call
        /// replaces both.
        /// </summary>
        private OleDbConnection m_MyCon = null;
        private OleDbCommand m_MyCom = null;
        private OleDbCommand M_MyCom_ProjectConfig = null;
        /// <summary>
        /// 保存普抄数据
        /// </summary>
        /// <param name="meter"></param>
        /// <param name="saveTblName"></param>
        /// <returns></returns>
        public bool SaveHisDBTable(Device.Meter meter, string saveTblName)
        {

            if (M_MyCom_ProjectConfig == null)
            {
                // The project database path is ProPath followed by HIS_DB.PROJECT_CONFIG_PATH.
                if (!InitDbConnAndPara(meter.controlerInfo.ProPath + HIS_DB.PROJECT_CONFIG_PATH))
                    return false;
                // Copied at once, because the meter-database init below overwrites m_MyCom.
                M_MyCom_ProjectConfig = m_MyCom;
            }
            if (meter.M_MyCom_MeterConfig == null)
            {
                if (!InitDbConnAndPara(meter.controlerInfo.MeterDBPath))
                    return false;
                // Cached on the meter, so later saves for this meter reuse the open command
                // instead of reconnecting.
                meter.M_MyCom_MeterConfig = m_MyCom;
            }
            // The receive percentage is copied into the history model before the insert, so both
            // writes carry the same value.
            meter.ModReadHis.Percent = (double)((CommDevice)meter).commStatistic.ReceivePercent;
            // Inserts the reading into the meter database first, then updates the history record
            // in the project database.
            MeterDBSave.Instance.InsertData(meter.M_MyCom_MeterConfig, meter, saveTblName);
            ((BllReadHis)Bll.ProjectCfg.BllReadHis.Instance()).UpdateOnConn(M_MyCom_ProjectConfig, meter.ModReadHis);


            return true;
        }

        protected bool InitDbConnAndPara(string strDbPath)
        {
            try
            {
                // Any exception here, such as a bad path or a refused password, makes the method
                // return false and leaves m_MyCom unchanged, but m_MyCon may already point to the
                // new, unopened connection.
                m_MyCon = new OleDbConnection(HIS_DB.GetSqlConn(strDbPath) + ";Jet OLEDB:Database Password=" + PassWord.PWordValue + ";Persist Security Info=true");
                m_MyCon.Open();
                m_MyCom = new OleDbCommand();
                m_MyCom.Connection = m_MyCon;
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存操作记录
        /// </summary>
        /// <param name="meter"></param>
        /// <param name="saveTblName"></param>
        /// <param name="operationInfo"></param>
        /// <returns></returns>

        public bool SaveOperationInfoList(Device.Meter meter, string saveTblName, ModOperationInfo operationInfo)
        {

            if (M_MyCom_ProjectConfig == null)
            {
                // Unlike in SaveHisDBTable, the result is not checked, so M_MyCom_ProjectConfig
                // takes whatever m_MyCom holds, possibly null.
                InitDbConnAndPara(meter.controlerInfo.ProPath + HIS_DB.PROJECT_CONFIG_PATH);
                M_MyCom_ProjectConfig = m_MyCom;
            }
            if (meter.M_MyCom_MeterConfig == null)
            {
                if (!InitDbConnAndPara(meter.controlerInfo.MeterDBPath))
                    return false;
                meter.M_MyCom_MeterConfig = m_MyCom;
            }
            // Only the meter-database command is used to store the operation record.
            MeterDBSave.Instance.SaveOpeInfoData(meter.M_MyCom_MeterConfig, meter, saveTblName, operationInfo);


            return true;
        }

        public bool SaveAlarmInfoData(Device.Meter meter, string saveTblName, ModAlarmInfo alarmInfo)
        {

            if (M_MyCom_ProjectConfig == null)
            {
                InitDbConnAndPara(meter.controlerInfo.ProPath + HIS_DB.PROJECT_CONFIG_PATH);
                M_MyCom_ProjectConfig = m_MyCom;
            }
            if (meter.M_MyCom_MeterConfig == null)
            {
                if (!InitDbConnAndPara(meter.controlerInfo.MeterDBPath))
                    return false;
                meter.M_MyCom_MeterConfig = m_MyCom;
            }
            // Stores the alarm record through the meter's cached command.
            MeterDBSave.Instance.SaveAlarmInfoData(meter.M_MyCom_MeterConfig, meter, saveTblName, alarmInfo);


            return true;
        }

        public bool SavePowerDownInfoData(Device.Meter meter, string saveTblName, ModPowerDownInfo powerDownInfo)
        {

            if (M_MyCom_ProjectConfig == null)
            {
                InitDbConnAndPara(meter.controlerInfo.ProPath + HIS_DB.PROJECT_CONFIG_PATH);
                M_MyCom_ProjectConfig = m_MyCom;
            }
            if (meter.M_MyCom_MeterConfig == null)
            {
                if (!InitDbConnAndPara(meter.controlerInfo.MeterDBPath))
                    return false;
                meter.M_MyCom_MeterConfig = m_MyCom;
            }
            // Stores the power-down record through the meter's cached command.
            MeterDBSave.Instance.SavePowerDownInfoData(meter.M_MyCom_MeterConfig, meter, saveTblName, powerDownInfo);


            return true;
        }
        public bool SaveCumulateHourData(Device.Meter meter, string saveTblName, ModCumulateReport mdCumulateReport)
        {

            if (M_MyCom_ProjectConfig == null)
            {
                InitDbConnAndPara(meter.controlerInfo.ProPath + HIS_DB.PROJECT_CONFIG_PATH);
                M_MyCom_ProjectConfig = m_MyCom;
            }
            if (meter.M_MyCom_MeterConfig == null)
            {
                if (!InitDbConnAndPara(meter.controlerInfo.MeterDBPath))
                    return false;
                meter.M_MyCom_MeterConfig = m_MyCom;
            }
            // Stores the cumulative hourly report through the meter's cached command; this method
            // returns true whenever the meter command exists.
            MeterDBSave.Instance.SaveCumulateHourData(meter.M_MyCom_MeterConfig, meter, saveTblName, mdCumulateReport);

            return true;
        }
    }
}
