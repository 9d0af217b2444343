/*
 * Provides insert, delete and filtered-select access to the ZKFile table over OLE DB, handing
 * execution to helper methods inherited from HisCfgBase. Every method takes the connection string
 * from its caller, so an instance holds no connection of its own. Writes run through
 * ExecuteNonQuery with DB.ReadAndWrite and report success only when at least one row was affected.
 */
using System.Data;
using System.Data.OleDb;
using Model.DB;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    // 数据访问类:ZKFile
    public class DalZKFile : HisCfgBase
    {
        public DalZKFile() { }

        /// <summary>
        /// Passes the connection type on to HisCfgBase; the parameterless constructor instead
        /// relies on the base class's own parameterless constructor.
        /// </summary>
        public DalZKFile(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Returns a new object of the Dal.HisCfg.DalZKFile type, built with its parameterless
        /// constructor, so each call yields a separate instance.
        /// </summary>
        public static Dal.HisCfg.DalZKFile Instance()
        {
            return new Dal.HisCfg.DalZKFile();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModZKFile model)
        {
            string cmdText = "insert into ZKFile ([ZKFileName],[ZKFilePath])values(@ZKFileName,@ZKFilePath)";
            // OLE DB binds parameters by position rather than by name, so this array must stay in
            // the same order as the placeholders in the insert text.
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@ZKFileName", OleDbType.VarChar),
					new OleDbParameter("@ZKFilePath", OleDbType.VarChar)};
            oleDbParameters[0].Value = model.ZKFileName;
            oleDbParameters[1].Value = model.ZKFilePath;
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string cmdText = "delete from ZKFile where [Id]=@Id";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@Id", OleDbType.Integer)};
            oleDbParameters[0].Value = id;
            // Returns false, not an error, when no row has the given Id.
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得部分字段选择列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string ext = "";
            // A negative top is treated like 0, and 0 adds no TOP clause, so every matching row is
            // returned.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                ext = " top " + top.ToString();
            }
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }
            // The TOP text ({3}) goes before the column list, e.g. top 5, col "Id", where "Id>3",
            // orderby "Id" gives "select  top 5 Id from ZKFile  where Id>3  order by Id".
            string cmdText = string.Format("select {3} {0} from ZKFile {1} {2}", new object[]
			{
				col,
				where,
				orderby,
				ext
			});
            DataTable result = this.ExecuteDataset(sqlConn, cmdText).Tables[0];
            return result;
        }
    }
}
