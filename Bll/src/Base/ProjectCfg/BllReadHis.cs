namespace Bll.Base.ProjectCfg
{
    /// <summary>
    /// Base of BllReadHis: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllReadHis : BaseBll
    {
        protected readonly Dal.ProjectCfg.DalReadHis dal = Dal.Base.ProjectCfg.DalReadHis.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool Add(string sqlConn, Model.DB.ProjectCfg.ModReadHis model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.ProjectCfg.ModReadHis model)
        {
            return dal.Update(sqlConn, model);
        }

        /// <summary>
        /// 在已打开的连接上更新读取进度
        /// </summary>
        public virtual bool UpdateOnConn(System.Data.OleDb.OleDbCommand MyCom, Model.DB.ProjectCfg.ModReadHis model)
        {
            return dal.UpdateOnConn(MyCom, model);
        }
    }
}
