using System.Data;

namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllMeGroupMain: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllMeGroupMain : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeGroupMain dal = Dal.Base.MeterCfg.DalMeGroupMain.Instance();

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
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
