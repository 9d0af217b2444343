/*
 * Reads and updates rows of the YAxisConfig table through the connection helpers inherited from
 * HisCfgBase. GetSelectList builds a select statement from caller-supplied fragments and returns
 * the first table of the result. Update writes one row's language, color and name by Id using
 * positional OLE DB parameters. Instance returns the derived Dal.HisCfg class rather than this
 * one.
 */
using System.Data.OleDb;
using System.Data;

namespace Dal.Base.HisCfg
{
    public class DalYAxisConfig : HisCfgBase
    {
        #region    

        public DalYAxisConfig()
        {
        }

        public DalYAxisConfig(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        #endregion
        /// <summary>
        /// Builds a new derived instance with its default constructor on every call; nothing is
        /// cached or shared between calls.
        /// </summary>
        public static Dal.HisCfg.DalYAxisConfig Instance()
        {
            return new Dal.HisCfg.DalYAxisConfig();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // A negative top is treated as 0, and 0 adds no TOP clause. For top=5, col "Id,Color",
            // where "LanguageId=1" and orderby "Id desc", the text becomes "select  top 5 Id,Color
            // from YAxisConfig  where LanguageId=1  order by Id desc"; where and orderby are
            // inserted as given.
            string selTop = "";
            if (top < 0) top = 0;
            if (top > 0) selTop = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;
            string strSql = string.Format("select {3} {0} from YAxisConfig {1} {2}", col, where, orderby, selTop);
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModYAxisConfig model)
        {
            string strSql = "update YAxisConfig set ";
            strSql += "[LanguageId] = @LanguageId ,[Color] = @Color ,[Yname] = @Yname where [Id]=@Id";
            // OLE DB binds these by position, so the array order must match the placeholders in
            // the SQL, with @Id last for the where clause.
            OleDbParameter[] parameters ={
                                     new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),  
                                     new OleDbParameter("@Color", OleDbType.Integer),  
                                     new OleDbParameter("@Yname", OleDbType.VarChar,50), 
                                     new OleDbParameter("@Id", OleDbType.Integer)
                                    }; 
            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.Color;
            parameters[2].Value = model.Yname;
            parameters[3].Value = model.Id;
            // True only when at least one row had this Id; an Id with no row gives false.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
    }
}
