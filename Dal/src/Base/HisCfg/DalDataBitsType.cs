/*
 * Creates, reads, updates, deletes and lists rows of the DataBitsType table. Each method builds
 * SQL text and an OleDbParameter array, then passes them with the caller's connection string to
 * the inherited ExecuteScalar, ExecuteNonQuery, ExecuteReader or ExecuteDataset helpers. The
 * abstract class in Dal.Base.HisCfg holds all of the logic. The Dal.HisCfg subclass only forwards
 * its constructors, and Instance hands out that concrete type. No state is kept between calls, so
 * any method can be called on its own in any order; writes pass DBUtility.DB.ReadAndWrite, while
 * the reads call their helpers without it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

using DBUtility;
using Model.DB.HisCfg;
namespace Dal.Base.HisCfg
{
	/// <summary>
	/// 数据类型：DataBitsType 数据访问基类 (三层架构)
	/// </summary>
	public abstract class DalDataBitsType : HisCfgBase
	{
		#region 构造方法
		/// <summary>
		/// Leaves the choice of connection type to HisCfgBase's parameterless constructor.
		/// </summary>
		public DalDataBitsType() { }

		/// <summary>
		/// Hands the chosen connection type up to HisCfgBase unchanged.
		/// </summary>
		public DalDataBitsType(ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }

        /// <summary> 
        /// 返回多态对像 Dal.DataBitsType
        /// <summary>
        public static Dal.HisCfg.DalDataBitsType Instance() 
        {
            // Builds the concrete subclass through its parameterless constructor; a caller that
            // needs a specific ESqlConnType uses the other constructor directly.
            return new Dal.HisCfg.DalDataBitsType();
        }
		#endregion  成员方法
		

		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public virtual int Add(string sqlConn,ModDataBitsType model)
        {
            // The batch inserts the row and then selects SCOPE_IDENTITY(), so the scalar read back
            // is the id generated for this insert in this scope.
            string strSql = "insert into DataBitsType ([LanguageId],[TypeId],[DataBitsName])values(@LanguageId,@TypeId,@DataBitsName);select SCOPE_IDENTITY() as InsertId";
			// The array order matches the placeholder order in the SQL text; keep the two aligned
			// when a column is added or removed.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@DataBitsName", OleDbType.VarChar,100)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.DataBitsName;

            // Example: if the new row gets id 12, the scalar's text is "12" and int.Parse returns
            // 12; a null scalar returns 0 instead.
            object obj = ExecuteScalar(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return 0;
            }
            return int.Parse(obj.ToString());
		}
        /// <summary>
        /// 增加一条数据 不返回新增Id
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModDataBitsType model)
		{
            string strSql = "insert into DataBitsType ([LanguageId],[TypeId],[DataBitsName])values(@LanguageId,@TypeId,@DataBitsName)";
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@DataBitsName", OleDbType.VarChar,100)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.DataBitsName;

            // True when at least one row was inserted; no id is read back.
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
        public virtual bool Update(string sqlConn, ModDataBitsType model)
		{
			// Every column except Id is overwritten from the model, so the model must be fully
			// filled; Id only selects the row.
			string strSql="update DataBitsType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[DataBitsName] = @DataBitsName  where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@DataBitsName", OleDbType.VarChar,100),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.DataBitsName;
			parameters[3].Value = model.Id;

            // False when no row has the given Id.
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
			// Column names cannot be bound as parameters, so the name is spliced into the SQL. The
			// pattern admits one identifier of letters, digits and underscores, optionally in
			// brackets, such as Flag or [Flag]. A name with a space, dot or semicolon, or a null
			// or empty name, returns false before the database is touched.
			if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
			{
				return false;
			}
			string strSql=string.Format("update DataBitsType set {0} = @SetValue where [Id]=@Id",fieldName);
			OleDbParameter[] parameters = {
					new OleDbParameter("@SetValue", OleDbType.Integer,1),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			// With fieldName [Flag], setValue true and id 5, the statement is "update DataBitsType
			// set [Flag] = @SetValue where [Id]=@Id", with true bound to @SetValue and 5 to @Id.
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
			
			string strSql="delete from DataBitsType where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)			};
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
        public virtual ModDataBitsType GetModel(string sqlConn, int id)
		{
			
			string strSql="select * from DataBitsType where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)			};
			parameters[0].Value = id;

			using(OleDbDataReader dr=ExecuteReader(sqlConn, strSql,parameters))
			{
				ModDataBitsType model=null;
				// Only the first matching row is read; with no match the method returns null, so
				// callers must check the result.
				if (dr.Read())
				{
					model=new ModDataBitsType();
					// Numeric columns are parsed from their text only when not NULL, so a NULL
					// column leaves the model's default value.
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
					// DataBitsName is read through ToString without the DBNull check used for the
					// numeric columns.
					model.DataBitsName=dr["DataBitsName"].ToString();
				}
				dr.Close();
				return model;
			}
		}
		/// <summary>
        /// 获得数据列表 _和Dal.DataBitsType一样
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
            // A negative top is clamped to 0, and 0 adds no top clause, so every matching row
            // comes back.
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
            // The where and orderby strings are appended verbatim after their keywords, so callers
            // pass only the condition and the sort expression, such as Id desc.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // The {3} slot puts top before the column list; top 10, col Id, where LanguageId=1 and
            // orderby Id desc give "select  top 10 Id from DataBitsType  where LanguageId=1  order
            // by Id desc".
            string SQLString = string.Format("select {3} {0} from DataBitsType {1} {2}", col, where, orderby, szTop);
            // Only the first table of the returned DataSet is used.
            DataTable dt = ExecuteDataset(sqlConn, SQLString).Tables[0];
            return dt;
        }
		#endregion  成员方法

	}

}
namespace Dal.HisCfg
{
	/// <summary>
	/// 数据类型：Dal.DataBitsType 数据访问类(增删改查)
	/// </summary>
	public class DalDataBitsType:Dal.Base.HisCfg.DalDataBitsType
    {
        /// <summary>
        /// Adds no members; it gives Instance and callers a non-abstract type that carries the base
        /// class's logic.
        /// </summary>
        public DalDataBitsType(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }

		public DalDataBitsType() { }
	}
}
