/*
 * Base business class for ModDBKey records providing insert with and without a returned value,
 * update, delete by id and lookup by id. Each call goes to one data-access object with the same
 * arguments. No Instance factory is defined, and the class is abstract, so callers construct a
 * derived class.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.MeterCfg;

namespace Bll.Base.MeterCfg
{
    public abstract class BllDBKey : BaseBll
    {
        /// <summary>
        /// Readonly and protected, so subclasses share it but cannot swap it.
        /// </summary>
        protected readonly Dal.MeterCfg.DalDBKey dal = Dal.Base.MeterCfg.DalDBKey.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.MeterCfg.ModDBKey model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModDBKey model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.MeterCfg.ModDBKey model)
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
        public virtual Model.DB.MeterCfg.ModDBKey GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }
    }
}
