/*
 * Business-layer base for CommPortNoType records. Each operation takes a connection string, passes
 * it and its other arguments to the data-access object in dal, and returns that object's result
 * unchanged. The class is abstract. Its static Instance() builds a new
 * Bll.HisCfg.BllCommPortNoType on every call, while that derived class declares its own Instance()
 * that keeps reusing one stored object. No state is kept besides dal, so the calls need no
 * particular order.
 */
namespace Bll.Base.HisCfg
{
    using Dal.Base.HisCfg;
    using Model.DB.HisCfg;
    using System.Data;
    public abstract class BllCommPortNoType : BaseBll
    {
        public BllCommPortNoType() { }
        /// <summary>
        /// Set once for each object from DalCommPortNoType.Instance() when the object is
        /// constructed; readonly, so subclasses can use it but not replace it.
        /// </summary>
        protected readonly Dal.HisCfg.DalCommPortNoType dal = DalCommPortNoType.Instance();
      
        public static Bll.HisCfg.BllCommPortNoType Instance()
        {
            // Returns a fresh object each time; the derived class hides this with a cached
            // version.
            return new Bll.HisCfg.BllCommPortNoType();
        }
      
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual int Add(string sqlConn, ModCommPortNoType model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据，不返回Id
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool AddNoReturn(string sqlConn, ModCommPortNoType model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool Update(string sqlConn, ModCommPortNoType model)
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
        public virtual ModCommPortNoType GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }     

        /// <summary>
        /// 根据语言获取表单列表 定时第一个记录
        /// </summary>       
        /// <returns></returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Unlike the other members this one is not virtual, so a subclass cannot change how
            // the top count and the column, filter and order strings reach dal.
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }

        #endregion  成员方法
    }
}
