/*
 * Reads, inserts and deletes rows of the QueryCondition table through the Execute helpers
 * inherited from MeterCfgBase, passing the connection string on each call. GetSelectList builds a
 * select statement from an optional row count, column list, filter and ordering. GetModel maps the
 * row with a given Id into a ModQueryCondition. Add inserts a model and returns the key that
 * select @@IDENTITY reports. Delete removes by Id and reports whether anything was removed.
 */
using System;
using Model.DB.MeterCfg;
using System.Data;
using System.Data.OleDb;
using Dal.MeterCfg;

namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// 数据表 QueryCondition 的数据访问层.<br />
    /// </summary>
    [Serializable]
    public class DalQueryCondition : MeterCfgBase
    {
        /// <summary>
        /// 
        /// </summary>
        public DalQueryCondition()
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalQueryCondition(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 实例化数据访问引擎实例
        /// </summary>
        /// <returns></returns>
        public static DalQuerycondition Instance()
        {
            // Each call builds a new object with the parameterless constructor; nothing is cached
            // between calls.
            return new DalQuerycondition();
        }

        #region 和WEB前台业务与数据库的对应关系有关,比如Repeater的Columns属性
        /// <summary>
        /// 获取对应于Repeater列表的DataTable, 但里边不含有列:[Id]
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="top"></param>
        /// <param name="col"></param>
        /// <param name="where"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string selTop = "";

            // A negative count is treated like zero, so -5 and 0 both produce no top clause.
            if (top < 0) { top = 0; }
            if (top > 0)
            {
                // For top = 10 this gives " top 10", which placeholder {3} puts right after
                // select.
                selTop = " top " + top.ToString();
            }

            // A null or empty column list falls back to all columns.
            if (String.IsNullOrEmpty(col))
            {
                col = "*";
            }

            // The filter and ordering are passed without their keywords, which are added only when
            // the text is non-empty, so an empty filter leaves no bare "where" behind.
            if (!String.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }

            if (!String.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // The placeholders are numbered in argument order, not SQL order. Example: top 5, col
            // "SaveName", where "Id>3", orderby "Id desc" gives "select  top 5 SaveName from
            // QueryCondition  where Id>3  order by Id desc".
            string strSql = "select {3} {0} from QueryCondition {1} {2}";
            strSql = String.Format(strSql, col, where, orderby, selTop);

            // Only the first table of the returned data set is used.
            DataTable data = ExecuteDataset(sqlConn, strSql).Tables[0];
            return data;
        }
        #endregion

        #region GetModel(...)
        /// <summary>
        /// 根据id获取数据
        /// </summary>	
        public virtual ModQueryCondition GetModel(string sqlConn, int id)
        {
            string strSql = "select * from QueryCondition where [Id]=@Id";
            OleDbParameter[] parms = new OleDbParameter[1];
            parms[0] = new OleDbParameter("@Id", OleDbType.Integer);
            parms[0].Value = id;

            // The reader is closed and disposed in this method, so the caller receives a detached
            // model and never the reader.
            OleDbDataReader dr = ExecuteReader(sqlConn, strSql, parms);
            try
            {
                ModQueryCondition model = null;
                // Only the first matching row is read. When no row has this Id, model stays null
                // and null is returned.
                if (dr.Read())
                {
                    model = new ModQueryCondition();
                    // Id is checked for DBNull before it is parsed as a short. The text columns
                    // below use ToString, which turns DBNull into an empty string.
                    if (dr["Id"] != DBNull.Value) model.Id = short.Parse(dr["Id"].ToString());
                    model.SaveName = dr["SaveName"].ToString();
                    model.SaveTime = dr["SaveTime"].ToString();
                    model.CurrentProject = dr["CurrentProject"].ToString();
                    model.CurrentProLocation = dr["CurrentProLocation"].ToString();
                    model.CurrentRect = dr["CurrentRect"].ToString();
                    model.CurrentStartTime = dr["CurrentStartTime"].ToString();
                    model.CurrentEndTime = dr["CurrentEndTime"].ToString();
                    model.CurrentText = dr["CurrentText"].ToString();
                    // CurrentForms is parsed without a DBNull check, so a null value in that
                    // column makes int.Parse throw a FormatException.
                    model.CurrentForms = int.Parse(dr["CurrentForms"].ToString());
                }
                dr.Close();
                return model;
            }
            finally
            {
                // Runs even when a parse above throws, so the reader is released on every path.
                if (dr != null) dr.Dispose();
            }
        }
        #endregion //GetModel(...)


        #region Add(...)
        /// <summary>
        /// 插入数据，并返回最大自增id
        /// </summary>
        public virtual int Add(string sqlConn, ModQueryCondition model)
        {
            // OLE DB binds parameters by position, not by name, so the parms array must follow the
            // order of the values list. The appended select @@IDENTITY returns the new key in the
            // same call.
            string strSql = "insert into  QueryCondition ([SaveName],[SaveTime],[CurrentProject],[CurrentProLocation],"
                + "[CurrentRect],[CurrentStartTime],[CurrentEndTime],[CurrentText],[CurrentForms])"
                + "values(@SaveName,@SaveTime,@CurrentProject,@CurrentProLocation,@CurrentRect,"
                + "@CurrentStartTime,@CurrentEndTime,@CurrentText,@CurrentForms);select @@IDENTITY";
            OleDbParameter[] parms = new OleDbParameter[9];
            parms[0] = new OleDbParameter("@SaveName", OleDbType.VarChar);
            parms[1] = new OleDbParameter("@SaveTime", OleDbType.VarChar);
            parms[2] = new OleDbParameter("@CurrentProject", OleDbType.VarChar);
            parms[3] = new OleDbParameter("@CurrentProLocation", OleDbType.VarChar);
            parms[4] = new OleDbParameter("@CurrentRect", OleDbType.VarChar);
            parms[5] = new OleDbParameter("@CurrentStartTime", OleDbType.VarChar);
            parms[6] = new OleDbParameter("@CurrentEndTime", OleDbType.VarChar);
            parms[7] = new OleDbParameter("@CurrentText", OleDbType.VarChar);
            parms[8] = new OleDbParameter("@CurrentForms", OleDbType.Integer);
            parms[0].Value = model.SaveName;
            parms[1].Value = model.SaveTime;
            parms[2].Value = model.CurrentProject;
            parms[3].Value = model.CurrentProLocation;
            parms[4].Value = model.CurrentRect;
            parms[5].Value = model.CurrentStartTime;
            parms[6].Value = model.CurrentEndTime;
            parms[7].Value = model.CurrentText;
            parms[8].Value = model.CurrentForms;

            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parms);
            // A null scalar result becomes 0.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // The identity value is converted through its string form; a result of 42 becomes
                // "42" and then 42.
                return int.Parse(obj.ToString());
            }
        }
        #endregion

        #region Delete(...)
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string strSql = "delete from QueryCondition where [Id]=@Id";
            OleDbParameter[] parms = new OleDbParameter[1];
            parms[0] = new OleDbParameter("@Id", OleDbType.Integer);
            parms[0].Value = id;

            // Returns true when at least one row was deleted, and false when no row has this Id.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
