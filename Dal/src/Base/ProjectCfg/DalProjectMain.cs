/*
 * Stores, changes, deletes and reads rows of the ProjectMain table. Each method builds an SQL
 * statement, fills OleDb parameters from a ModProjectMain model or plain arguments, and runs it
 * through the base class's execute helpers on the connection string the caller passes. Writes
 * report success when at least one row was affected, while Add returns the new row's identity
 * instead. Rows are picked by Id, by State value, or by the ShmPath and ShmKey pair, and
 * UpdateState changes every row. No instance state is kept between calls, so the methods can be
 * called in any order.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace Dal.Base.ProjectCfg
{
    /// <summary>
    /// 数据访问类:ProjectMain
    /// </summary>
    public abstract class DalProjectMain : ProjectCfgBase
    {
        /// <summary>
        /// 默认SQLite
        /// </summary>
        public DalProjectMain() : base() 
        {
        }
        /// <summary>
        /// 设置SQLite/SQLServer类型
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalProjectMain(ESqlConnType eSqlConnType) : base(eSqlConnType) 
        {
        }
        /// <summary>
        /// 实例化
        /// </summary>
        /// <returns></returns>
        public static Dal.ProjectCfg.DalProjectMain Instance()
        {
            // Builds the concrete DalProjectMain from the Dal.ProjectCfg namespace through its
            // parameterless constructor; each call returns a new object.
            return new Dal.ProjectCfg.DalProjectMain();
        }
        #region  add

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn,Model.DB.ProjectCfg.ModProjectMain model)
        {
            // The trailing select @@IDENTITY makes the scalar result the identity value generated
            // by this insert, so Add returns the new row's Id.
            string strSql = "insert into ProjectMain ([ProName],[ShmPath],[ShmKey],[CreateTime],[ModifyTime],[State])" +
                            "values(@ProName,@ShmPath,@ShmKey,@CreateTime,@ModifyTime,@State);select @@IDENTITY";
            // Parameters are listed in the same order as their placeholders in the statement, and
            // the Value assignments below index into this array by that position.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@ProName", OleDbType.VarChar,      100),
                    new OleDbParameter("@ShmPath", OleDbType.VarChar,           -1),
                    new OleDbParameter("@ShmKey",   OleDbType.VarChar,     100)    ,  
                     new OleDbParameter("@CreateTime", OleDbType.Date),
                     new OleDbParameter("@ModifyTime", OleDbType.Date),
                    new OleDbParameter("@State",  OleDbType.Integer,2) };
            parameters[0].Value = model.ProName;
            parameters[1].Value =model.ShmPath;
            parameters[2].Value =model.ShmKey;
            parameters[3].Value = model.CreateTime;
            parameters[4].Value = model.ModifyTime;
            parameters[5].Value = model.State;

            // A null scalar means no identity came back, and Add reports it as 0. Otherwise the
            // value is parsed through its text, so an identity of 17 becomes "17" and then 17.
            object obj = ExecuteScalar(sqlConn, strSql,DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }
        /// <summary>
        /// 增加一条数据 并且没有返回值
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.ProjectCfg.ModProjectMain model)
        {
            // Same insert as Add but without the identity query, so only the affected row count is
            // available.
            string strSql = "insert into ProjectMain ([ProName],[ShmPath],[ShmKey],[CreateTime],[ModifyTime],[State])" +
                            "values(@ProName,@ShmPath,@ShmKey,@CreateTime,@ModifyTime,@State)";
            OleDbParameter[] parameters = {
                    new OleDbParameter("@ProName", OleDbType.VarChar,      100),
                    new OleDbParameter("@ShmPath", OleDbType.VarChar,           -1),
                    new OleDbParameter("@ShmKey",   OleDbType.VarChar,     100)    ,  
                     new OleDbParameter("@CreateTime", OleDbType.Date),
                     new OleDbParameter("@ModifyTime", OleDbType.Date),
                    new OleDbParameter("@State",  OleDbType.Integer,2) };


            parameters[0].Value = model.ProName;
            parameters[1].Value = model.ShmPath;
            parameters[2].Value = model.ShmKey;
            parameters[3].Value = model.CreateTime;
            parameters[4].Value = model.ModifyTime;
            parameters[5].Value = model.State;
            // One inserted row gives a count of 1 and true; a count of 0 gives false.
            if (ExecuteNonQuery(sqlConn,strSql,DB.ReadAndWrite,parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  add
        #region  update

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn,Model.DB.ProjectCfg.ModProjectMain model)
        {
            // Overwrites every column, CreateTime included, of the row whose Id equals model.Id.
            // Callers must therefore fill the whole model, not just the changed fields.
            string strSql = "update ProjectMain set [ProName] = @ProName , [ShmPath] = @ShmPath ,[ShmKey] = @ShmKey ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[State] = @State " +
                " where [Id]=@Id";
            OleDbParameter[] parameters = {
                     new OleDbParameter("@ProName", OleDbType.VarChar,      100),
                    new OleDbParameter("@ShmPath", OleDbType.VarChar,           -1),
                    new OleDbParameter("@ShmKey",   OleDbType.VarChar,     100)    ,  
                     new OleDbParameter("@CreateTime", OleDbType.Date),
                     new OleDbParameter("@ModifyTime", OleDbType.Date),
                    new OleDbParameter("@State",  OleDbType.Integer,2),
                    new OleDbParameter("@Id", OleDbType.Integer,4) };
            parameters[0].Value = model.ProName;
            parameters[1].Value = model.ShmPath;
            parameters[2].Value = model.ShmKey;
            parameters[3].Value = model.CreateTime;
            parameters[4].Value = model.ModifyTime;
            parameters[5].Value = model.State;
            parameters[6].Value = model.Id;
            // Returns false when no row has that Id, so the result also tells whether the row
            // existed.
            if (ExecuteNonQuery(sqlConn,strSql,DB.ReadAndWrite,parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  update
        #region  delete
        /// <summary>
        /// 删除工程.
        /// </summary>
        /// <param name="Sate">状态.</param>
        /// <returns></returns>
        public virtual bool DeleteTempro(string sqlConn,int Sate)
        {

            // Removes every row whose State equals the argument, not a single row, even though the
            // placeholder is named @ID.
            string strSql = "delete from ProjectMain where [state]=@ID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = Sate;


            // True if at least one row with that State was removed; false when none matched.
            if (ExecuteNonQuery(sqlConn,strSql,DB.ReadAndWrite,parameters) > 0)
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
        public virtual bool Delete(string sqlConn,int id)
        {
            
            // Deletes at most the rows matching this Id; returns false if the Id is not present.
            string strSql = "delete from ProjectMain where [ID]=@ID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = id;


            if (ExecuteNonQuery(sqlConn,strSql,DB.ReadAndWrite,parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  delete
        #region  other
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual Model.DB.ProjectCfg.ModProjectMain GetModel(string sqlConn,int id)
        {

            string strSql = "select * from ProjectMain where [Id]=@Id";
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)		};
            parameters[0].Value = id;

            // The reader is disposed by the using block even if mapping a column throws.
            using (OleDbDataReader dr = ExecuteReader(sqlConn,strSql,parameters))
            {
                Model.DB.ProjectCfg.ModProjectMain model = null;
                // Only the first row is read; if the query returns no row the method returns null.
                if (dr.Read())
                {
                    model = new Model.DB.ProjectCfg.ModProjectMain();
                    // Numeric columns are checked for DBNull before int.Parse, because a DBNull
                    // converts to an empty string, which int.Parse rejects.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(dr["Id"].ToString());
                    }
                    // Text columns are copied without a null check; a DBNull here becomes an empty
                    // string through ToString.
                    model.ProName = dr["ProName"].ToString();
                    model.ShmPath = dr["ShmPath"].ToString();
                    model.ShmKey = dr["ShmKey"].ToString();
                    if (dr["CreateTime"] != DBNull.Value)
                    {
                        // The date is kept in the model as text, in the format its ToString gives.
                        model.CreateTime = dr["CreateTime"].ToString();
                    }
                    if (dr["ModifyTime"] != DBNull.Value)
                    {
                        model.ModifyTime = dr["ModifyTime"].ToString();
                    }
                    if (dr["State"] != DBNull.Value)
                    {
                        model.State = int.Parse(dr["State"].ToString());
                    }

                }
                dr.Close();
                return model;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn,int top, string col, string where, string orderby)
        {
            string strTop = "";
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top "+top.ToString();
            }
            // An empty or null column list falls back to all columns.
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // Where and orderby are raw SQL fragments placed into the statement text as given, so
            // they must already be valid SQL. For example, where "State=1" and orderby "Id desc"
            // produce "select  * from ProjectMain  where State=1  order by Id desc".
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }
            string strSql = string.Format("select  {0} from ProjectMain {1} {2}" , col,where ,orderby );
            // Only the first table of the returned DataSet is used; the single select statement
            // yields one table.
            DataTable dt=ExecuteDataset(sqlConn,strSql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 更新一条数据 通过路径和共享内存key
        /// </summary>
        /// <param name="sqlConn">数据库连接</param>
        /// <param name="model">model</param>
        /// <returns></returns>
        public virtual bool UpdateByPathAndKey(string sqlConn, Model.DB.ProjectCfg.ModProjectMain model)
        {
            // Rows are matched on the model's current ShmPath and ShmKey, so those two SET clauses
            // write back the values they were matched on. Every other column, SelectState
            // included, is overwritten on all matching rows.
            string strSql = "update ProjectMain set [ProName] = @ProName , [ShmPath] = @ShmPath ,[ShmKey] = @ShmKey ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[State] = @State, [SelectState] = @SelectState " +
                " where [ShmPath]=@WhereShmPath and [ShmKey]=@WhereShmKey";
            OleDbParameter[] parameters = {
                     new OleDbParameter("@ProName", OleDbType.VarChar,      100),
                    new OleDbParameter("@ShmPath", OleDbType.VarChar,           -1),
                    new OleDbParameter("@ShmKey",   OleDbType.VarChar,     100)    ,  
                     new OleDbParameter("@CreateTime", OleDbType.Date),
                     new OleDbParameter("@ModifyTime", OleDbType.Date),
                    new OleDbParameter("@State",  OleDbType.Integer,2),
                     new OleDbParameter("@SelectState",  OleDbType.Integer,2),
                    new OleDbParameter("@WhereShmPath", OleDbType.VarChar,      -1),
                    new OleDbParameter("@WhereShmKey",  OleDbType.VarChar,     100)};
            parameters[0].Value = model.ProName;
            parameters[1].Value = model.ShmPath;
            parameters[2].Value = model.ShmKey;
            parameters[3].Value = model.CreateTime;
            parameters[4].Value = model.ModifyTime;
            parameters[5].Value = model.State;
            parameters[6].Value = model.SelectState;
            // A null path or key is passed as DBNull. Under standard SQL, a comparison with NULL
            // is never true, so such a model matches no row and the method returns false.
            parameters[7].Value = (object)model.ShmPath ?? DBNull.Value;
            parameters[8].Value = (object)model.ShmKey ?? DBNull.Value;
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新启用停用状态
        /// </summary>
        /// <param name="SelectState"></param>
        /// <returns></returns>
        public virtual bool UpdateState(string sqlConn, int SelectState)
        {
            // There is no where clause, so SelectState is set to the same value on every row of
            // the table. The value is placed into the text as a number, so no parameter array is
            // passed.
            string strSql = "update ProjectMain set SelectState = "+SelectState;
            // True when the table has at least one row; an empty table gives false.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  other
    }
   
}
