namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllMeDataDtl: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllMeDataDtl : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeDataDtl dal = Dal.Base.MeterCfg.DalMeDataDtl.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModMeDataDtl model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.MeterCfg.ModMeDataDtl model)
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
    }
}
