namespace Bll.Base.HisCfg
{
    using Dal.Base.HisCfg;
    using Model.DB.HisCfg;
    /// <summary>
    /// Time-type base CRUD; it has no GetSelectList, unlike its sibling bases.
    /// </summary>
    public abstract class BllTimeType : BaseBll
    {
        public BllTimeType() { }
        protected readonly Dal.HisCfg.DalTimeType dal = DalTimeType.Instance();
      
        /// <summary>
        /// Returns a new object on every call, so each caller holds its own copy.
        /// </summary>
        public static Bll.HisCfg.BllTimeType Instance()
        {
            return new Bll.HisCfg.BllTimeType();
        }
      
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual int Add(string sqlConn, ModTimeType model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据，不返回Id
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool AddNoReturn(string sqlConn, ModTimeType model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool Update(string sqlConn, ModTimeType model)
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
        public virtual ModTimeType GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }     

        #endregion  成员方法
    }
}
