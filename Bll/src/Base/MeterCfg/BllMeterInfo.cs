namespace Bll.Base.MeterCfg
{
    using Dal.Base.MeterCfg;
    using Model.DB.MeterCfg;
    /// <summary>
    /// Meter base CRUD; it has no Instance() of its own, so subclasses provide one.
    /// </summary>
    public abstract class BllMeterInfo : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeterInfo dal = DalMeterInfo.Instance();
      
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual int Add(string sqlConn, ModMeterInfo model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据，不返回Id
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool AddNoReturn(string sqlConn, ModMeterInfo model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool Update(string sqlConn, ModMeterInfo model)
        {
            return dal.Update(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
        }

        /// <summary>
        /// 获得一个对象实体
        /// </summary> 
        /// <returns></returns>
        public virtual ModMeterInfo GetModel(string sqlConn, string id)
        {
            return dal.GetModel(sqlConn, id);
        }
    }
}
