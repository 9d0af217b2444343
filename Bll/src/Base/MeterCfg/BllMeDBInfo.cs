namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllMeDBInfo: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllMeDBInfo : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeDBInfo dal = Dal.Base.MeterCfg.DalMeDBInfo.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModMeDBInfo model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.MeterCfg.ModMeDBInfo model)
        {
            return dal.Update(sqlConn, model);
        }
    }
}
