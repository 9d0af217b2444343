/*
 * Base business class for ModRecType records; every method calls the same-named data-layer method
 * with the same arguments and returns its value. Add returns an int and AddNoReturn a bool, each
 * taken directly from the data layer, and this class does not interpret either.
 */
using Model.DB;
using DBLink.SqlSugar;
using Model.DB.HisCfg;
using System.Data;

namespace Bll.Base.HisCfg
{
        public abstract class BllRecType : BaseBll
        {
        /// <summary>
        /// Set at construction; the derived class also uses it for its type-id lookup.
        /// </summary>
        protected readonly Dal.HisCfg.DalRecType dal = Dal.Base.HisCfg.DalRecType.Instance();

        /// <summary>
        /// Returns a new object on each call; the derived Bll.HisCfg.BllRecType hides this with a
        /// version that keeps one cached instance.
        /// </summary>
        public static Bll.HisCfg.BllRecType Instance()
        {
            return new Bll.HisCfg.BllRecType();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModRecType model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModRecType model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModRecType model)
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
        public virtual Model.DB.HisCfg.ModRecType GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }      

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Not virtual; the query strings pass through without any change.
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        } 
       
    }
}
