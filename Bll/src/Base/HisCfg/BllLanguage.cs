/*
 * Base business class for ModLanguage records. Its five virtual methods each call the same-named
 * method on the dal object with the same arguments and return what that method returns, so a
 * subclass can change any of them by overriding it.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.HisCfg;
namespace Bll.Base.HisCfg
{
        public abstract class BllLanguage : BaseBll
        {
        /// <summary>
        /// Set when the object is built and never reassigned afterwards.
        /// </summary>
        protected readonly Dal.HisCfg.DalLanguage dal = Dal.Base.HisCfg.DalLanguage.Instance();

        /// <summary>
        /// Static factory that returns a new Bll.HisCfg.BllLanguage on each call; nothing is
        /// cached.
        /// </summary>
        public static Bll.HisCfg.BllLanguage Instance()
        {
            return new Bll.HisCfg.BllLanguage();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModLanguage model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModLanguage model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModLanguage model)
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
        public virtual Model.DB.HisCfg.ModLanguage GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }    
        
    }
}
