/*
 * Base business class for ModCoInfo records offering add, update, delete and lookup by id. Every
 * method forwards its arguments to one data-access object and returns its answer as is. The static
 * Instance factory builds a new derived Bll.HisCfg.BllCoInfo on each call.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.HisCfg;
namespace Bll.Base.HisCfg
{    
    public abstract class BllCoInfo : BaseBll
    {
        /// <summary>
        /// Readonly and protected; assigned once when the object is built.
        /// </summary>
        protected readonly Dal.HisCfg.DalCoInfo dal = Dal.Base.HisCfg.DalCoInfo.Instance();

        /// <summary>
        /// Returns a fresh object every time, so two calls give two objects, each with its own dal
        /// field.
        /// </summary>
        public static Bll.HisCfg.BllCoInfo Instance()
        {
            return new Bll.HisCfg.BllCoInfo();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModCoInfo model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModCoInfo model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModCoInfo model)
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
        public virtual Model.DB.HisCfg.ModCoInfo GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }        
        
    }
}
