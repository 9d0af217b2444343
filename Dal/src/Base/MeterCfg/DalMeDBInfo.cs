/*
 * Stores and reads ModMeDBInfo records in the MeDBInfo table through OLE DB, with the same set of
 * operations as the other base data classes. Writes bind the model's five fields by position and
 * run through ExecuteScalar or ExecuteNonQuery with DB.ReadAndWrite. Success is reported as at
 * least one affected row, and the new identity is returned only by Add. GetModel reads one row by
 * Id into a new model, and GetSelectList builds a select from caller text.
 * Dal.MeterCfg.DalMeDBInfo derives from this abstract class and adds its own queries.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Model.DB.MeterCfg;

namespace Dal.Base.MeterCfg
{
	/// <summary>
	/// DalMeDBInfo
	/// </summary>
	public abstract class DalMeDBInfo : MeterCfgBase
	{
        /// <summary>
        /// The parameterless constructor keeps the base defaults; the overload forwards an
        /// ESqlConnType to MeterCfgBase.
        /// </summary>
        public DalMeDBInfo() { }
        public DalMeDBInfo(ESqlConnType eSqlConnType) : base(eSqlConnType) { }
		/// <summary>
		/// Returns a new derived Dal.MeterCfg.DalMeDBInfo on each call, made with its parameterless
		/// constructor.
		/// </summary>
		public static Dal.MeterCfg.DalMeDBInfo Instance()
		{
			return new Dal.MeterCfg.DalMeDBInfo();
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public virtual int Add(string sqlConn, ModMeDBInfo model)
		{
            // SCOPE_IDENTITY in the same batch returns the Id created by this insert, which Add
            // hands back.
            string strSql = "insert into MeDBInfo ([DBName],[DBKey],[DBDiscPath],[DBAbsPath],[DBState])values"
				+"(@DBName,@DBKey,@DBDiscPath,@DBAbsPath,@DBState);select SCOPE_IDENTITY() as InsertId";

			// The order must match the placeholders in strSql, since OLE DB binds by position
			// rather than by name.
			OleDbParameter[] paras ={
					new OleDbParameter("@DBName",OleDbType.VarChar,100),
					new OleDbParameter("@DBKey",OleDbType.VarChar,50),
					new OleDbParameter("@DBDiscPath",OleDbType.VarChar,200),
					new OleDbParameter("@DBAbsPath",OleDbType.VarChar,-1),
					new OleDbParameter("@DBState",OleDbType.SmallInt,2)
			};
			paras[0].Value = model.DBName;
            paras[1].Value = model.DBKey;
            paras[2].Value = model.DBDiscPath;
            paras[3].Value = model.DBAbsPath;
			paras[4].Value = model.DBState;
			
            // A null result gives 0; otherwise the identity text, such as "42", is parsed to 42.
            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, paras);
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
		/// 增加一条数据，不返回ID
		/// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModMeDBInfo model)
		{
            string strSql = "insert into MeDBInfo ([DBName],[DBKey],[DBDiscPath],[DBAbsPath],[DBState])values"
                + "(@DBName,@DBKey,@DBDiscPath,@DBAbsPath,@DBState)";

			OleDbParameter[] paras ={
                    new OleDbParameter("@DBName",OleDbType.VarChar,100),
					new OleDbParameter("@DBKey",OleDbType.VarChar,50),
					new OleDbParameter("@DBDiscPath",OleDbType.VarChar,200),
					new OleDbParameter("@DBAbsPath",OleDbType.VarChar,-1),
					new OleDbParameter("@DBState",OleDbType.SmallInt,2)
			};
            paras[0].Value = model.DBName;
            paras[1].Value = model.DBKey;
            paras[2].Value = model.DBDiscPath;
            paras[3].Value = model.DBAbsPath;
            paras[4].Value = model.DBState;
			
            // True only if the insert reports at least one affected row.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0)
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
        public virtual bool Update(string sqlConn, ModMeDBInfo model)
		{
            string strSql = "update MeDBInfo set [DBName] = @DBName ,[DBKey] = @DBKey,[DBDiscPath] = @DBDiscPath ,[DBAbsPath] = @DBAbsPath ,[DBState] = @DBState "
				+" where [Id]=@Id";
			
			// @Id is appended last because it belongs to the where clause that closes the
			// statement.
			OleDbParameter[] paras ={
                    new OleDbParameter("@DBName",OleDbType.VarChar,100),
					new OleDbParameter("@DBKey",OleDbType.VarChar,50),
					new OleDbParameter("@DBDiscPath",OleDbType.VarChar,200),
					new OleDbParameter("@DBAbsPath",OleDbType.VarChar,-1),
					new OleDbParameter("@DBState",OleDbType.SmallInt,2),
					new OleDbParameter("@Id",OleDbType.Integer,4)
			};
            paras[0].Value = model.DBName;
            paras[1].Value = model.DBKey;
            paras[2].Value = model.DBDiscPath;
            paras[3].Value = model.DBAbsPath;
            paras[4].Value = model.DBState;
			paras[5].Value = model.Id;
            
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        /// <summary>
        /// 更新某一个字段
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="fieldName"></param>
        /// <param name="setValue"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateBitField(string sqlConn,string fieldName, bool setValue, int id)
        {
            // Trims outer brackets and doubles inner closing brackets, so "[DBState]" becomes
            // "DBState" inside the generated [..] identifier; a null name gives an empty one.
            string safeField = (fieldName ?? "").Trim('[', ']').Replace("]", "]]");
            string strSql = "update MeDBInfo set [" + safeField + "] = @SetValue where [Id]=@Id";

            // setValue is a bool but is bound to an Integer-typed parameter.
            OleDbParameter[] paras ={
					new OleDbParameter("@SetValue",OleDbType.Integer,1),
					new OleDbParameter("@Id",OleDbType.Integer,4)
			};
            paras[0].Value = setValue;
            paras[1].Value = id;
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0)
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
            string strSql = "delete from MeDBInfo where [Id]=@Id";
			
			OleDbParameter[] paras ={
					new OleDbParameter("@Id",OleDbType.Integer)
			};
			paras[0].Value = id;
            // Zero affected rows, meaning no record with that Id, gives false.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0)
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
        public virtual ModMeDBInfo GetModel(string sqlConn, int id)
		{
            string strSql = "select * from MeDBInfo where [Id]=@Id";
			
			OleDbParameter[] paras ={
					new OleDbParameter("@Id",OleDbType.Integer)
			};
			paras[0].Value = id;

			using (OleDbDataReader dr = base.ExecuteReader(sqlConn, strSql, paras))
			{
                ModMeDBInfo model = null;
				// At most one row is read; with no match, the method returns null rather than an
				// empty model.
				if (dr.Read())
				{
                    model = new ModMeDBInfo();
					if (dr["Id"] != DBNull.Value)
					{
						model.Id = int.Parse(dr["Id"].ToString());
					}
					// The four text columns use ToString without a NULL check, so a NULL becomes
					// an empty string; DBState is parsed only when present.
					model.DBName = dr["DBName"].ToString();
                    model.DBKey = dr["DBKey"].ToString();
                    model.DBDiscPath = dr["DBDiscPath"].ToString();
                    model.DBAbsPath = dr["DBAbsPath"].ToString();
					if (dr["DBState"] != DBNull.Value)
					{
						model.DBState = short.Parse(dr["DBState"].ToString());
					}

				}
                dr.Close();
				return model;
			}
		}

		/// <summary>
		/// 获得选择列表
		/// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
		{
			string strTop = "";
			// Negative top is clamped to 0, which means no TOP clause.
			if (top < 0)
			{
				top = 0;
			}
			if (top > 0)
			{
				strTop = " top "+top;
			}

            if (string.IsNullOrEmpty(col))
			{
				col = "*";
			}

            if (!string.IsNullOrEmpty(where))
                where = " where " + where;

            if (!string.IsNullOrEmpty(orderby))
                orderby = " order by " + orderby;

            // The {3} TOP text comes before the column list. For example, top 5 and col
            // "Id,DBName" give "select  top 5 Id,DBName from  MeDBInfo" with any where and order
            // by text after it.
            string strSql = string.Format("select {3} {0} from  MeDBInfo {1} {2}", col, where, orderby,strTop);
			DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
			return dt;
		}

		#endregion  BasicMethod
	}
}
