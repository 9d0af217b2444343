/*
 * Base business class for ModMeGroupDataMain records: a list query, an insert, a delete by id and
 * a maximum-id query, each handed to the data layer with its arguments unchanged.
 */
using DBLink.SqlSugar;
using Model.DB.Meter;
using System.Data;

namespace Bll.Base.Meter
{
    public abstract class BllMeGroupDataMain : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeGroupDataMain dal = Dal.Base.Meter.DalMeGroupDataMain.Instance();

        /// <summary>
        /// Returns a new Bll.MeterCfg.BllMeGroupDataMain on each call.
        /// </summary>
        public static Bll.MeterCfg.BllMeGroupDataMain Instance()
        {
            return new Bll.MeterCfg.BllMeGroupDataMain();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool Add(string sqlConn, Model.DB.Meter.ModMeGroupDataMain model)
        {
            // Unlike Add in the other base classes, this one returns a bool taken from the data
            // layer.
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public virtual int GetMaxID(string sqlConn)
        {
            // Returns the data layer's value as is, with no adjustment here.
            return dal.GetMaxID(sqlConn);
        }
    }
}
