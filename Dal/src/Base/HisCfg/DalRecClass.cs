/*
 * Stores and reads ModRecClass records in the RecClass table through OLE DB. The operations are:
 * insert with or without the new identity, full update by Id, a one-column update, delete, a
 * single-row read and a free-form list query. Each write fills a parameter array from the model in
 * the column order of its SQL text. It then runs through the base's ExecuteScalar or
 * ExecuteNonQuery with DB.ReadAndWrite, and counts success as at least one affected row. Reads use
 * ExecuteReader or ExecuteDataset on the connection string the caller passes, and keep no state
 * between calls.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    public abstract class DalRecClass : HisCfgBase
    {
        /// <summary>
        /// Two constructors: this one leaves HisCfgBase at its defaults, and the next passes an
        /// ESqlConnType through to the base.
        /// </summary>
        public DalRecClass()
        { }
        public DalRecClass(ESqlConnType eSqlConnType) : base(eSqlConnType) { }
        /// <summary>
        /// Builds a new Dal.HisCfg.DalRecClass on every call; nothing is cached or shared between
        /// callers.
        /// </summary>
        public static Dal.HisCfg.DalRecClass Instance()
        {
            return new Dal.HisCfg.DalRecClass();
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, ModRecClass model)
        {
            // The trailing select SCOPE_IDENTITY() runs in the same batch, so ExecuteScalar gets
            // the Id made by this insert in this scope, not one made by another session or by a
            // trigger.
            string strSql = "insert into RecClass ([LanguageId],[ClassName],[ClassCode],[ClassDesc],[MeasureUpper],[MeasureLower],[State])"
                + "values(@LanguageId,@ClassName,@ClassCode,@ClassDesc,@MeasureUpper,@MeasureLower,@State);select SCOPE_IDENTITY() as InsertId";

            // OLE DB binds parameters by position, so this array must follow the placeholder order
            // in strSql; the names only label it. MeasureUpper is SmallInt while MeasureLower is
            // Integer, matching the short and int parses in GetModel.
            OleDbParameter[] paras ={
					new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
					new OleDbParameter("@ClassName",OleDbType.VarChar,50),
					new OleDbParameter("@ClassCode",OleDbType.VarChar,50),
					new OleDbParameter("@ClassDesc",OleDbType.VarChar,200),
					new OleDbParameter("@MeasureUpper",OleDbType.SmallInt,2),
					new OleDbParameter("@MeasureLower",OleDbType.Integer,4),
					new OleDbParameter("@State",OleDbType.SmallInt,2)
			};
            paras[0].Value = model.LanguageId;
            paras[1].Value = model.ClassName;
            paras[2].Value = model.ClassCode;
            paras[3].Value = model.ClassDesc;
            paras[4].Value = model.MeasureUpper;
            paras[5].Value = model.MeasureLower;
            paras[6].Value = model.State;

            // A null result maps to 0; otherwise the identity, for example 17, is turned to text
            // and parsed back as an int.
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
        public virtual bool AddNoReturn(string sqlConn, ModRecClass model)
        {
            // The same insert without the identity select, so only the affected-row count is
            // available.
            string strSql = "insert into RecClass ([LanguageId],[ClassName],[ClassCode],[ClassDesc],[MeasureUpper],[MeasureLower],[State])values"
                 + "(@LanguageId,@ClassName,@ClassCode,@ClassDesc,@MeasureUpper,@MeasureLower,@State)";

            OleDbParameter[] paras ={
					new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
					new OleDbParameter("@ClassName",OleDbType.VarChar,50),
					new OleDbParameter("@ClassCode",OleDbType.VarChar,50),
					new OleDbParameter("@ClassDesc",OleDbType.VarChar,200),
					new OleDbParameter("@MeasureUpper",OleDbType.SmallInt,2),
					new OleDbParameter("@MeasureLower",OleDbType.Integer,4),
					new OleDbParameter("@State",OleDbType.SmallInt,2)
			};
            paras[0].Value = model.LanguageId;
            paras[1].Value = model.ClassName;
            paras[2].Value = model.ClassCode;
            paras[3].Value = model.ClassDesc;
            paras[4].Value = model.MeasureUpper;
            paras[5].Value = model.MeasureLower;
            paras[6].Value = model.State;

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
        public virtual bool Update(string sqlConn, ModRecClass model)
        {
            string strSql = "update RecClass set [LanguageId] = @LanguageId ,[ClassName] = @ClassName ,[ClassCode] = @ClassCode ,[ClassDesc] = @ClassDesc ,[MeasureUpper] = @MeasureUpper"
                 + " ,[MeasureLower] = @MeasureLower ,[State] = @State "
                 + " where [Id]=@Id";

            // Same order as in Add, with @Id last to match the where clause at the end of the
            // statement.
            OleDbParameter[] paras ={
					new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
					new OleDbParameter("@ClassName",OleDbType.VarChar,50),
					new OleDbParameter("@ClassCode",OleDbType.VarChar,50),
					new OleDbParameter("@ClassDesc",OleDbType.VarChar,200),
					new OleDbParameter("@MeasureUpper",OleDbType.SmallInt,2),
					new OleDbParameter("@MeasureLower",OleDbType.Integer,4),
					new OleDbParameter("@State",OleDbType.SmallInt,2),
					new OleDbParameter("@Id",OleDbType.Integer,4)
			};
            paras[0].Value = model.LanguageId;
            paras[1].Value = model.ClassName;
            paras[2].Value = model.ClassCode;
            paras[3].Value = model.ClassDesc;
            paras[4].Value = model.MeasureUpper;
            paras[5].Value = model.MeasureLower;
            paras[6].Value = model.State;
            paras[7].Value = model.Id;

            // Returns false when no row has the given Id, because zero rows are affected.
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
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // Strips square brackets from both ends and doubles any inner closing bracket, so the
            // name sits inside one bracketed identifier. "[State]" becomes "State", "a]b" becomes
            // "a]]b", and null becomes an empty name.
            string safeField = (fieldName ?? "").Trim('[', ']').Replace("]", "]]");
            string strSql = "update RecClass set [" + safeField + "] = @SetValue where [Id]=@Id";

            // The bool is bound to an Integer-typed parameter; the row is matched by @Id as in
            // Update.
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
            // Deletes by Id only; false means no row matched.
            string strSql = "delete from RecClass where [Id]=@Id";

            OleDbParameter[] paras ={
					new OleDbParameter("@Id",OleDbType.Integer)
			};
            paras[0].Value = id;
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
        public virtual ModRecClass GetModel(string sqlConn, int id)
        {
            // Because of select *, the reader must expose every column read below by name, or the
            // indexer lookup fails.
            string strSql = "select * from RecClass where [Id]=@Id";

            OleDbParameter[] paras ={
					new OleDbParameter("@Id",OleDbType.Integer)
			};
            paras[0].Value = id;

            using (OleDbDataReader dr = base.ExecuteReader(sqlConn, strSql, paras))
            {
                ModRecClass model = null;
                // Only the first row is read; with no row, model stays null and null is returned.
                if (dr.Read())
                {
                    model = new ModRecClass();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(dr["Id"].ToString());
                    }
                    if (dr["LanguageId"] != DBNull.Value)
                    {
                        model.LanguageId = short.Parse(dr["LanguageId"].ToString());
                    }
                    // Text columns use ToString with no null check, so a NULL arrives as an empty
                    // string. Numeric columns are parsed only when not NULL and otherwise keep the
                    // model's defaults.
                    model.ClassName = dr["ClassName"].ToString();
                    model.ClassCode = dr["ClassCode"].ToString();
                    model.ClassDesc = dr["ClassDesc"].ToString();
                    if (dr["MeasureUpper"] != DBNull.Value)
                    {
                        model.MeasureUpper = short.Parse(dr["MeasureUpper"].ToString());
                    }
                    if (dr["MeasureLower"] != DBNull.Value)
                    {
                        model.MeasureLower = int.Parse(dr["MeasureLower"].ToString());
                    }
                    if (dr["State"] != DBNull.Value)
                    {
                        model.State = short.Parse(dr["State"].ToString());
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
            // A negative top is treated as 0, and 0 adds no TOP clause at all.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top;
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }

            // The where and order by text is added only when non-empty and goes into the statement
            // as given.
            if (!string.IsNullOrEmpty(where))
                where = " where " + where;

            if (!string.IsNullOrEmpty(orderby))
                orderby = " order by " + orderby;

            // Placeholder {3} puts TOP first. For example, top 10, col null, where "State=1" and
            // orderby "Id desc" give "select  top 10 * from RecClass  where State=1  order by Id
            // desc".
            string strSql = string.Format("select {3} {0} from RecClass {1} {2}", col, where, orderby, strTop);
            // This ExecuteDataset call takes no DB argument, and only the first table of the
            // result is returned.
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }

        #endregion

    }
}
