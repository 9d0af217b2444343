/*
 * Reads and writes rows of the RecType table, each carrying a language Id, a type Id, a type code
 * and a type name, and maps them to and from ModRecType objects. Instance returns the concrete
 * Dal.HisCfg.DalRecType, because this class is abstract. Every method builds its command text,
 * fills OleDb parameters from the model or its arguments, and hands both to an Execute helper of
 * HisCfgBase together with the caller's connection string. Insert, update and delete report row
 * counts as bool, except Add, which returns the new Id.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Dal.Base;
namespace Dal.Base.HisCfg
{
	/// <summary>
	/// 数据访问抽象基础类
	/// </summary>
	public abstract class DalRecType:HisCfgBase
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public DalRecType()
        {
            
        }

        /// <summary>
        /// 多态构造函数
        /// </summary>
        public DalRecType(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {

        }

		/// <summary>
		/// Creates a new concrete instance on each call; nothing is cached.
		/// </summary>
		public static Dal.HisCfg.DalRecType Instance()
		{
			return new Dal.HisCfg.DalRecType();
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public virtual int Add(string sqlConn, Model.DB.HisCfg.ModRecType model)
		{
			// The statement is an insert followed by SCOPE_IDENTITY() in the same batch, so
			// ExecuteScalar yields the Id of this row and no second round trip is needed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into RecType ");
			strSql.Append("([LanguageId],[TypeId],[TypeCode],[TypeName])");
			strSql.Append("values");
			strSql.Append("(@LanguageId,@TypeId,@TypeCode,@TypeName);");
            strSql.Append("select SCOPE_IDENTITY() as InsertId");
			// The four parameters are bound by position under OleDb. Reordering them without
			// reordering the placeholders would put the type code into another column.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.Integer,2),
					new OleDbParameter("@TypeId", OleDbType.Integer,4),
					new OleDbParameter("@TypeCode", OleDbType.VarChar,50),
					new OleDbParameter("@TypeName", OleDbType.VarChar,100)};
		    parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.TypeCode;
			parameters[3].Value = model.TypeName;
            object obj = ExecuteScalar(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters);
            // A null scalar returns 0. Otherwise the text of the identity value, for example "42",
            // is parsed to 42.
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
        /// 插入一条数据，无返回
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModRecType model)
        {
        	StringBuilder strSql=new StringBuilder();
        	strSql.Append("insert into RecType ");
            strSql.Append("([LanguageId],[TypeId],[TypeCode],[TypeName])");
        	strSql.Append("values");
			strSql.Append("(@LanguageId,@TypeId,@TypeCode,@TypeName)");
		    OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.Integer,2),
					new OleDbParameter("@TypeId", OleDbType.Integer,4),
					new OleDbParameter("@TypeCode", OleDbType.VarChar,50),
					new OleDbParameter("@TypeName", OleDbType.VarChar,100)};
		    parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.TypeCode;
			parameters[3].Value = model.TypeName;
		    // Succeeds when the insert affected at least one row; the caller gets no Id.
		    if (ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters) > 0)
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
		public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModRecType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update RecType set ");
			strSql.Append("[LanguageId] = @LanguageId ,");
			strSql.Append("[TypeId] = @TypeId ,");
			strSql.Append("[TypeCode] = @TypeCode ,");
			strSql.Append("[TypeName] = @TypeName  ");
			strSql.Append(" where [Id]=@Id ");
			// The five parameters follow the order of the placeholders, so @Id stays last. A model
			// whose Id matches no row makes the method return false.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.Integer,2),
					new OleDbParameter("@TypeId", OleDbType.Integer,4),
					new OleDbParameter("@TypeCode", OleDbType.VarChar,50),
					new OleDbParameter("@TypeName", OleDbType.VarChar,100),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.TypeCode;
			parameters[3].Value = model.TypeName;
			parameters[4].Value = model.Id;
			if (ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

	    /// <summary>
	    /// 更新一个bit字段
	    /// </summary>
	    public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
	    {
            // Because fieldName is formatted straight into the statement, only a single word,
            // optionally in brackets, is allowed. For example, "Enabled" or "[Enabled]" runs the
            // update, while an empty name or "Enabled, TypeId" returns false at once.
            if (string.IsNullOrEmpty(fieldName) || !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
            {
                return false;
            }
            string strSql = string.Format("update RecType set {0} = @SetValue where [Id]=@Id ", fieldName);
            OleDbParameter[] parameters = 
            {
                new OleDbParameter("@SetValue", OleDbType.Integer,1),
                new OleDbParameter("@Id", OleDbType.Integer,4)
            };
            parameters[0].Value = setValue;
            parameters[1].Value = id;
            if (ExecuteNonQuery(sqlConn, strSql, Dal.Base.DB.ReadAndWrite, parameters) > 0)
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from RecType ");
			strSql.Append(" where [Id]=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameters[0].Value = id;
			// Returns true only if a row with this Id existed and was removed.
			if (ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 获得数据实体
		/// </summary>
		public virtual Model.DB.HisCfg.ModRecType GetModel(string sqlConn, int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from RecType ");
			strSql.Append(" where [Id]=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameters[0].Value = id;
			OleDbDataReader dbReader= ExecuteReader(sqlConn, strSql.ToString(), parameters);
			try
			{
				Model.DB.HisCfg.ModRecType model=null;
				// Only the first row is mapped, and no match returns null. LanguageId is parsed as
				// a short and the other numeric columns as int, each only when not DBNull.
				// TypeCode and TypeName use ToString, so NULL values become empty strings.
				if (dbReader.Read())
				{
					model=new Model.DB.HisCfg.ModRecType();
					if (dbReader["Id"] != DBNull.Value)
					{
						model.Id=int.Parse(dbReader["Id"].ToString());
					}
					if (dbReader["LanguageId"] != DBNull.Value)
					{
						model.LanguageId=short.Parse(dbReader["LanguageId"].ToString());
					}
					if (dbReader["TypeId"] != DBNull.Value)
					{
						model.TypeId=int.Parse(dbReader["TypeId"].ToString());
					}
					model.TypeCode=dbReader["TypeCode"].ToString();
					model.TypeName=dbReader["TypeName"].ToString();
				}
				// Closing here and disposing in finally releases the reader also when a parse
				// throws.
				dbReader.Close();
				return model;
			}
			finally
			{
				if(dbReader != null)
				{
					dbReader.Dispose();
				}
			}
		}

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // The query is assembled from raw SQL fragments supplied by the caller. A top of -5 is
            // clamped to 0 and then omitted, and a null col selects "*". For example, top 0, col
            // "TypeCode,TypeName", where null and orderby "TypeId" give "select  TypeCode,TypeName
            // from RecType  order by TypeId".
            string selTop = "";
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                selTop = " top " + top.ToString();
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }

            if( !string.IsNullOrEmpty(where) )
            {
                where = " where " + where;
            }

            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            string strSql = string.Format("select {3} {0} from RecType {1} {2}", col, where, orderby, selTop);
            // The rows are returned as the first table of the dataset.
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

	}
}
