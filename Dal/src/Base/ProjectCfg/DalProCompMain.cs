/*
 * An abstract data-access base for the ProCompMain table, built on the Execute helpers of
 * ProjectCfgBase, with each call taking the connection string. Instance returns the concrete
 * Dal.ProjectCfg.DalProCompMain. Add and AddNoReturn insert a ModProCompMain; the first returns
 * the key from select @@IDENTITY and the second returns only success. Update rewrites all columns
 * of the row whose Id matches the model. UpdateBitField sets one named column. Delete removes a
 * row by Id. GetModel maps one row back into a model, and GetSelectList returns a DataTable built
 * from an optional row count, column list, filter and ordering.
 */
using System;
using System.Linq;
using Model.DB.ProjectCfg;
using System.Data;
using System.Data.OleDb;

namespace Dal.Base.ProjectCfg
{
    /// <summary>
    /// 数据表 ProCompMain 的数据访问层.<br />
    /// </summary>
    [Serializable]
    public abstract class DalProCompMain : ProjectCfgBase
    {
        /// <summary>
        /// 
        /// </summary>
        public DalProCompMain()
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalProCompMain(ESqlConnType eSqlConnType)
            :base(eSqlConnType)
        {
        }

        /// <summary>
        /// 实例化数据访问引擎实例
        /// </summary>
        /// <returns></returns>
        public static Dal.ProjectCfg.DalProCompMain Instance()
        {
            // This class is abstract, so Instance builds the concrete subclass from Dal.ProjectCfg
            // instead. A new object is created on each call.
            return new Dal.ProjectCfg.DalProCompMain();
        }

        #region Add(...)
        /// <summary>
        /// 插入数据，并返回新记录的自增id
        /// </summary>
        public virtual int Add(string sqlConn, ModProCompMain model)
        {
            // Parameters are bound by position under OLE DB, so the parms array must follow the
            // column order of the values list. The trailing select @@IDENTITY returns the new key
            // in the same round trip.
            string strSql = "insert into ProCompMain ([CMName],[DaySpan],[HourSpan],[MinuteSpan],[CreateTime],[ModifyTime],[CMState])"
                + "values(@CMName,@DaySpan,@HourSpan,@MinuteSpan,@CreateTime,@ModifyTime,@CMState);select @@IDENTITY";
            OleDbParameter[] parms = new OleDbParameter[7];
            // The sizes follow the column types: 100 characters for the name, 2 bytes for
            // SmallInt, and 4 bytes for Integer. Date parameters carry no size.
            parms[0] = new OleDbParameter("@CMName", OleDbType.VarChar, 100);
            parms[1] = new OleDbParameter("@DaySpan", OleDbType.SmallInt, 2);
            parms[2] = new OleDbParameter("@HourSpan", OleDbType.SmallInt, 2);
            parms[3] = new OleDbParameter("@MinuteSpan", OleDbType.Integer, 4);
            parms[4] = new OleDbParameter("@CreateTime", OleDbType.Date);
            parms[5] = new OleDbParameter("@ModifyTime", OleDbType.Date);
            parms[6] = new OleDbParameter("@CMState", OleDbType.SmallInt, 2);
            parms[0].Value = model.CMName;
            parms[1].Value = model.DaySpan;
            parms[2].Value = model.HourSpan;
            parms[3].Value = model.MinuteSpan;
            parms[4].Value = model.CreateTime;
            parms[5].Value = model.ModifyTime;
            parms[6].Value = model.CMState;

            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parms);
            // A null scalar result is reported as 0. Otherwise the value is converted through its
            // string form, so 17 becomes "17" and then 17.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }
        #endregion

        #region AddNoReturn(...)
        /// <summary>
        /// 插入数据，无返回值
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModProCompMain model)
        {
            // This is the same insert without the identity query, so the call can only report
            // whether a row was written.
            string strSql = "insert into ProCompMain ([CMName],[DaySpan],[HourSpan],[MinuteSpan],[CreateTime],[ModifyTime],[CMState])"
                + "values(@CMName,@DaySpan,@HourSpan,@MinuteSpan,@CreateTime,@ModifyTime,@CMState)";
            OleDbParameter[] parms = new OleDbParameter[7];
            parms[0] = new OleDbParameter("@CMName", OleDbType.VarChar, 100);
            parms[1] = new OleDbParameter("@DaySpan", OleDbType.SmallInt, 2);
            parms[2] = new OleDbParameter("@HourSpan", OleDbType.SmallInt, 2);
            parms[3] = new OleDbParameter("@MinuteSpan", OleDbType.Integer, 4);
            parms[4] = new OleDbParameter("@CreateTime", OleDbType.Date);
            parms[5] = new OleDbParameter("@ModifyTime", OleDbType.Date);
            parms[6] = new OleDbParameter("@CMState", OleDbType.SmallInt, 2);
            parms[0].Value = model.CMName;
            parms[1].Value = model.DaySpan;
            parms[2].Value = model.HourSpan;
            parms[3].Value = model.MinuteSpan;
            parms[4].Value = model.CreateTime;
            parms[5].Value = model.ModifyTime;
            parms[6].Value = model.CMState;

            // True when the provider reports at least one affected row.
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

        #region Update(...)
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, ModProCompMain model)
        {
            // Every column, CreateTime included, is overwritten from the model, so the caller must
            // fill all fields and not only the changed ones.
            string strSql = "update ProCompMain set [CMName] = @CMName ,[DaySpan] = @DaySpan ,[HourSpan] = @HourSpan ,[MinuteSpan] = @MinuteSpan ,"
                + "[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[CMState] = @CMState  where [Id]=@Id";
            OleDbParameter[] parms = new OleDbParameter[8];
            parms[0] = new OleDbParameter("@CMName", OleDbType.VarChar, 100);
            parms[1] = new OleDbParameter("@DaySpan", OleDbType.SmallInt, 2);
            parms[2] = new OleDbParameter("@HourSpan", OleDbType.SmallInt, 2);
            parms[3] = new OleDbParameter("@MinuteSpan", OleDbType.Integer, 4);
            parms[4] = new OleDbParameter("@CreateTime", OleDbType.Date);
            parms[5] = new OleDbParameter("@ModifyTime", OleDbType.Date);
            parms[6] = new OleDbParameter("@CMState", OleDbType.SmallInt, 2);
            // @Id comes last in the statement, so it must stay at the last index of the positional
            // array.
            parms[7] = new OleDbParameter("@Id", OleDbType.Integer, 4);
            parms[0].Value = model.CMName;
            parms[1].Value = model.DaySpan;
            parms[2].Value = model.HourSpan;
            parms[3].Value = model.MinuteSpan;
            parms[4].Value = model.CreateTime;
            parms[5].Value = model.ModifyTime;
            parms[6].Value = model.CMState;
            parms[7].Value = model.Id;

            // False when no row has model.Id, as well as when nothing was written.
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

        #region UpdateBitField(具体列)
        /// <summary>
        /// 更新BIT(bool型)列
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="fieldName">列名,如果是Member类的IsSave列,则fieldName为IsSave</param>
        /// <param name="setValue">设置的值,true或false,一般跟fieldName相反</param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // The column name is placed directly into the statement text, while the value and the
            // Id go through parameters. Example: fieldName "CMState", id 3 gives "update
            // ProCompMain set CMState = @SetValue where [Id]=@Id", with 3 bound to @Id.
            string strSql = string.Format("update ProCompMain set {0} = @SetValue where [Id]=@Id", fieldName);
            OleDbParameter[] parms = new OleDbParameter[2];
            // The bool argument is assigned to a parameter declared as Integer with size 1.
            parms[0] = new OleDbParameter("@SetValue", OleDbType.Integer, 1);
            parms[1] = new OleDbParameter("@Id", OleDbType.Integer, 4);
            parms[0].Value = setValue;
            parms[1].Value = id;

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

        #region Delete(...)
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string strSql = "delete from ProCompMain where [Id]=@Id";
            OleDbParameter[] parms = new OleDbParameter[1];
            parms[0] = new OleDbParameter("@Id", OleDbType.Integer);
            parms[0].Value = id;

            // Returns true only when a row with this Id existed and was removed.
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

        #region GetModel(...)
        /// <summary>
        /// 根据id获取数据
        /// </summary>	
        public virtual ModProCompMain GetModel(string sqlConn, int id)
        {
            string strSql = "select * from ProCompMain where [Id]=@Id";
            OleDbParameter[] parms = new OleDbParameter[1];
            parms[0] = new OleDbParameter("@Id", OleDbType.Integer);
            parms[0].Value = id;

            // The reader is consumed and released inside this method, and the caller receives only
            // the mapped model.
            OleDbDataReader dr = ExecuteReader(sqlConn, strSql, parms);
            try
            {
                ModProCompMain model = null;
                // Only the first row is read; when no row matches, null is returned.
                if (dr.Read())
                {
                    model = new ModProCompMain();
                    // Each numeric and date column is checked for DBNull, so a null column leaves
                    // the model's default in place instead of failing to parse. CMName uses
                    // ToString, which gives an empty string for null.
                    if (dr["Id"] != DBNull.Value) model.Id = int.Parse(dr["Id"].ToString());
                    model.CMName = dr["CMName"].ToString();
                    if (dr["DaySpan"] != DBNull.Value) model.DaySpan = short.Parse(dr["DaySpan"].ToString());
                    if (dr["HourSpan"] != DBNull.Value) model.HourSpan = short.Parse(dr["HourSpan"].ToString());
                    if (dr["MinuteSpan"] != DBNull.Value) model.MinuteSpan = int.Parse(dr["MinuteSpan"].ToString());
                    // Dates are converted to text and then parsed back with DateTime.Parse, so the
                    // round trip uses the current culture's format.
                    if (dr["CreateTime"] != DBNull.Value) model.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    if (dr["ModifyTime"] != DBNull.Value) model.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                    if (dr["CMState"] != DBNull.Value) model.CMState = short.Parse(dr["CMState"].ToString());
                }
                dr.Close();
                return model;
            }
            finally
            {
                // The finally block releases the reader even if a parse above throws.
                if (dr != null) dr.Dispose();
            }
        }
        #endregion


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

            // Negative counts are treated as zero, and zero adds no top clause.
            if(top<0){ top = 0; }
            if (top>0)
            {
                selTop = " top " + top.ToString();
            }

            // An empty column list selects all columns. The filter and ordering get their keywords
            // only when they are non-empty.
            if (String.IsNullOrEmpty(col))
            {
                col = "*";
            }

            if (!String.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }

            if (!String.IsNullOrEmpty(orderby))
            {
                orderby =  " order by " + orderby;
            }

            // Example: top 20 and an orderby of "CreateTime desc", with empty col and where, give
            // "select  top 20 * from ProCompMain   order by CreateTime desc".
            string strSql = "select {3} {0} from ProCompMain {1} {2}";
            strSql = String.Format(strSql, col , where , orderby , selTop);
            
            // Only the first table of the data set is returned.
            DataTable data = ExecuteDataset(sqlConn,strSql).Tables[0];
            return data;
        }
        #endregion
    }
}
