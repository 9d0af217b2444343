using System.Data;

namespace Bll.Base.ProjectCfg
{
    /// <summary>
    /// Base of BllProjectMain: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllProjectMain : BaseBll
    {
        protected readonly Dal.ProjectCfg.DalProjectMain dal = Dal.Base.ProjectCfg.DalProjectMain.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.ProjectCfg.ModProjectMain model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.ProjectCfg.ModProjectMain model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 按路径和Key更新
        /// </summary>
        public virtual bool UpdateByPathAndKey(string sqlConn, Model.DB.ProjectCfg.ModProjectMain model)
        {
            return dal.UpdateByPathAndKey(sqlConn, model);
        }

        /// <summary>
        /// 删除临时方案
        /// </summary>
        public virtual bool DeleteTempro(string sqlConn, int Sate)
        {
            return dal.DeleteTempro(sqlConn, Sate);
        }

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
