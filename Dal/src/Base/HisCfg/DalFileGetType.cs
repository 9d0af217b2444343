/*
 * Reads and writes rows of the FileGetType table through OleDb, mapping them to and from
 * ModFileGetType objects. The class is abstract; the static Instance hands out the concrete
 * Dal.HisCfg.DalFileGetType. Each method builds its own SQL text, binds values to OleDb parameters
 * and calls one of the Execute helpers inherited from HisCfgBase with the caller's connection
 * string, so no state is kept between calls. The write methods pass DB.ReadAndWrite, while
 * GetModel and GetSelectList call their helpers without it.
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
	public abstract class DalFileGetType:HisCfgBase
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public DalFileGetType()
        {
            
        }

        /// <summary>
        /// 多态构造函数
        /// </summary>
        public DalFileGetType(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {

        }

		/// <summary>
		/// This class is abstract, so a new concrete Dal.HisCfg.DalFileGetType is created on every
		/// call instead of a shared instance.
		/// </summary>
		public static Dal.HisCfg.DalFileGetType Instance()
		{
			return new Dal.HisCfg.DalFileGetType();
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public virtual int Add(string sqlConn, Model.DB.HisCfg.ModFileGetType model)
		{
			// The insert and SCOPE_IDENTITY() run as one batch, so a single ExecuteScalar returns
			// the Id generated by this insert's scope.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FileGetType ");
			strSql.Append("([LanguageId],[TypeId],[FileGet])");
			strSql.Append("values");
			strSql.Append("(@LanguageId,@TypeId,@FileGet);");
            strSql.Append("select SCOPE_IDENTITY() as InsertId");
			// OleDb binds parameters by position, not by name, so this array must keep the same
			// order as the placeholders in the values list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.Integer,4),
					new OleDbParameter("@FileGet", OleDbType.VarChar,50)};
		    parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.FileGet;
            object obj = ExecuteScalar(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters);
            // A null scalar gives 0. Otherwise the identity is parsed from its text: an identity
            // of 15 comes back as "15" and becomes 15.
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
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModFileGetType model)
        {
        	StringBuilder strSql=new StringBuilder();
        	strSql.Append("insert into FileGetType ");
            strSql.Append("([LanguageId],[TypeId],[FileGet])");
        	strSql.Append("values");
			strSql.Append("(@LanguageId,@TypeId,@FileGet)");
		    OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.Integer,4),
					new OleDbParameter("@FileGet", OleDbType.VarChar,50)};
		    parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.FileGet;
		    // True when at least one row was inserted; no Id is read back.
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
		public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModFileGetType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FileGetType set ");
			strSql.Append("[LanguageId] = @LanguageId ,");
			strSql.Append("[TypeId] = @TypeId ,");
			strSql.Append("[FileGet] = @FileGet  ");
			strSql.Append(" where [Id]=@Id ");
			// @Id is last because its placeholder comes after the three SET placeholders. An Id
			// that matches no row affects 0 rows and gives false.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.Integer,4),
					new OleDbParameter("@FileGet", OleDbType.VarChar,50),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.FileGet;
			parameters[3].Value = model.Id;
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
            // The field name goes into the SQL text rather than a parameter. It is accepted only
            // as one run of word characters with optional brackets: "IsUsed" and "[IsUsed]" pass,
            // while "Is Used" returns false without querying.
            if (string.IsNullOrEmpty(fieldName) || !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
            {
                return false;
            }
            string strSql = string.Format("update FileGetType set {0} = @SetValue where [Id]=@Id ", fieldName);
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
			strSql.Append("delete from FileGetType ");
			strSql.Append(" where [Id]=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameters[0].Value = id;
			// False when no row has this Id.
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
		public virtual Model.DB.HisCfg.ModFileGetType GetModel(string sqlConn, int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from FileGetType ");
			strSql.Append(" where [Id]=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameters[0].Value = id;
			OleDbDataReader dbReader= ExecuteReader(sqlConn, strSql.ToString(), parameters);
			try
			{
				Model.DB.HisCfg.ModFileGetType model=null;
				// Only the first row is read; with no row the method returns null. The numeric
				// columns are parsed from text only when not DBNull, so a NULL leaves the model's
				// default. FileGet goes through ToString, so a NULL there becomes an empty string.
				if (dbReader.Read())
				{
					model=new Model.DB.HisCfg.ModFileGetType();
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
					model.FileGet=dbReader["FileGet"].ToString();
				}
				// The reader is closed on the normal path and disposed in finally, so it is
				// released even when parsing throws.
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
            // The caller's fragments are placed into the SQL text as given. A negative top becomes
            // 0, and 0 adds no top clause; an empty col becomes "*". For example, top 10, col
            // null, where "TypeId=3" and orderby "Id desc" give "select  top 10 * from FileGetType
            // where TypeId=3  order by Id desc".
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

            string strSql = string.Format("select {3} {0} from FileGetType {1} {2}", col, where, orderby, selTop);
            // Only the first table of the returned dataset is used.
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

	}
}
