/*
 * Runs insert, update, delete, single-row and list queries against the CommParaType table through
 * the HisCfgBase helpers ExecuteScalar, ExecuteNonQuery, ExecuteReader and ExecuteDataset, which
 * take the connection string on every call. Each method builds fixed SQL text and OleDb parameters
 * filled from a ModCommParaType model or an id. It then turns the helper's result into a new Id, a
 * bool, a model or a DataTable. The base class is abstract, so objects come from the member-less
 * Dal.HisCfg.DalCommParaType subclass, and no state is kept between calls.
 */
using System;
using System.Data;
using Assistant;
using DB = Dal.Assist.DB;

namespace Dal.Base.HisCfg
{
	/// <summary>
	/// 数据访问类:CommParaType
	/// </summary>
    public abstract class DalCommParaType:HisCfgBase
	{
		public DalCommParaType() { }

        public DalCommParaType(ESqlConnType eSqlConnType)
            : base(eSqlConnType){ }

        /// <summary>
        /// Builds a new object with the parameterless constructor on every call, so callers never
        /// share an instance.
        /// </summary>
        public static Dal.HisCfg.DalCommParaType Instance()
        {
            return new Dal.HisCfg.DalCommParaType();
        }


		#region 方法

		/// <summary>
        /// 增加一条数据,并返回增加的数据的ID
		/// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModCommParaType model)
		{
			// The batch inserts and then selects SCOPE_IDENTITY in the same scope, so
			// ExecuteScalar returns the Id just generated for this row.
			string strSql=@"insert into CommParaType ([LanguageId],[TypeId],[CommParaName])values(@LanguageId,@TypeId,@CommParaName);select SCOPE_IDENTITY() as InsertId";
            // OleDb binds parameters by position, not by name, so this array must keep the same
            // order as the placeholders in the SQL text.
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@LanguageId", System.Data.OleDb.OleDbType.Integer,2),
					new System.Data.OleDb.OleDbParameter("@TypeId", System.Data.OleDb.OleDbType.Integer,2),
					new System.Data.OleDb.OleDbParameter("@CommParaName", System.Data.OleDb.OleDbType.VarChar,100)
                                          };
            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.CommParaName;
            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite,parameters);
			// A null scalar gives 0. Otherwise the value is parsed from its text, so an identity
			// of 57 becomes "57" and then 57.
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
        /// 增加一条数据,并不返回增加的数据的ID
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModCommParaType model)
        {
            string strSql = @"insert into CommParaType ([LanguageId],[TypeId],[CommParaName])values(@LanguageId,@TypeId,@CommParaName)";
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@LanguageId", System.Data.OleDb.OleDbType.Integer,2),
					new System.Data.OleDb.OleDbParameter("@TypeId", System.Data.OleDb.OleDbType.Integer,2),
					new System.Data.OleDb.OleDbParameter("@CommParaName", System.Data.OleDb.OleDbType.VarChar,100)
                                          };
            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.CommParaName;
            // Reports success when at least one row was inserted.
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
		/// 更新一条数据
		/// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModCommParaType model)
		{
			// Id is last in the parameter array because it is the last placeholder in the
			// statement.
			string strSql=@"update CommParaType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[CommParaName] = @CommParaName  where [Id]=@Id";
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@LanguageId", System.Data.OleDb.OleDbType.Integer,2),
					new System.Data.OleDb.OleDbParameter("@TypeId", System.Data.OleDb.OleDbType.Integer,2),
					new System.Data.OleDb.OleDbParameter("@CommParaName", System.Data.OleDb.OleDbType.VarChar,100),
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer,4)
                                          };
            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.CommParaName;
            parameters[3].Value = model.Id;
            // False means no row had the given Id.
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
        /// 设置或取消某一个bool字段的值true/false
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // The field name is pasted into the SQL, so only one word of letters, digits or
            // underscores is accepted, with optional brackets, such as IsUsed or [IsUsed]. Null or
            // any other text returns false without a database call.
            if (!System.Text.RegularExpressions.Regex.IsMatch(fieldName ?? "", @"^\[?\w+\]?$"))
            {
                return false;
            }
            string strSql = string.Format(@"update CommParaType set {0} = @SetValue where [Id]=@Id", fieldName);
            System.Data.OleDb.OleDbParameter[] parameters = {
                                        new System.Data.OleDb.OleDbParameter("@SetValue", System.Data.OleDb.OleDbType.Integer,1),
					                    new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer,4) };
            parameters[0].Value = setValue;
            parameters[1].Value = id;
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
		/// 删除一条数据
		/// </summary>
        public virtual bool Delete(string sqlConn, int id)
		{
			
			string strSql=@"delete from CommParaType where [Id]=@Id";
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)			};
            parameters[0].Value = id;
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
		/// 得到一个对象实体
		/// </summary>
        public virtual Model.DB.HisCfg.ModCommParaType GetModel(string sqlConn, int id)
		{
			
			string strSql="select * from CommParaType where [Id]=@Id";
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)			};
            parameters[0].Value = id;
            // The using block disposes the reader even if reading the row throws.
            using (System.Data.OleDb.OleDbDataReader dr = ExecuteReader(sqlConn, strSql, parameters))
			{
                Model.DB.HisCfg.ModCommParaType model = null;
				// Only the first matching row is read. When nothing matches, the method returns
				// null.
				if(dr.Read())
				{
                    model = new Model.DB.HisCfg.ModCommParaType();
					// Null columns leave the model's default values. Non-null values are parsed
					// from their text form.
					if(dr["Id"]!=DBNull.Value)
					{
                        model.Id=int.Parse(dr["Id"].ToString());
					}
					if(dr["LanguageId"]!=DBNull.Value)
					{
                        model.LanguageId=short.Parse(dr["LanguageId"].ToString());
					}
					if(dr["TypeId"]!=DBNull.Value)
					{
                        model.TypeId=short.Parse(dr["TypeId"].ToString());
					}
                    // A null name becomes an empty string, because DBNull converts to empty text.
                    model.CommParaName = dr["CommParaName"].ToString();
				}
				dr.Close();
				return model;
			}
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string strTop = "";
            string strCol = col;
            string strWhere = "";
            string strOrder = "";
            // A negative top is clamped to 0, and 0 means no TOP clause, so every row is returned.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top.ToString();
            }
            // An empty or null column list selects all columns.
            if (string.IsNullOrEmpty(col))
            {
                strCol = "*";
            }
            // The where and orderby texts go into the SQL as given, so callers pass the condition
            // without the WHERE or ORDER BY keyword.
            if (!string.IsNullOrEmpty(where))
            {
                strWhere = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                strOrder = " order by " + orderby;
            }
            // Placeholder {3} comes first so TOP sits before the columns. For example, top 5, col
            // "Id", where "TypeId=1" and orderby "Id" produce "select  top 5 Id from CommParaType
            // where TypeId=1  order by Id".
            string strSql = string.Format(@"select {3} {0} from CommParaType {1} {2}", strCol, strWhere, strOrder, strTop);
            // Only the first table of the returned DataSet is passed back.
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }
		#endregion
	}
}
namespace Dal.HisCfg
{
    /// <summary>
    /// Adds no members and only forwards both constructors, which makes the abstract base class
    /// usable.
    /// </summary>
    public class DalCommParaType : Dal.Base.HisCfg.DalCommParaType
    {
        public DalCommParaType(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType) {}
        public DalCommParaType() { }
    }
}
