/*
 * Base business class for ModProCompDtl records, grouping add, update, delete and lookup by id in
 * one region. Every method forwards its connection argument and its model or id to the data-access
 * object and returns the result without change; subclasses can override any of them.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.ProjectCfg;

namespace Bll.Base.ProjectCfg
{
    public abstract class BllProCompDtl:BaseBll
    {
        /// <summary>
        /// Obtained once for each object from the data layer.
        /// </summary>
        protected readonly Dal.ProjectCfg.DalProCompDtl dal = Dal.Base.ProjectCfg.DalProCompDtl.Instance();
        /// <summary>
        /// Each call creates a new Bll.ProjectCfg.BllProCompDtl; the derived class adds only an
        /// empty constructor, so this is equivalent to constructing it directly.
        /// </summary>
        public static Bll.ProjectCfg.BllProCompDtl Instance()
        {
            return new Bll.ProjectCfg.BllProCompDtl();
        }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn,Model.DB.ProjectCfg.ModProCompDtl model)
        {
            return dal.Add(sqlConn, model);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.ProjectCfg.ModProCompDtl model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.ProjectCfg.ModProCompDtl model)
        {
            return dal.Update(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn,id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual Model.DB.ProjectCfg.ModProCompDtl GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }
       
        #endregion  BasicMethod
    }
}
