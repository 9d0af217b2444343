/*
 * Reads and writes rows of the BaudRateType table through an abstract data-access class built on
 * HisCfgBase. Each method builds one SQL statement and fills an OleDb parameter array from a
 * ModBaudRateType or from plain arguments. It then passes the connection string, statement and
 * parameters to an inherited helper: ExecuteScalar, ExecuteNonQuery, ExecuteReader or
 * ExecuteDataset. The writes also pass DB.ReadAndWrite; the two reads do not. No state is kept
 * between calls, so the methods can run in any order. Instance builds the concrete
 * Dal.HisCfg.DalBaudRateType with its parameterless constructor.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Assistant;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    public abstract class DalBaudRateType : HisCfgBase
    {
        #region  Functions

        /// <summary>
        /// Leaves the choice of connection to HisCfgBase's own parameterless constructor.
        /// </summary>
        public DalBaudRateType() : base() { }

        /// <summary>
        /// 指定数据库
        /// </summary>
        /// <param name="eSqlConnType">连接类型</param>
        public DalBaudRateType(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        /// <summary>
        /// 生成实例
        /// </summary>
        /// <returns></returns>
        public static Dal.HisCfg.DalBaudRateType Instance()
        {
            // Returns a new object on every call; nothing is cached or shared between callers.
            return new Dal.HisCfg.DalBaudRateType();
        }

        #endregion Functions


        #region Virtual Function

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="model"></param>
        /// <param name="sqlConn">连接串</param>
        /// <returns>自增列</returns>
        public virtual int Add(string sqlConn, ModBaudRateType model)
        {
            // The insert and the SCOPE_IDENTITY query run as one batch, so the value returned is
            // the identity this insert produced in the same scope.
            const string strSql = @"insert into BaudRateType ([LanguageId],[TypeId],[BaudRateName])values(@LanguageId,@TypeId,@BaudRateName);select SCOPE_IDENTITY() as InsertId";
            // OleDb binds parameters by position, so this array must stay in the same order as the
            // placeholders in strSql: LanguageId, TypeId, BaudRateName.
            OleDbParameter[] parameters = {
				new OleDbParameter("@LanguageId", OleDbType.Integer, 4),
				new OleDbParameter("@TypeId", OleDbType.Integer, 4),
				new OleDbParameter("@BaudRateName", OleDbType.VarChar, 100)};

            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.BaudRateName;

            object obj = base.ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parameters);
            // A null result is reported as 0. Otherwise the scalar's text is parsed, so an
            // identity of 17 comes back as the int 17.
            if (obj == null)
            {
                return 0;
            }
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 插入(没有返回自增列)
        /// </summary>
        /// <param name="model"></param>
        /// <param name="sqlConn">连接串</param>
        /// <returns>是否成功</returns>
        public virtual bool AddNoReturn(string sqlConn, ModBaudRateType model)
        {
            const string strSql = @"insert into BaudRateType ([LanguageId],[TypeId],[BaudRateName])values(@LanguageId,@TypeId,@BaudRateName)";
            OleDbParameter[] parameters = {
				new OleDbParameter("@LanguageId", OleDbType.Integer, 4),
				new OleDbParameter("@TypeId", OleDbType.Integer, 4),
				new OleDbParameter("@BaudRateName", OleDbType.VarChar, 100)};

            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.BaudRateName;
            // Returns true only when at least one row was affected. The new Id is never read, so
            // callers that need it should use Add.
            if (base.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        /// <param name="sqlConn">连接串</param>
        /// <returns></returns>
        public virtual bool Update(string sqlConn, ModBaudRateType model)
        {
            // Every data column is overwritten from the model, and the row is matched only by Id.
            // Id is bound last because its placeholder comes after the SET list.
            const string strSql = @"update BaudRateType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[BaudRateName] = @BaudRateName  where [Id]=@Id";
            OleDbParameter[] parameters = {
				new OleDbParameter("@LanguageId", OleDbType.Integer, 4),
				new OleDbParameter("@TypeId", OleDbType.Integer, 4),
				new OleDbParameter("@BaudRateName", OleDbType.VarChar, 100),
				new OleDbParameter("@Id", OleDbType.Integer, 4)};

            parameters[0].Value = model.LanguageId;
            parameters[1].Value = model.TypeId;
            parameters[2].Value = model.BaudRateName;
            parameters[3].Value = model.Id;

            // An Id that matches no row gives false rather than an error.
            if (base.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新位段
        /// </summary>
        /// <param name="sqlConn">连接串</param>
        /// <param name="fieldName">位段名字</param>
        /// <param name="setValue">设置值</param>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // A column name cannot be a parameter, so it is bracketed instead. Outer brackets are
            // trimmed, inner ] characters are doubled, and the result is wrapped again. For
            // example, "[IsUsed]" and "IsUsed" both give [IsUsed], "a]b" gives [a]]b], and null
            // gives [].
            string safeField = "[" + (fieldName ?? "").Trim('[', ']').Replace("]", "]]") + "]";
            string strSql = string.Format(@"update BaudRateType set {0} = @SetValue where [Id]=@Id", safeField);
            OleDbParameter[] parameters = {
				new OleDbParameter("@SetValue", OleDbType.Integer, 1),
				new OleDbParameter("@Id", OleDbType.Integer, 4)};

            parameters[0].Value = setValue;
            parameters[1].Value = id;

            if (base.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sqlConn">连接串</param>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual bool Delete(string sqlConn, int id)
        {
            // Deletes only the row whose Id matches; if no row has that Id, the method returns
            // false.
            const string strSql = @"delete from BaudRateType where [Id]=@Id";
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)
			};

            parameters[0].Value = id;

            if (base.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取数据(实例)
        /// </summary>
        /// <param name="sqlConn">连接串</param>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public virtual ModBaudRateType GetModel(string sqlConn, int id)
        {
            string strSql = "select * from BaudRateType where [Id]=@Id";
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)
			};
            parameters[0].Value = id;

            // The using block disposes the reader even if parsing throws; Close releases it on the
            // normal path before the model is returned.
            using (OleDbDataReader dr = base.ExecuteReader(sqlConn, strSql, parameters))
            {
                // Stays null when no row has this Id, so callers must check for null.
                ModBaudRateType model = null;
                if (dr.Read())
                {
                    model = new ModBaudRateType();
                    // Numeric columns are parsed from their text and skipped when DBNull, which
                    // leaves the model's default value. BaudRateName needs no check because
                    // DBNull.ToString() returns an empty string.
                    if (dr["Id"] != DBNull.Value)
                        model.Id = int.Parse(dr["Id"].ToString());
                    if (dr["LanguageId"] != DBNull.Value)
                        model.LanguageId = int.Parse(dr["LanguageId"].ToString());
                    if (dr["TypeId"] != DBNull.Value)
                        model.TypeId = int.Parse(dr["TypeId"].ToString());
                    model.BaudRateName = dr["BaudRateName"].ToString();
                }
                dr.Close();
                return model;
            }
        }

        /// <summary>
        /// 获取数据(表格)
        /// </summary>
        /// <param name="sqlConn">连接串</param>
        /// <param name="top">读取条数(零表示不限制)</param>
        /// <param name="col">列字段(如果为空则表示全部字段)</param>
        /// <param name="where">where条件(不包括"where"本身,为空表示没有条件)</param>
        /// <param name="orderby">order by 排序(不包括"order by"本身,为空表示没有排序)</param>
        /// <returns>数据表</returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string topStr = "";
            string whereStr = "";
            string orderbyStr = "";

            // A negative top is treated as 0, and 0 adds no TOP clause, so both return every
            // matching row.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                topStr = " top " + top.ToString();
            }
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            if (!string.IsNullOrEmpty(where))
            {
                whereStr = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderbyStr = " order by " + orderby;
            }

            // topStr ({3}) sits right after select and before the column list. For example, top 5,
            // empty col, where "TypeId=1" and orderby "Id" give: select  top 5 * from BaudRateType
            // where TypeId=1  order by Id. col, where and orderby must already be valid SQL
            // fragments.
            string sqlStr = string.Format(@"select {3} {0} from BaudRateType {1} {2}",
                                                            col, whereStr, orderbyStr, topStr);
            // The statement yields one result set, so only the first table of the DataSet is
            // returned.
            DataTable dt = base.ExecuteDataset(sqlConn, sqlStr).Tables[0];
            return dt;
        }

        #endregion
    }
}
