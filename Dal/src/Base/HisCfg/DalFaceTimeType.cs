/*
 * Reads and writes rows of the FaceTimeType table, which holds LanguageId, TypeId and a FaceTime
 * text of at most 50 characters. Every method turns its arguments into SQL plus an ordered
 * OleDbParameter array and sends them through the helpers inherited from HisCfgBase, using the
 * connection string supplied on each call. The logic lives in the abstract Dal.Base.HisCfg class.
 * Its Dal.HisCfg subclass only passes constructor arguments through, and the static Instance
 * returns that subclass. Nothing is cached between calls.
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
	/// 数据类型：FaceTimeType 数据访问基类 (三层架构)
	/// </summary>
	public abstract class DalFaceTimeType : HisCfgBase
	{
		#region 构造方法
		/// <summary>
		/// Relies on HisCfgBase's parameterless constructor to pick the connection type.
		/// </summary>
		public DalFaceTimeType() { }

		/// <summary>
		/// Forwards the given connection type to HisCfgBase.
		/// </summary>
		public DalFaceTimeType(ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }

        /// <summary> 
        /// 返回多态对像 Dal.FaceTimeType
        /// <summary>
        public static Dal.HisCfg.DalFaceTimeType Instance() 
        {
            // Returns a new concrete subclass made with its parameterless constructor.
            return new Dal.HisCfg.DalFaceTimeType();
        }
        #endregion  成员方法

		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public virtual int Add(string sqlConn, ModFaceTimeType model)
        {
            // SCOPE_IDENTITY() runs in the same batch as the insert, so the first column of the
            // result is the id just generated here.
            string strSql = "insert into FaceTimeType ([LanguageId],[TypeId],[FaceTime])values(@LanguageId,@TypeId,@FaceTime);select SCOPE_IDENTITY() as InsertId";
			// The array order mirrors the placeholders in the statement and must stay in step with
			// it.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@FaceTime", OleDbType.VarChar,50)};
            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.FaceTime;

            // Example: a new id of 7 comes back as a scalar whose text "7" parses to 7; a null
            // scalar yields 0.
            object obj = ExecuteScalar(sqlConn, strSql, DBUtility.DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return 0;
            }
            return int.Parse(obj.ToString());
		}

        /// <summary>
        /// 增加一条数据 不返回结果
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn,ModFaceTimeType model)
		{
			string strSql="insert into FaceTimeType ([LanguageId],[TypeId],[FaceTime])values(@LanguageId,@TypeId,@FaceTime)";
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@FaceTime", OleDbType.VarChar,50)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.FaceTime;

            // Succeeds when the insert affects at least one row; the generated id is discarded.
            if (ExecuteNonQuery(sqlConn,strSql, DBUtility.DB.ReadAndWrite, parameters) > 0)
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
        public virtual bool Update(string sqlConn, ModFaceTimeType model)
		{
			// LanguageId, TypeId and FaceTime are all replaced from the model, so a partially
			// filled model overwrites columns with its defaults.
			string strSql="update FaceTimeType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[FaceTime] = @FaceTime  where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@FaceTime", OleDbType.VarChar,50),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			parameters[0].Value = model.LanguageId;
			parameters[1].Value = model.TypeId;
			parameters[2].Value = model.FaceTime;
			parameters[3].Value = model.Id;

            // Returns false when the Id matches no row.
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
			// The column name is formatted into the SQL text because it cannot be a parameter.
			// Only a single identifier such as Flag or [Flag] passes the pattern. A null, empty,
			// dotted, spaced or multi-statement name makes the method return false without
			// querying.
			if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
			{
				return false;
			}
			string strSql=string.Format("update FaceTimeType set {0} = @SetValue where [Id]=@Id",fieldName);
			OleDbParameter[] parameters = {
					new OleDbParameter("@SetValue", OleDbType.Integer,1),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			// The bool goes to @SetValue and the row id to @Id, in the order their placeholders
			// appear.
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
			
			string strSql="delete from FaceTimeType where [Id]=@Id";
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
        public virtual ModFaceTimeType GetModel(string sqlConn, int id)
		{
			
			string strSql="select * from FaceTimeType where [Id]=@Id";
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)			};
			parameters[0].Value = id;

			using(OleDbDataReader dr=ExecuteReader(sqlConn, strSql,parameters))
			{
				ModFaceTimeType model=null;
				// Reads at most one row; when none matches the method returns null.
				if (dr.Read())
				{
					model=new ModFaceTimeType();
					// NULL numeric columns are skipped, leaving the model's defaults in place.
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
					// FaceTime is taken via ToString, with no DBNull check.
					model.FaceTime=dr["FaceTime"].ToString();
				}
				dr.Close();
				return model;
			}
		}


		/// <summary>
        /// 获得数据列表 _和Dal.FaceTimeType一样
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
            // Negative top becomes 0, and 0 means no top clause and all rows are returned.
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
            // The caller gives only the condition and the sort expression; the where and order by
            // keywords are added here and the text is used as given.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // Example: top 5, empty col, where TypeId=2 and no orderby give "select  top 5 * from
            // FaceTimeType  where TypeId=2 ".
            string SQLString = string.Format("select {3} {0} from FaceTimeType {1} {2}", col, where, orderby, szTop);
            // The result is the first table of the DataSet.
            DataTable dt = ExecuteDataset(sqlConn, SQLString).Tables[0];
            return dt;
        }
		#endregion  成员方法

	}

}
namespace Dal.HisCfg
{
	/// <summary>
	/// 数据类型：Dal.FaceTimeType 数据访问类(增删改查)
	/// </summary>
	public class DalFaceTimeType:Dal.Base.HisCfg.DalFaceTimeType
    {
        /// <summary>
        /// Holds no logic of its own; it only makes the base class instantiable.
        /// </summary>
        public DalFaceTimeType(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }

		public DalFaceTimeType() { }
	}
}
