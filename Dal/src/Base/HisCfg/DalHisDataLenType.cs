/*
 * Provides the abstract data-access base for the HisDataLenType table, covering inserts, updates,
 * deletes and reads through parameterized OleDb commands. Each method builds its SQL text and a
 * parameter array and then passes them, with the connection string sqlConn supplied on every call,
 * to the Execute* helpers inherited from HisCfgBase. Writes report success by affected-row count
 * or by the new identity. GetModel maps one row into ModHisDataLenType, and GetSelectList composes
 * a free-form query that returns a DataTable.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.OleDb;
using Assistant;
using Model.DB;

namespace Dal.Base.HisCfg
{
    /// <summary>
    /// 数据class:HisDataLenType 的Dal的基类
    /// <para>说明：数据class:HisDataLenType的数据库访问层的基类</para>
    /// </summary>
    public abstract class DalHisDataLenType : HisCfgBase
    {
        public DalHisDataLenType()
            : base()
        {
        }

        /// <summary>
        /// Forwards eSqlConnType to HisCfgBase unchanged; how it affects the connection is decided
        /// there.
        /// </summary>
        public DalHisDataLenType(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Factory for the concrete subclass Dal.HisCfg.DalHisDataLenType, built with its
        /// parameterless constructor, because this abstract base cannot be instantiated itself.
        /// </summary>
        public static Dal.HisCfg.DalHisDataLenType Instance()
        {
            return new Dal.HisCfg.DalHisDataLenType();
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModHisDataLenType model)
        {
            // The batch inserts the row and then selects SCOPE_IDENTITY(), so the scalar result is
            // the Id generated by this insert; the Id column itself is never written.
            string sql = "insert into HisDataLenType ([LanguageId],[TypeId],[HisDataLenName])"
                + "values(@LanguageId,@TypeId,@HisDataLenName);"
                + "select SCOPE_IDENTITY() as InsertId";

            // The parameters follow the placeholder order of the VALUES list, because OleDb binds
            // by position. TypeId is SmallInt to match the short model property.
            OleDbParameter[] paras = { 
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
                new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
                new OleDbParameter("@HisDataLenName",OleDbType.VarChar,50)};

            paras[0].Value = model.LanguageId;
            paras[1].Value = model.TypeId;
            paras[2].Value = model.HisDataLenName;

            // A null result gives 0. Otherwise the identity is parsed from its string form, so an
            // identity of 42 arrives as "42" and returns 42.
            object o = ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, paras);

            if (o == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(o.ToString());
            }
        }

        /// <summary>
        /// 增加一条记录，没有返回值
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModHisDataLenType model)
        {
            // This is the same insert as Add without the identity select, so only success is
            // reported, not the new Id.
            string sql = "insert into HisDataLenType ([LanguageId],[TypeId],[HisDataLenName])"
                + "values(@LanguageId,@TypeId,@HisDataLenName)";

            OleDbParameter[] paras = { 
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
                new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
                new OleDbParameter("@HisDataLenName",OleDbType.VarChar,50)};

            paras[0].Value = model.LanguageId;
            paras[1].Value = model.TypeId;
            paras[2].Value = model.HisDataLenName;

            int o = ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, paras);

            if (o > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModHisDataLenType model)
        {
            // Overwrites LanguageId, TypeId and HisDataLenName of the row whose Id equals
            // model.Id; the Id itself never changes.
            string sql = "update HisDataLenType set "
                + "[LanguageId] = @LanguageId ,"
                + "[TypeId] = @TypeId ,"
                + "[HisDataLenName] = @HisDataLenName  where [Id]=@Id";
            // @Id comes last because it fills the WHERE placeholder after the three SET
            // placeholders; false is returned when no row has that Id.
            OleDbParameter[] paras = { 
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
                new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
                new OleDbParameter("@HisDataLenName",OleDbType.VarChar,50),
                new OleDbParameter("@Id",OleDbType.Integer,4)};

            paras[0].Value = model.LanguageId;
            paras[1].Value = model.TypeId;
            paras[2].Value = model.HisDataLenName;
            paras[3].Value = model.Id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, paras) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置制定字段的状态
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // fieldName is formatted straight into the SQL, so it must be one word of letters,
            // digits or underscores, optionally in square brackets, such as "IsUsed" or
            // "[IsUsed]". Input such as "a,b" or "x=1" returns false without touching the
            // database.
            if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
            {
                return false;
            }
            string sql = string.Format("update HisDataLenType set {0} = @SetValue where [Id]=@Id",
                fieldName);
            OleDbParameter[] paras = { 
                new OleDbParameter("@SetValue", OleDbType.Integer,1), 
                new OleDbParameter("@Id",OleDbType.Integer,4)};

            paras[0].Value = setValue;
            paras[1].Value = id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, paras) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string sql = "delete from HisDataLenType where [Id]=@Id";
            OleDbParameter[] paras = { 
                new OleDbParameter("@Id",OleDbType.Integer)};

            paras[0].Value = id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, paras) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///得到一个对象实体
        /// </summary>
        public virtual Model.DB.HisCfg.ModHisDataLenType GetModel(string sqlConn, int id)
        {
            string sql = "select * from HisDataLenType where [Id]=@Id";
            OleDbParameter[] paras = { 
                new OleDbParameter("@Id",OleDbType.Integer)};

            paras[0].Value = id;

            // Only the first row is read. With no matching Id the method returns null, so callers
            // must check for it.
            using (OleDbDataReader sdr = ExecuteReader(sqlConn, sql, paras))
            {
                Model.DB.HisCfg.ModHisDataLenType model = null;
                if (sdr.Read())
                {
                    model = new Model.DB.HisCfg.ModHisDataLenType();
                    // Numeric columns are parsed from their string form and skipped when DBNull,
                    // which leaves the model default. The name goes through ToString, so a DBNull
                    // name becomes an empty string.
                    if (sdr["Id"] != DBNull.Value) model.Id = int.Parse(sdr["Id"].ToString());
                    if (sdr["LanguageId"] != DBNull.Value) model.LanguageId = int.Parse(sdr["LanguageId"].ToString());
                    if (sdr["TypeId"] != DBNull.Value) model.TypeId = short.Parse(sdr["TypeId"].ToString());
                    model.HisDataLenName = sdr["HisDataLenName"].ToString();
                }
                sdr.Close();
                return model;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // A negative top is clamped to 0, and 0 means no TOP clause at all; an empty col
            // selects every column.
            string strTop = "";
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top.ToString();
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }

            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }

            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // where and orderby are inserted verbatim after their keywords. Example: top 5, col
            // null, where "LanguageId=1" and orderby "TypeId" yield "select  top 5 * from
            // HisDataLenType  where LanguageId=1  order by TypeId". Only the first table of the
            // DataSet is returned.
            string sql = string.Format("select {3} {0} from HisDataLenType {1} {2}",
                col, where, orderby, strTop);
            DataTable dt = ExecuteDataset(sqlConn, sql).Tables[0];
            return dt;
        }
    }
}
