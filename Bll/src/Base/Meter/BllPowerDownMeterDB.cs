/*
 * Handles power-down records in a meter database. It inserts ModPowerDownInfo rows, reads the time
 * of a boundary record, and lists rows, each time passing the connection string through to dal.
 * The constructor is protected, so only derived classes such as Bll.MeterCfg.BllPowerDownMeterDB
 * create it.
 */
using System;
using System.Data;
using Dal.Base.MeterCfg;
using Model.DB.Meter;
namespace Bll.Base.Meter
{
    /// <summary>
    /// 断记录数据库 数据访问类:断记录数据库
    /// </summary>
    public abstract class BllPowerDownMeterDB : BaseBll
    {

        protected readonly Dal.MeterCfg.DalPowerDownMeterDB dal = DalPowerDownMeterDB.Instance();
        protected BllPowerDownMeterDB()
        { }
        #region  成员方法
        /// <summary>
        /// 插入一条数据
        /// </summary>
        /// <returns>返回插入的Id</returns>
        public virtual int Add(string sqlConn, ModPowerDownInfo model)
        {
            return dal.Add(sqlConn, model);
        }
        public virtual bool AddNoReturn(string sqlConn, ModPowerDownInfo model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 获取第一条信息 或者最后一条信息
        /// </summary>
        /// <returns></returns>
        public String GetDateTime(string sqlConn, bool isFirstRecord)
        {
            // The time comes back as a string, formatted by the data layer, not as a DateTime.
            return dal.GetDateTime(sqlConn, isFirstRecord);
        }

        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }

        #endregion  成员方法
    }
}
