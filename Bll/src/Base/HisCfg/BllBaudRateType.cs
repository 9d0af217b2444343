/*
 * Business-layer base for ModBaudRateType records. Each method hands its connection argument and
 * its model or id straight to one data-access object and returns that object's result unchanged,
 * with no checks or caching of its own. It has no Instance factory and is abstract, so callers
 * need a derived class to use it.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;
using System.Data;

namespace Bll.Base.HisCfg
{  
	public abstract class BllBaudRateType : BaseBll
	{
        /// <summary>
        /// Filled once for each BLL object from the data layer's Instance factory; readonly, so
        /// subclasses can use it but cannot replace it.
        /// </summary>
        protected readonly Dal.HisCfg.DalBaudRateType dal = Dal.Base.HisCfg.DalBaudRateType.Instance();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModBaudRateType model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModBaudRateType model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModBaudRateType model)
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
        public virtual Model.DB.HisCfg.ModBaudRateType GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Not virtual, unlike the other methods, so subclasses cannot override the list query;
            // top, col, where and orderby reach the data layer exactly as given.
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }       
    }
}
