/*
 * Moves HIS and HDA block data into per-meter database tables and answers queries on them. Row
 * writers take one sample index from a block, advance the caller's DataSave.Id, stamp
 * DataSave.HISDate from channel 0's sample time, and collect one value per channel. The OleDb
 * variants store the values in DataSave.Values and let dal issue the insert, while the ADO
 * variants round each value to the channel's decimals and add it to a Recordset. Break-area
 * writers fill every channel with DEF_VALUE.BREAK_AREA. The remaining methods create, check and
 * drop storage tables and forward time, count and table queries to dal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BasicFile.HDAFile;
using BasicFile.HISFile;
using Dal.MeterCfg;
using Model.DB;
using Model.DB.MeterCfg;
using ADODB;

namespace Bll.MeterCfg
{
    public class BllPubOperate : Bll.Base.MeterCfg.BllPubOperate
    {
        private static BllPubOperate bllPubOperate = null;
        public BllPubOperate()
        {
        }
        /// <summary>
        /// Lazily created single instance; every caller shares it, and with it the inherited dal.
        /// </summary>
        public static BllPubOperate Instance()
        {
            if (bllPubOperate == null)
            {
                bllPubOperate = new BllPubOperate();
            }
            return bllPubOperate;
        }
        /// <summary>
        /// 检查是否存在数据表
        /// </summary>
        /// <returns></returns>
        public bool CheckTblIsExist(string sqlConn, string tblName)
        {
            return dal.CheckTblIsExist(sqlConn, tblName);

        }
        /// <summary>
        /// 创建存储表
        /// </summary>
        /// <param name="saveTblName">目标存储表的表名称</param>
        /// <param name="iChanNum">通道数量</param>
        public bool CreateMeterDBTbl(string sqlConn, int iChanNum, string saveTblName)
        {
            return dal.CreateMeterDBTbl(sqlConn, iChanNum, saveTblName);
        }
        /// <summary>
        /// 删除存储表
        /// </summary>
        /// <returns></returns>
        public bool DeleteMeterDB(string sqlConn, string saveTblName)
        {
            return dal.DeleteMeterDB(sqlConn, saveTblName);
        }
        /// <summary>
        /// 从Meter_DBKey中获取要
        /// </summary>
        /// <returns></returns>
        public int GetDBName(string sqlConn, string saveTblName)
        {
            return dal.GetDBName(sqlConn, saveTblName);
        }
        /// <summary>
        /// Writes row iHISNum of a HIS block through OleDb. dataSave is shared across calls: Id
        /// goes up by one each row (10 becomes 11) and Values is overwritten in place, so Values
        /// must hold at least ChanCount slots and every channel must have a sample at iHISNum.
        /// </summary>
        public bool InsertHISData(OleDbCommand MyCom, string saveTblName, BasicFile.HISFile.BlockData data, UInt32 iHISNum, DataSave dataSave)
        {
            dataSave.Id = dataSave.Id + 1;
            // The row's timestamp comes from channel 0 only, so all channels are taken to share
            // sample times; milliseconds are kept in the string.
            dataSave.HISDate = data.ChlData[0].HisData[iHISNum].Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            for (UInt32 i = 0; i < dataSave.ChanCount; i++)
            {
                dataSave.Values[i] = data.ChlData[i].HisData[iHISNum].Value;
            }
            // HIS rows use the data layer's HDA insert, which receives the same filled DataSave.
            return dal.InsertHDAData(MyCom, saveTblName, dataSave);
        }
        /// <summary>
        /// 高速插入HIS数据
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="data"></param>
        /// <param name="iHISNum"></param>
        /// <returns></returns>
        public bool InsertHISDataADO(ADODB.Recordset rs,Object[] objField, BasicFile.HISFile.BlockData data, UInt32 iHISNum, DataSave dataSave)
        {
            // Any exception in this block makes the result false.
            try
            {
                // Id is advanced even though only the date and the values are placed in the
                // recordset row.
                dataSave.Id = dataSave.Id + 1;
                int offset = 1;
                
                dataSave.HISDate = data.ChlData[0].HisData[iHISNum].Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                // Slot 0 holds the date text and slots 1 to ChanCount hold the channel values.
                // objField must therefore list the date field first, then one field per channel in
                // the same order; with 3 channels the array has 4 entries.
                Object[] objValue = new Object[dataSave.ChanCount + offset];
               
                objValue[0] = dataSave.HISDate;
                string sFormat = string.Empty;
                for (UInt32 i = 0; i < dataSave.ChanCount; i++)
                {
                   
                    // Scientific channels use "G3", three significant digits; the others use "F"
                    // followed by the channel's ArrayDecimals entry.
                    sFormat = dataSave.ArrayDecimals[i] == DECIMAL_DIGITS.SCIENTIFIC ? "G3" : "F" + dataSave.ArrayDecimals[i];
                    // Rounds by formatting and then parsing back: 3.14159 with F2 becomes "3.14"
                    // and then 3.14f, and 12345.6 with G3 becomes "1.23E+04", stored as 12300.
                    // Formatting and parsing both use the current culture.
                    objValue[i + offset] = float.Parse(data.ChlData[i].HisData[iHISNum].Value.ToString(sFormat));

                }
                // With field and value arrays, ADO's AddNew writes the row at once in immediate
                // update mode, or holds it until UpdateBatch in batch mode.
                rs.AddNew(objField, objValue);
            }
            catch
            {
                // Any failure, such as a missing channel index, a parse error or an AddNew error,
                // ends as false and the exception is discarded; Id may already have been advanced.
                return false;
            }
            return true;
        }
        /// <summary>
        /// 插入HDA的数据 ,返回插入的行数
        /// </summary>
        public bool InsertHDAData(OleDbCommand MyCom, string saveTblName, BasicFile.HDAFile.BlockData data, UInt32 iHISNum, DataSave dataSave)
        {
            //这里  id 自动增加了
            dataSave.Id = dataSave.Id + 1;
            // Same steps as the HIS OleDb writer, but reading an HDA block, whose BlockData type
            // differs.
            dataSave.HISDate = data.ChlData[0].HisData[iHISNum].Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            for (UInt32 i = 0; i < dataSave.ChanCount; i++)
            {
                dataSave.Values[i] = data.ChlData[i].HisData[iHISNum].Value;
            }
            return dal.InsertHDAData(MyCom, saveTblName, dataSave);
        }
        /// <summary>
        /// 插入HDA的数据 ,返回插入的行数
        /// </summary>
        public bool InsertHDADataADO(ADODB.Recordset rs, Object[] objField, BasicFile.HDAFile.BlockData data, UInt32 iHISNum, DataSave dataSave)
        {
            
            // Mirrors InsertHISDataADO without a try/catch, so errors propagate instead of
            // returning false; true is returned whenever AddNew completes.
            dataSave.Id = dataSave.Id + 1;
            int offset = 1;

            dataSave.HISDate = data.ChlData[0].HisData[iHISNum].Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            Object[] objValue = new Object[dataSave.ChanCount + offset];

            objValue[0] = dataSave.HISDate;
            string sFormat = string.Empty;
            for (UInt32 i = 0; i < dataSave.ChanCount; i++)
            {

                sFormat = dataSave.ArrayDecimals[i] == DECIMAL_DIGITS.SCIENTIFIC ? "G3" : "F" + dataSave.ArrayDecimals[i];
                objValue[i + offset] = float.Parse(data.ChlData[i].HisData[iHISNum].Value.ToString(sFormat));

            }
            rs.AddNew(objField, objValue);
            return true;

        }
        /// <summary>
        /// 插入断电区域
        /// </summary>        
        public bool InsertHDABreakAreaData(OleDbCommand MyCom, string saveTblName, DataSave dataSave)
        {
            // Leaves Id and HISDate as they are, so the break row reuses whatever the previous
            // write left in dataSave.
            for (UInt32 i = 0; i < dataSave.ChanCount; i++)
            {                
                dataSave.Values[i] = DEF_VALUE.BREAK_AREA;
            }
            return dal.InsertHDAData(MyCom, saveTblName, dataSave);
        }
        /// <summary>
        /// 高速插入ADO错误区域
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="objField"></param>
        /// <param name="dataSave"></param>
        /// <returns></returns>
        public bool InsertHDABreakDataADO(ADODB.Recordset rs, Object[] objField,  DataSave dataSave)
        {
            int offset = 1;
            Object[] objValue = new Object[dataSave.ChanCount + offset];
            // Takes the date from dataSave.HISDate as set by the last row writer and does not
            // advance Id, so the break row carries that earlier timestamp.
            objValue[0] = dataSave.HISDate;
            for (UInt32 i = 0; i < dataSave.ChanCount; i++)
            {
                // Every channel gets the same DEF_VALUE.BREAK_AREA marker, with no rounding.
                objValue[i + offset] = DEF_VALUE.BREAK_AREA;
            }
            
            rs.AddNew(objField, objValue);
            return true;
        }
        /// <summary>
        /// 自定义插入语句
        /// </summary>
        /// <returns></returns>
        public bool InsertHDAData(OleDbCommand MyCom, string Sql)
        {
            // Runs caller-built SQL through the data layer as given.
            return dal.InsertHDAData(MyCom, Sql);
        }

        public DataTable GetAllTbl(string sqlConn, string tblName)
        {
            return dal.GetAllTbl(sqlConn, tblName);
        }

        public DataTable GetMeterDBName(string sqlConn)
        {
            return dal.GetMeterDBName(sqlConn);
        }

        public DataTable GetAllMeterDBName(string sqlConn)
        {
            return dal.GetAllMeterDBName(sqlConn);
        }
        /// <summary>
        /// 获取topn条数据的date
        /// </summary>
        /// <returns></returns>
        public DateTime getTopDateTime(ViewMeDataMain vMeDataMain, int CountRecord)
        {
            return dal.getTopDateTime(vMeDataMain, CountRecord);

        }
        public DateTime getTopDateTime(ViewMeDataMain vMeDataMain, DateTime dstart, int CountRecord)
        {
            return dal.getTopDateTime(vMeDataMain, dstart, CountRecord);

        }
        public DateTime getTopNextDateTime(ViewMeDataMain vMeDataMain, DateTime dstart, int CountRecord)
        {
            return dal.getTopNextDateTime(vMeDataMain, dstart, CountRecord);
        }
        /// <summary>
        /// 根据 数据组表获取id
        /// </summary>
        public DataTable getTblByViewMeDataMain(ViewMeDataMain vMeDataMain, int orderType)
        {
            int iCfgCount = 0;
            // The configuration count from the detail table is looked up first because the data
            // layer's query takes it alongside the view model and orderType.
            iCfgCount = BllMeDataCfgDtl.Instance().GetCfgNumber(vMeDataMain);
            return dal.getTblByViewMeDataMain(vMeDataMain, orderType, iCfgCount);
        }
        /// <summary>
        /// 获取 大小
        /// </summary>
        /// <returns></returns>
        public long getCountByDate(ViewMeDataMain vMeDataMain)
        {
            return dal.getCountByDate(vMeDataMain);
        }
        /// <summary>
        /// 根据数据库名称查询表
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="top"></param>
        /// <param name="col"></param>
        /// <param name="where"></param>
        /// <param name="orderby"></param>
        /// <param name="TableNAME"></param>
        /// <returns></returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby, string TableNAME)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby, TableNAME);
        }

        public List<string> getExcelTableColumn(string sqlcon, string tableName)
        {
            return dal.getExcelTableColumn(sqlcon, tableName);
        }
        /// <summary>
        /// 根据界面传入过来的值，获取DB数据
        /// </summary>
        /// <param name="meDataMain"></param>
        ///  <param name="listGrpDtl">用于查询数据组详细表，测点名</param>/// 
        /// <returns></returns>
        public DataTable GetTblByMulRect(string sqlConn,
            ViewMeDataMain meDataMain, List<ModMeGroupDtl> listGrpDtl)
        {
            return dal.GetTblByMulRect(sqlConn, meDataMain, listGrpDtl);
        }
        /// <summary>
        /// 获取最后一业内容
        /// </summary>
        /// <returns></returns>
        public DateTime GetMaxCountDateTime(string sqlConn, string DBsaveName)
        {
            return dal.GetMaxCountDateTime(sqlConn, DBsaveName);
        }
    }
}
