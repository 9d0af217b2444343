/*
 * Provides one shared object that fronts the data-group main table. It serves lookups by id, file
 * name, state or date range; updates of file name, state and end time; recovery and deleted-row
 * queries; and config, group and record-name reads. Nearly every method forwards to the inherited
 * dal field unchanged. GetDbInfo is the exception: it queries through DalMeDBInfo using a filter
 * it builds itself.
 */
using System;
using System.Data;
using Dal.MeterCfg;
using Model.DB.MeterCfg;
namespace Bll.MeterCfg
{
    /// <summary>
    /// 数据访问类:数据组表
    /// </summary>
	public class BllMeDataMain : Bll.Base.MeterCfg.BllMeDataMain
	{
        private static BllMeDataMain bllMeDataMain = null;
		public BllMeDataMain()
		{}
        /// <summary>
        /// 给类赋值
        /// </summary>
        /// <returns></returns>
		public static BllMeDataMain Instance()
		{
			// Created on the first call and reused for the life of the process.
			if (bllMeDataMain == null)
			{
				bllMeDataMain = new BllMeDataMain();
			}
			return bllMeDataMain;
		}
        /// <summary>
        /// 获取最大主键
        /// </summary>
        /// <returns></returns>
        public virtual int GetMaxID(string sqlConn)
        {
            return dal.GetMaxID(sqlConn);
        }
        /// <summary>
        /// 根据文件名查询是否存在
        /// </summary>
        public bool isFileNameExist(string sqlConn, string FileName)
        {
            return dal.isFileNameExist(sqlConn, FileName);
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        public bool GetViewMeDataMainById(string sqlConn, ViewMeDataMain meDataMain)
        {
            return dal.GetViewMeDataMainById(sqlConn, meDataMain);
        }
        //获取需要恢复的数据
        public DataTable GetReCoveryData(string sqlConn, int state, int FileType)
        {
            // state and FileType are passed as plain ints; their meanings are defined by the data
            // layer.
            return dal.GetReCoveryData(sqlConn, state, FileType);
        }
        /// <summary>
        /// 获取指定的ID
        /// </summary>
        /// <param name="sqlcon"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual DataTable GetDbInfo(string sqlcon, int id)
        {
            // Builds the filter by concatenating the id, so id 7 gives "Id=7". It passes top 0 and
            // empty column and order strings as given, and the query runs through DalMeDBInfo's
            // own instance rather than this object's dal.
            return Dal.Base.MeterCfg.DalMeDBInfo.Instance().GetSelectList(sqlcon, 0, "", "Id=" + id, "");
        }
        /// <summary>
        /// 修改当前的文件名
        /// </summary>
        /// <returns></returns>
        public virtual bool UpdateFileName(string sqlConn, int meDataId, int id, string UserDef)
        {
            // The argument order here is meDataId then id, the reverse of
            // BllMeDataCfgDtl.UpdateFileName; pass them in this order.
            return dal.UpdateFileName(sqlConn, meDataId, id, UserDef);
        }

        /// <summary>
        /// This overload sets FileName for the row with Id and takes no user-defined value.
        /// </summary>
        public virtual bool UpdateFileName(string sqlConn, int Id, string FileName)
        {
            return dal.UpdateFileName(sqlConn, Id, FileName);
        }

        /// <summary>
        /// 修改当前状态
        /// </summary>
        /// <returns></returns>
        public virtual bool UpdateState(string sqlConn, int Id, int AMState)
        {
            return dal.UpdateState(sqlConn, Id, AMState);

        }
        /// <summary>
        /// 根据删除状态查询记录
        /// </summary>
        public DataTable GetHaveDelTable(string sqlConn, string where)
        {
            return dal.GetHaveDelTable(sqlConn, where);
        }
        /// <summary>
        /// 修改当前数据库数据权限状态
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="AMState"></param>
        /// <returns></returns>
        public virtual bool updateEndTime(string sqlConn, int Id, int AMState)
        {
            // This overload supplies no DateTime; the overload below passes an explicit one.
            return dal.updateEndTime(sqlConn, Id, AMState);
        }
        /// <summary>
        /// 修改结束时间为最后时间
        /// </summary>
        public virtual bool updateEndTime(string sqlConn, int Id, DateTime DateTime, int AMState)
        {
            return dal.updateEndTime(sqlConn, Id, DateTime, AMState);

        }
        /// <summary>
        /// 根据状态获取数据表
        /// </summary>
        /// <returns></returns>
        public DataTable GetTblByState(string sqlConn, int state)
        {
            return dal.GetTblByState(sqlConn, state);
        }
        /// <summary>
        /// condition is extra filter text passed through alongside the state and the beginTime to
        /// endTime range.
        /// </summary>
        public DataTable GetTblByDateAndState(string sqlConn, int state, DateTime beginTime, DateTime endTime, string condition)
        {
            return dal.GetTblByDateAndState(sqlConn, state, beginTime, endTime, condition);
        }

        public DataTable GetFileCfg(string sqlConn, int MeDataCfgId, int ReadCfgNum)
        {
            return dal.GetFileCfg(sqlConn, MeDataCfgId, ReadCfgNum);
        }

        public DataTable GetGroupInfo(string sqlConn, string where)
        {
            return dal.GetGroupInfo(sqlConn, where);
        }

        public DataTable GetRecordName(string sqlConn)
        {
            return dal.GetRecordName(sqlConn);
        }
	}
}
