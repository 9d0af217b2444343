/*
 * Writes to and clears the AppPath table through the command helpers inherited from HisCfgBase.
 * AddNoReturn inserts one row from a ModAppPath and Delete empties the table, so replacing the
 * stored paths means calling Delete first and then AddNoReturn per row. Instance hands out the
 * concrete Dal.HisCfg.DalAppPath subclass.
 */
using System.Data.OleDb;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    /// <summary>
    /// 数据访问类:AppPath
    /// </summary>
    public class DalAppPath : HisCfgBase
    {
        public DalAppPath()
        { }

        public DalAppPath(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        
        #region  基本方法

        /// <summary>
        /// Returns the Dal.HisCfg subclass built with its parameterless constructor, so callers get
        /// the class that can carry extra queries.
        /// </summary>
        public static Dal.HisCfg.DalAppPath Instance()
        {
            return new Dal.HisCfg.DalAppPath();
        }
        
        
        #region 增加一条数据

        public virtual bool AddNoReturn(string sqlConn, ModAppPath model)
        {
            string sqlStr = "insert into AppPath (" +
                            "[LanguageId]," +
                            "[AppPath]," +
                            "[AppState])" +
                            "values(" +
                            "@LanguageId," +
                            "@AppPath," +
                            "@AppState)";
            // Keep this array in the same order as the placeholders in sqlStr, because each Value
            // below is set by index.
            OleDbParameter[] parameter = { 
				            new OleDbParameter("@LanguageId", OleDbType.Integer,   4),
				            new OleDbParameter("@AppPath", OleDbType.VarChar,100),
				            new OleDbParameter("@AppState", OleDbType.Integer,   4)
					                                };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.AppPath;
            parameter[2].Value = model.AppState;

            // True only if at least one row was written.
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameter) > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region 删除一条数据

        /// <summary>
        /// Has no where clause, so it removes every AppPath row, and it returns false when the
        /// table was already empty.
        /// </summary>
        public virtual bool Delete(string sqlConn)
        {
            string sqlStr = "delete from AppPath";
          
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, new OleDbParameter[0]) > 0)
                return true;
            else
                return false;
        }

        #endregion
        #endregion

    }

}
