using System.Data;

namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllMeDataTag: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllMeDataTag : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeDataTag dal = Dal.Base.MeterCfg.DalMeDataTag.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.MeterCfg.ModMeDataTag model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id, int MeDataMainId)
        {
            return dal.Delete(sqlConn, id, MeDataMainId);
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
