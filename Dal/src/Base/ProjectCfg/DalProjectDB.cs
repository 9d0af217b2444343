/*
 * Reads and writes rows of the ProjectDB table through OleDb, with each method building one SQL
 * statement and a parameter array, filling the parameters from a ModProjectDB model or from
 * arguments, and handing them with the caller's connection string to the execute helpers inherited
 * from ProjectCfgBase. Write methods turn the helper's result into an ID or a success flag, and
 * GetModel maps one reader row back into a model. The class keeps no state of its own, so calls
 * can come in any order. GetSelectList composes its query from caller-supplied text fragments
 * instead of parameters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

using DBUtility;
using Model.DB.ProjectCfg;
namespace Dal.Base.ProjectCfg
{
	/// <summary>
	/// 数据类型：ProjectDB 数据访问基类 (三层架构)
	/// </summary>
	public abstract class DalProjectDB : ProjectCfgBase
	{
		#region 构造方法
		public DalProjectDB() { }

		/// <summary>
		/// The connection type is only forwarded to the base class, which owns how it is used.
		/// </summary>
		public DalProjectDB(ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }

         /// <summary> 
        /// 返回多态对像 Dal.ProjectDB
        /// <summary>
        public static Dal.ProjectCfg.DalProjectDB Instance() 
        {
            // The object returned is the class of the same name in the Dal.ProjectCfg namespace,
            // not this abstract base, so callers get whatever overrides that type defines.
            return new Dal.ProjectCfg.DalProjectDB();
        }
        #endregion  成员方法

		#region  成员方法

		/// <summary>
		/// 增加一条数据并返回新增数据的ID
		/// </summary>
        public virtual int Add(string sqlConn,ModProjectDB model)
        {
            // The trailing select @@IDENTITY makes the batch return the new row's key as its
            // scalar result, which is what Add returns.
            string strSql = "insert into ProjectDB ([ProjectMainId],[DBName],[DBDiscPath],[DBAbsPath],[DBKey],[DBType],[DBCreateTime],[CreateTime],[ModifyTime],[DBState],[IsEvent])values(@ProjectMainId,@DBName,@DBDiscPath,@DBAbsPath,@DBKey,@DBType,@DBCreateTime,@CreateTime,@ModifyTime,@DBState,@IsEvent);select @@IDENTITY";
			// OleDb binds parameters by position rather than by name, so this array must stay in
			// the same order as the placeholders in the SQL above; reordering either one silently
			// swaps column values.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProjectMainId", OleDbType.Integer,4),
					new OleDbParameter("@DBName", OleDbType.VarChar),
					new OleDbParameter("@DBDiscPath", OleDbType.VarChar,200),
					new OleDbParameter("@DBAbsPath", OleDbType.VarChar),
					new OleDbParameter("@DBKey", OleDbType.VarChar,100),
					new OleDbParameter("@DBType", OleDbType.SmallInt,2),
					new OleDbParameter("@DBCreateTime", OleDbType.VarChar),
					new OleDbParameter("@CreateTime", OleDbType.VarChar),
					new OleDbParameter("@ModifyTime", OleDbType.VarChar),
					new OleDbParameter("@DBState", OleDbType.SmallInt,2),
					new OleDbParameter("@IsEvent", OleDbType.SmallInt,2)};
			
			parameters[0].Value = model.ProjectMainId;
			parameters[1].Value = model.DBName;
			parameters[2].Value = model.DBDiscPath;
			parameters[3].Value = model.DBAbsPath;
			parameters[4].Value = model.DBKey;
			parameters[5].Value = model.DBType;
			parameters[6].Value = model.DBCreateTime;
			parameters[7].Value = model.CreateTime;
			parameters[8].Value = model.ModifyTime;
			parameters[9].Value = model.DBState;
			parameters[10].Value = model.IsEvent;

            // A null scalar is reported as 0, so callers treat 0 as no ID; any non-null value must
            // parse as an int, otherwise int.Parse throws.
            object obj = ExecuteScalar(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return 0;
            }
            return int.Parse(obj.ToString());
		}
        /// <summary>
        /// 增加一条数据，不返回新增ID
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModProjectDB model)
		{
			// Unlike Add, this statement leaves out IsEvent, so that column gets whatever default
			// the table gives it, and the dates are bound as Date rather than VarChar.
			string strSql="insert into ProjectDB ([ProjectMainId],[DBName],[DBDiscPath],[DBAbsPath],[DBKey],[DBType],[DBCreateTime],[CreateTime],[ModifyTime],[DBState])values(@ProjectMainId,@DBName,@DBDiscPath,@DBAbsPath,@DBKey,@DBType,@DBCreateTime,@CreateTime,@ModifyTime,@DBState)";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProjectMainId", OleDbType.Integer,4),
					new OleDbParameter("@DBName", OleDbType.VarChar,100),
					new OleDbParameter("@DBDiscPath", OleDbType.VarChar,200),
					new OleDbParameter("@DBAbsPath", OleDbType.VarChar,-1),
					new OleDbParameter("@DBKey", OleDbType.VarChar,100),
					new OleDbParameter("@DBType", OleDbType.SmallInt,2),
					new OleDbParameter("@DBCreateTime", OleDbType.Date),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ModifyTime", OleDbType.Date),
					new OleDbParameter("@DBState", OleDbType.SmallInt,2)};
			
			parameters[0].Value = model.ProjectMainId;
			parameters[1].Value = model.DBName;
			parameters[2].Value = model.DBDiscPath;
			parameters[3].Value = model.DBAbsPath;
			parameters[4].Value = model.DBKey;
			parameters[5].Value = model.DBType;
			parameters[6].Value = model.DBCreateTime;
			parameters[7].Value = model.CreateTime;
			parameters[8].Value = model.ModifyTime;
			parameters[9].Value = model.DBState;

            // Success means at least one row was affected; a failed or empty insert returns false.
            if (ExecuteNonQuery(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新数据状态
		/// </summary>
        public virtual bool UpdateEvent(string sqlConn, int isEvent, int Id)
		{
			// Changes only IsEvent, the one column that Update leaves alone, so the two methods do
			// not overwrite each other's fields.
			string strSql="update ProjectDB set [IsEvent] = @IsEvent  where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@IsEvent", OleDbType.Integer,4),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
            parameters[0].Value = isEvent;
			parameters[1].Value = Id;

            if (ExecuteNonQuery(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public virtual bool Update(string sqlConn, ModProjectDB model)
		{
			// Every column except Id and IsEvent is overwritten from the model, so a partly filled
			// model replaces stored values with its defaults.
			string strSql="update ProjectDB set [ProjectMainId] = @ProjectMainId ,[DBName] = @DBName ,[DBDiscPath] = @DBDiscPath,[DBAbsPath] = @DBAbsPath, [DBKey] = @DBKey ,[DBType] = @DBType ,[DBCreateTime] = @DBCreateTime ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[DBState] = @DBState  where [Id]=@Id";
			// Id comes last here because it is the last placeholder, in the where clause;
			// positional binding requires this.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProjectMainId", OleDbType.Integer,4),
					new OleDbParameter("@DBName", OleDbType.VarChar,100),
					new OleDbParameter("@DBDiscPath", OleDbType.VarChar,200),
					new OleDbParameter("@DBAbsPath", OleDbType.VarChar,-1),
					new OleDbParameter("@DBKey", OleDbType.VarChar,100),
					new OleDbParameter("@DBType", OleDbType.SmallInt,2),
					new OleDbParameter("@DBCreateTime", OleDbType.Date),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ModifyTime", OleDbType.Date),
					new OleDbParameter("@DBState", OleDbType.SmallInt,2),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			parameters[0].Value = model.ProjectMainId;
			parameters[1].Value = model.DBName;
			parameters[2].Value = model.DBDiscPath;
			parameters[3].Value = model.DBAbsPath;
			parameters[4].Value = model.DBKey;
			parameters[5].Value = model.DBType;
			parameters[6].Value = model.DBCreateTime;
			parameters[7].Value = model.CreateTime;
			parameters[8].Value = model.ModifyTime;
			parameters[9].Value = model.DBState;
			parameters[10].Value = model.Id;

            // Returns false when no row has the model's Id, as well as when nothing changed.
            if (ExecuteNonQuery(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 更新某一字段，位字段（BIT）
		/// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
		{
			// The column name cannot be a parameter and is pasted into the SQL, so only a plain
			// identifier with optional square brackets is accepted; "IsEvent" or "[DBState]" pass,
			// while "Id; delete" or an empty string return false before any query runs.
			if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
			{
				return false;
			}
			string strSql=string.Format("update ProjectDB set {0} = @SetValue where [Id]=@Id",fieldName);
			OleDbParameter[] parameters = {
					new OleDbParameter("@SetValue", OleDbType.Integer,1),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			// The bool is sent as the value of an Integer parameter, leaving the provider to
			// convert it for the bit column.
			parameters[0].Value = setValue;
			parameters[1].Value = id;

            if (ExecuteNonQuery(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters) > 0)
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
			
			// Returns true only when a row with this id existed and was removed.
			string strSql="delete from ProjectDB where [id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
			parameters[0].Value = id;

            if (ExecuteNonQuery(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public virtual ModProjectDB GetModel(string sqlConn, int id)
		{
			
			string strSql="select * from ProjectDB where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)			};
			parameters[0].Value = id;

			// The reader is closed explicitly and also disposed by the using block, so the
			// connection work ends before the model is returned.
			using(OleDbDataReader dr=ExecuteReader(sqlConn, strSql,parameters))
			{
				// Stays null when no row matches, which is how callers learn the id is unknown.
				ModProjectDB model=null;
				if (dr.Read())
				{
					model=new ModProjectDB();
					if(dr["Id"]!=DBNull.Value)
					{
						// Numeric columns go through ToString and Parse and are skipped when null,
						// so null columns keep the model's default values.
						model.Id=int.Parse(dr["Id"].ToString());
					}
					if(dr["ProjectMainId"]!=DBNull.Value)
					{
						model.ProjectMainId=int.Parse(dr["ProjectMainId"].ToString());
					}
					// These text columns are read without a null check; DBNull converts to an
					// empty string, so a null column becomes "".
					model.DBName=dr["DBName"].ToString();
					model.DBDiscPath=dr["DBDiscPath"].ToString();
					model.DBAbsPath=dr["DBAbsPath"].ToString();
					model.DBKey=dr["DBKey"].ToString();
					if(dr["DBType"]!=DBNull.Value)
					{
						model.DBType=short.Parse(dr["DBType"].ToString());
					}
					if(dr["DBCreateTime"]!=DBNull.Value)
					{
						// Date columns are kept as text, so their format follows the culture the
						// code runs under.
						model.DBCreateTime=dr["DBCreateTime"].ToString();
					}
					if(dr["CreateTime"]!=DBNull.Value)
					{
						model.CreateTime=dr["CreateTime"].ToString();
					}
					if(dr["ModifyTime"]!=DBNull.Value)
					{
						model.ModifyTime=dr["ModifyTime"].ToString();
					}
					if(dr["DBState"]!=DBNull.Value)
					{
						model.DBState=short.Parse(dr["DBState"].ToString());
					}
				}
				dr.Close();
				return model;
			}
		}

		/// <summary>
        /// 获得数据列表 _和Dal.ProjectDB一样
        /// 
        /// </summary>
        /// <param name="top">取前几条，0=全取</param>
        /// <param name="col">要提取的字段</param>
        /// <param name="where">查询条件</param>
        /// <param name="orderby">要不要排序，比如：order by id desc </param>
        /// <returns></returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string szTop = "";
            // A negative count is clamped to 0, and 0 adds no top clause, which returns every row.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                szTop = " top " + top.ToString();
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // The where and order by keywords are added here, so callers pass only the condition
            // and the sort list, inserted verbatim as SQL text.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // Example: top 5, col "Id,DBName", where "DBState=1" and orderby "Id desc" yield
            // "select  top 5 Id,DBName from ProjectDB  where DBState=1  order by Id desc"; the
            // extra spaces are harmless.
            string SQLString = string.Format("select {3} {0} from ProjectDB {1} {2}", col, where, orderby, szTop);
            // Only the first table of the returned DataSet is used, since the statement produces a
            // single result set.
            DataTable dt = ExecuteDataset(sqlConn, SQLString).Tables[0];
            return dt;
        }
		#endregion  成员方法
    }
}
