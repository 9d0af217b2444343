/*
 * Business class for ModZKFile records that offers only insert, delete and a list query, each
 * forwarded to the data layer. It does not derive from BaseBll and is not abstract, so it can be
 * created directly.
 */
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.HisCfg;
using System.Data;

namespace Bll.Base.HisCfg
{
        public class BllZKFile
        {
            /// <summary>
            /// Also used by the derived class for its file-existence check.
            /// </summary>
            protected readonly Dal.HisCfg.DalZKFile dal = Dal.Base.HisCfg.DalZKFile.Instance();

        public static Bll.HisCfg.BllZKFile Instance()
        {
            return new Bll.HisCfg.BllZKFile();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModZKFile model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }      
       
    }
}
