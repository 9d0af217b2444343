using System.Data;

namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllMeDataMain: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllMeDataMain : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeDataMain dal = Dal.Base.MeterCfg.DalMeDataMain.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModMeDataMain model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.MeterCfg.ModMeDataMain model)
        {
            return dal.Update(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual Model.DB.MeterCfg.ModMeDataMain GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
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
