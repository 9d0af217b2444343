/*
 * Base business class that stores and lists ModAlarmInfo records through a DalAlarmInfo
 * data-access object. It offers only two insert methods and a list query, with no update, delete
 * or lookup by id.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.MeterCfg;
using System.Data;
using Model.DB.Meter;



namespace Bll.Base.Meter
{
    public abstract class BllAlarmMeterDB : BaseBll
    {
        /// <summary>
        /// Created along with the object; there is no static factory here, so a derived class must
        /// be instantiated to use it.
        /// </summary>
        protected readonly Dal.MeterCfg.DalAlarmInfo dal = Dal.Base.MeterCfg.DalAlarmInfo.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.Meter.ModAlarmInfo model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.Meter.ModAlarmInfo model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }
    }
}
