/*
 * Base business class for ModSchCodeType records, offering add, update, delete and lookup by id,
 * each passed straight to one data-access object. There is no list query, and the derived
 * Bll.HisCfg.BllSchCodeType adds only a public constructor.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.Base.HisCfg
{
    public abstract class BllSchCodeType : BaseBll
    {
        /// <summary>
        /// Readonly; assigned once when the object is built.
        /// </summary>
        protected readonly Dal.HisCfg.DalSchCodeType dal = Dal.Base.HisCfg.DalSchCodeType.Instance();

        /// <summary>
        /// Static factory that creates a new derived object each time it is called, so nothing is
        /// shared between calls.
        /// </summary>
        public static Bll.HisCfg.BllSchCodeType Instance()
        {
            return new Bll.HisCfg.BllSchCodeType();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModSchCodeType model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModSchCodeType model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModSchCodeType model)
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
        public virtual Model.DB.HisCfg.ModSchCodeType GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }      
    }
}
