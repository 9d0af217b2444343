using System.Data;

namespace Bll.Base.HisCfg
{
    /// <summary>
    /// Base of BllMulYConfig: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllMulYConfig : BaseBll
    {
        protected readonly Dal.HisCfg.DalMulYConfig dal = Dal.Base.HisCfg.DalMulYConfig.Instance();

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModMulYConfig model)
        {
            return dal.Update(sqlConn, model);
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
