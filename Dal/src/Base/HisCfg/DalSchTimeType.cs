/*
 * Provides the abstract data-access base for the SchTimeType table, with insert, update, flag
 * update, delete and read operations built as parameterized OleDb commands. Every method receives
 * the connection string sqlConn and hands its SQL and parameters to the Execute* helpers of
 * HisCfgBase, so nothing is cached between calls here. Insert and update results come back as a
 * new identity or as a success flag from the affected-row count. GetModel fills one
 * ModSchTimeType, and GetSelectList assembles a query from caller fragments into a DataTable.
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
    /// 数据class:SchTimeType 的Dal的基类
    /// <para>说明：数据class:SchTimeType的数据库访问层的基类</para>
    /// </summary>
    public abstract class DalSchTimeType : HisCfgBase
    {
        public DalSchTimeType()
            : base()
        {
        }

        /// <summary>
        /// Passes eSqlConnType unchanged to HisCfgBase, which decides what it means.
        /// </summary>
        public DalSchTimeType(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Returns a new Dal.HisCfg.DalSchTimeType created with its parameterless constructor,
        /// since this base type is abstract.
        /// </summary>
        public static Dal.HisCfg.DalSchTimeType Instance()
        {
            return new Dal.HisCfg.DalSchTimeType();
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.HisCfg.ModSchTimeType model)
        {
            // The trailing select of SCOPE_IDENTITY() turns the insert into a query whose scalar
            // result is the Id generated for this row.
            string sql = "insert into SchTimeType ([LanguageId],[TypeId],[TimeTypeName])"
                + "values(@LanguageId,@TypeId,@TimeTypeName);"
                + "select SCOPE_IDENTITY() as InsertId";

            // The array order must match the VALUES placeholders one to one, since binding is
            // positional. The TimeTypeName parameter is sized at 50.
            OleDbParameter[] paras = { 
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
                new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
                new OleDbParameter("@TimeTypeName",OleDbType.VarChar,50)};

            paras[0].Value = model.LanguageId;
            paras[1].Value = model.TypeId;
            paras[2].Value = model.TimeTypeName;

            // A null scalar gives 0. Any other value is parsed from its text, so an identity of 7
            // returns 7.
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
        public virtual bool AddNoReturn(string sqlConn, Model.DB.HisCfg.ModSchTimeType model)
        {
            // Uses the same insert without reading back the identity; true only when at least one
            // row was affected.
            string sql = "insert into SchTimeType ([LanguageId],[TypeId],[TimeTypeName])"
                + "values(@LanguageId,@TypeId,@TimeTypeName)";

            OleDbParameter[] paras = { 
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
                new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
                new OleDbParameter("@TimeTypeName",OleDbType.VarChar,50)};

            paras[0].Value = model.LanguageId;
            paras[1].Value = model.TypeId;
            paras[2].Value = model.TimeTypeName;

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
        public virtual bool Update(string sqlConn, Model.DB.HisCfg.ModSchTimeType model)
        {
            // Every column except Id is overwritten from the model for the row whose Id is
            // model.Id.
            string sql = "update SchTimeType set "
                + "[LanguageId] = @LanguageId ,"
                + "[TypeId] = @TypeId ,"
                + "[TimeTypeName] = @TimeTypeName  where [Id]=@Id";
            // @Id must stay last to fill the WHERE placeholder; a nonexistent Id affects 0 rows
            // and yields false rather than an exception.
            OleDbParameter[] paras = { 
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
                new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
                new OleDbParameter("@TimeTypeName",OleDbType.VarChar,50),
                new OleDbParameter("@Id",OleDbType.Integer,4)};

            paras[0].Value = model.LanguageId;
            paras[1].Value = model.TypeId;
            paras[2].Value = model.TimeTypeName;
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
            // The column name is pasted into the SQL, so only a single word, optionally bracketed,
            // is accepted. For example "Enabled" passes, while "Enabled=1--" fails the pattern and
            // returns false before any command runs.
            if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
            {
                return false;
            }
            string sql = string.Format("update SchTimeType set {0} = @SetValue where [Id]=@Id",
                fieldName);
            OleDbParameter[] paras = { 
                new OleDbParameter("@SetValue", OleDbType.Integer,1), 
                new OleDbParameter("@Id",OleDbType.Integer,4)};

            paras[0].Value = setValue;
            paras[1].Value = id;

            // True only when a row with the given Id was updated to setValue.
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
            string sql = "delete from SchTimeType where [Id]=@Id";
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
        public virtual Model.DB.HisCfg.ModSchTimeType GetModel(string sqlConn, int id)
        {
            string sql = "select * from SchTimeType where [Id]=@Id";
            OleDbParameter[] paras = { 
                new OleDbParameter("@Id",OleDbType.Integer)};

            paras[0].Value = id;

            // Reads at most one row. When none matches, model stays null and null is returned.
            using (OleDbDataReader sdr = ExecuteReader(sqlConn, sql, paras))
            {
                Model.DB.HisCfg.ModSchTimeType model = null;
                if (sdr.Read())
                {
                    model = new Model.DB.HisCfg.ModSchTimeType();
                    // Id, LanguageId and TypeId keep their defaults when the column is DBNull.
                    // TimeTypeName uses ToString, so a DBNull name becomes an empty string.
                    if (sdr["Id"] != DBNull.Value) model.Id = int.Parse(sdr["Id"].ToString());
                    if (sdr["LanguageId"] != DBNull.Value) model.LanguageId = int.Parse(sdr["LanguageId"].ToString());
                    if (sdr["TypeId"] != DBNull.Value) model.TypeId = short.Parse(sdr["TypeId"].ToString());
                    model.TimeTypeName = sdr["TimeTypeName"].ToString();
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
            // top is clamped to 0 when negative, and 0 omits the TOP clause; an empty col becomes
            // "*".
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

            // where and orderby are inserted verbatim after their keywords, so callers pass bare
            // expressions.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }

            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // Example: top -3, col "Id,TimeTypeName", empty where and orderby "Id" produce "select
            // Id,TimeTypeName from SchTimeType   order by Id". The result is the first table of
            // the DataSet.
            string sql = string.Format("select {3} {0} from SchTimeType {1} {2}",
                col, where, orderby, strTop);
            DataTable dt = ExecuteDataset(sqlConn, sql).Tables[0];
            return dt;
        }
    }
}
