/*
 * Reads and writes rows of the RecInfo table through OleDb commands that the inherited helpers
 * ExecuteScalar, ExecuteNonQuery, ExecuteReader and ExecuteDataset run against the connection
 * string each method receives. Add, AddNoReturn and Update copy the same nineteen ModRecInfo
 * properties into positional parameter arrays, and GetModel turns one row back into a ModRecInfo.
 * UpdateBitField and GetSelectList put caller-supplied text into the SQL itself, and the first
 * checks that text before using it. Instance hands out a fresh Dal.HisCfg.DalRecInfo on every
 * call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using Model.DB.HisCfg;
namespace Dal.Base.HisCfg
{
    /// <summary>
    /// 数据访问类:DalRecInfo
    /// </summary>
    public abstract class DalRecInfo : HisCfgBase
    {
        /// <summary>
        /// 构造函数(此处DB改为HisCfgBase)
        /// </summary>
        public DalRecInfo() : base()
        {
        }

        /// <summary>
        /// 构造函数(此处DB改为HisCfgBase)
        /// </summary>
        public DalRecInfo(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        #region 业务逻辑

        /// <summary>
        /// 得到一个对象实体(此处数据层由DB替换为HisCfg)
        /// </summary>
        public static Dal.HisCfg.DalRecInfo Instance()
        {
            // A new object is built on each call through its parameterless constructor, so nothing
            // is cached or shared between callers of Instance.
            return new Dal.HisCfg.DalRecInfo();
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, ModRecInfo model)
        {
            // Bracketed column names keep Desc, an SQL keyword, from being read as one. The
            // trailing select SCOPE_IDENTITY() runs in the same batch, so the scalar result is the
            // identity value of the row just inserted.
            string strSql = "insert into RecInfo (" +
                "[ClassId]," +
                "[LanguageId]," +
                "[TypeId]," +
                "[VersionId]," +
                "[Name]," +
                "[Code]," +
                "[Desc]," +
                "[AIMax]," +
                "[AOMax]," +
                "[DIMax]," +
                "[DOMax]," +
                "[VAMax]," +
                "[VDMax]," +
                "[FIMax]," +
                "[FOMax]," +
                "[PWMMax]," +
                "[HISMax]," +
                "[DevImage]," +
                "[State])" +
                "values (" +
                "@ClassId," +
                "@LanguageId," +
                "@TypeId," +
                "@VersionId," +
                "@Name," +
                "@Code," +
                "@Desc," +
                "@AIMax," +
                "@AOMax," +
                "@DIMax," +
                "@DOMax," +
                "@VAMax," +
                "@VDMax," +
                "@FIMax," +
                "@FOMax," +
                "@PWMMax," +
                "@HISMax," +
                "@DevImage," +
                "@State);select SCOPE_IDENTITY() as InsertId";
            // OleDb binds parameters by position, not by name, so this array must follow the order
            // of the placeholders in strSql exactly. A new column has to be added at the same
            // position in the column list, the values list and this array.
            OleDbParameter[] parameters = {					   
					   new OleDbParameter("@ClassId", OleDbType.Integer,2),
					   new OleDbParameter("@LanguageId", OleDbType.Integer,2),
					   new OleDbParameter("@TypeId", OleDbType.Integer,2),
					   new OleDbParameter("@VersionId", OleDbType.Integer,2),
					   new OleDbParameter("@Name", OleDbType.VarChar,50),
					   new OleDbParameter("@Code", OleDbType.VarChar,50),
					   new OleDbParameter("@Desc", OleDbType.VarChar,200),
					   new OleDbParameter("@AIMax", OleDbType.Integer,2),
					   new OleDbParameter("@AOMax", OleDbType.Integer,2),
					   new OleDbParameter("@DIMax", OleDbType.Integer,2),
					   new OleDbParameter("@DOMax", OleDbType.Integer,2),
					   new OleDbParameter("@VAMax", OleDbType.Integer,2),
					   new OleDbParameter("@VDMax", OleDbType.Integer,2),
					   new OleDbParameter("@FIMax", OleDbType.Integer,2),
					   new OleDbParameter("@FOMax", OleDbType.Integer,2),
					   new OleDbParameter("@PWMMax", OleDbType.Integer,2),
					   new OleDbParameter("@HISMax", OleDbType.Integer,2),
					   new OleDbParameter("@DevImage", OleDbType.VarChar,100),
					   new OleDbParameter("@State", OleDbType.Integer,2)};
            // Each index matches the array position above: index 0 is ClassId and index 18 is
            // State.
            parameters[0].Value = model.ClassId;
            parameters[1].Value = model.LanguageId;
            parameters[2].Value = model.TypeId;
            parameters[3].Value = model.VersionId;
            parameters[4].Value = model.Name;
            parameters[5].Value = model.Code;
            parameters[6].Value = model.Desc;
            parameters[7].Value = model.AIMax;
            parameters[8].Value = model.AOMax;
            parameters[9].Value = model.DIMax;
            parameters[10].Value = model.DOMax;
            parameters[11].Value = model.VAMax;
            parameters[12].Value = model.VDMax;
            parameters[13].Value = model.FIMax;
            parameters[14].Value = model.FOMax;
            parameters[15].Value = model.PWMMax;
            parameters[16].Value = model.HISMax;
            parameters[17].Value = model.DevImage;
            parameters[18].Value = model.State;
            // ExecuteScalar returns the first column of the first row, which is the InsertId
            // selected at the end of the batch.
            object obj = this.ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parameters);
            // A null result yields 0, which callers can read as no new Id.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // SCOPE_IDENTITY is a decimal, so ToString gives plain digits such as "42" and
                // int.Parse reads them. A value above int.MaxValue would throw OverflowException.
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 增加一条数据，不返回ID
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModRecInfo model)
        {
            // This is the same insert as Add without the identity query, for callers that only
            // need to know whether the row went in.
            string strSql = "insert into RecInfo (" +
                "[ClassId]," +
                "[LanguageId]," +
                "[TypeId]," +
                "[VersionId]," +
                "[Name]," +
                "[Code]," +
                "[Desc]," +
                "[AIMax]," +
                "[AOMax]," +
                "[DIMax]," +
                "[DOMax]," +
                "[VAMax]," +
                "[VDMax]," +
                "[FIMax]," +
                "[FOMax]," +
                "[PWMMax]," +
                "[HISMax]," +
                "[DevImage]," +
                "[State])" +
                "values (" +
                "@ClassId," +
                "@LanguageId," +
                "@TypeId," +
                "@VersionId," +
                "@Name," +
                "@Code," +
                "@Desc," +
                "@AIMax," +
                "@AOMax," +
                "@DIMax," +
                "@DOMax," +
                "@VAMax," +
                "@VDMax," +
                "@FIMax," +
                "@FOMax," +
                "@PWMMax," +
                "@HISMax," +
                "@DevImage," +
                "@State)";
            // The positional order here must match strSql in the same way as in Add.
            OleDbParameter[] parameters = {					   
					   new OleDbParameter("@ClassId", OleDbType.Integer,2),
					   new OleDbParameter("@LanguageId", OleDbType.Integer,2),
					   new OleDbParameter("@TypeId", OleDbType.Integer,2),
					   new OleDbParameter("@VersionId", OleDbType.Integer,2),
					   new OleDbParameter("@Name", OleDbType.VarChar,50),
					   new OleDbParameter("@Code", OleDbType.VarChar,50),
					   new OleDbParameter("@Desc", OleDbType.VarChar,200),
					   new OleDbParameter("@AIMax", OleDbType.Integer,2),
					   new OleDbParameter("@AOMax", OleDbType.Integer,2),
					   new OleDbParameter("@DIMax", OleDbType.Integer,2),
					   new OleDbParameter("@DOMax", OleDbType.Integer,2),
					   new OleDbParameter("@VAMax", OleDbType.Integer,2),
					   new OleDbParameter("@VDMax", OleDbType.Integer,2),
					   new OleDbParameter("@FIMax", OleDbType.Integer,2),
					   new OleDbParameter("@FOMax", OleDbType.Integer,2),
					   new OleDbParameter("@PWMMax", OleDbType.Integer,2),
					   new OleDbParameter("@HISMax", OleDbType.Integer,2),
					   new OleDbParameter("@DevImage", OleDbType.VarChar,100),
					   new OleDbParameter("@State", OleDbType.Integer,2)};
            parameters[0].Value = model.ClassId;
            parameters[1].Value = model.LanguageId;
            parameters[2].Value = model.TypeId;
            parameters[3].Value = model.VersionId;
            parameters[4].Value = model.Name;
            parameters[5].Value = model.Code;
            parameters[6].Value = model.Desc;
            parameters[7].Value = model.AIMax;
            parameters[8].Value = model.AOMax;
            parameters[9].Value = model.DIMax;
            parameters[10].Value = model.DOMax;
            parameters[11].Value = model.VAMax;
            parameters[12].Value = model.VDMax;
            parameters[13].Value = model.FIMax;
            parameters[14].Value = model.FOMax;
            parameters[15].Value = model.PWMMax;
            parameters[16].Value = model.HISMax;
            parameters[17].Value = model.DevImage;
            parameters[18].Value = model.State;
            // The method succeeds when at least one row was affected.
            if (this.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, ModRecInfo model)
        {
            // Every column is overwritten from the model, so a property left at its default
            // replaces the stored value. Only the row whose Id matches is changed.
            string strSql = "update RecInfo set " +
                "[ClassId] = @ClassId ," +
                "[LanguageId] = @LanguageId ," +
                "[TypeId] = @TypeId ," +
                "[VersionId] = @VersionId ," +
                "[Name] = @Name ," +
                "[Code] = @Code ," +
                "[Desc] = @Desc ," +
                "[AIMax] = @AIMax ," +
                "[AOMax] = @AOMax ," +
                "[DIMax] = @DIMax ," +
                "[DOMax] = @DOMax ," +
                "[VAMax] = @VAMax ," +
                "[VDMax] = @VDMax ," +
                "[FIMax] = @FIMax ," +
                "[FOMax] = @FOMax ," +
                "[PWMMax] = @PWMMax ," +
                "[HISMax] = @HISMax ," +
                "[DevImage] = @DevImage ," +
                "[State] = @State " +
                " where [Id]=@Id";
            // @Id comes last because its placeholder comes last in the SQL text, and OleDb matches
            // parameters by position.
            OleDbParameter[] parameters = {
					   new OleDbParameter("@ClassId", OleDbType.Integer,2),
					   new OleDbParameter("@LanguageId", OleDbType.Integer,2),
					   new OleDbParameter("@TypeId", OleDbType.Integer,2),
					   new OleDbParameter("@VersionId", OleDbType.Integer,2),
					   new OleDbParameter("@Name", OleDbType.VarChar,50),
					   new OleDbParameter("@Code", OleDbType.VarChar,50),
					   new OleDbParameter("@Desc", OleDbType.VarChar,200),
					   new OleDbParameter("@AIMax", OleDbType.Integer,2),
					   new OleDbParameter("@AOMax", OleDbType.Integer,2),
					   new OleDbParameter("@DIMax", OleDbType.Integer,2),
					   new OleDbParameter("@DOMax", OleDbType.Integer,2),
					   new OleDbParameter("@VAMax", OleDbType.Integer,2),
					   new OleDbParameter("@VDMax", OleDbType.Integer,2),
					   new OleDbParameter("@FIMax", OleDbType.Integer,2),
					   new OleDbParameter("@FOMax", OleDbType.Integer,2),
					   new OleDbParameter("@PWMMax", OleDbType.Integer,2),
					   new OleDbParameter("@HISMax", OleDbType.Integer,2),
					   new OleDbParameter("@DevImage", OleDbType.VarChar,100),
					   new OleDbParameter("@State", OleDbType.Integer,2),
					 new OleDbParameter("@Id", OleDbType.Integer,4)};
            parameters[0].Value = model.ClassId;
            parameters[1].Value = model.LanguageId;
            parameters[2].Value = model.TypeId;
            parameters[3].Value = model.VersionId;
            parameters[4].Value = model.Name;
            parameters[5].Value = model.Code;
            parameters[6].Value = model.Desc;
            parameters[7].Value = model.AIMax;
            parameters[8].Value = model.AOMax;
            parameters[9].Value = model.DIMax;
            parameters[10].Value = model.DOMax;
            parameters[11].Value = model.VAMax;
            parameters[12].Value = model.VDMax;
            parameters[13].Value = model.FIMax;
            parameters[14].Value = model.FOMax;
            parameters[15].Value = model.PWMMax;
            parameters[16].Value = model.HISMax;
            parameters[17].Value = model.DevImage;
            parameters[18].Value = model.State;
            // If no row has this Id, ExecuteNonQuery affects nothing and Update returns false.
            parameters[19].Value = model.Id;
            if (this.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 更新一个位字段
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // The field name is placed into the SQL text rather than bound as a parameter, so it
            // must look like a plain identifier, optionally in brackets: "State" and "[State]"
            // pass, while "State=1" or "a b" return false before any command is sent.
            if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
                return false;
            // For fieldName "State" the text becomes "update RecInfo set State = @SetValue where
            // [Id]=@Id".
            string strSql = String.Format("update RecInfo set {0} = @SetValue where [Id]=@Id", fieldName);
            OleDbParameter[] parameters = {
					 new OleDbParameter("@SetValue", OleDbType.Integer, 1),
					 new OleDbParameter("@Id", OleDbType.Integer,4)    };
            parameters[0].Value = setValue;
            parameters[1].Value = id;
            // The result is false when no row with the given id exists.
            if (this.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            // Deleting an id that is already gone affects no rows and returns false.
            string strSql = "delete from RecInfo where [Id]=@Id";
            OleDbParameter[] param = { new OleDbParameter("@Id", OleDbType.Integer) };
            param[0].Value = id;
            if (this.ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, param) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Loads the row with the given Id into a new ModRecInfo, or returns null if there is none.
        /// A DBNull numeric column leaves that property at its default value.
        /// </summary>
        public virtual ModRecInfo GetModel(string sqlConn, int id)
        {
            string strSql = "select * from RecInfo where [Id]=@Id";
            OleDbParameter[] param = { new OleDbParameter("@Id", OleDbType.Integer)  };
            param[0].Value = id;
            // The using block disposes the reader even if one of the Parse calls below throws.
            using (OleDbDataReader dr =  this.ExecuteReader(sqlConn, strSql, param))
            {
                ModRecInfo mod = null;
                // Only the first row is read, on the basis that Id identifies a single row.
                if (dr.Read())
                {
                    mod = new ModRecInfo();
                    if (dr["Id"] != DBNull.Value)
                    {
                        // Id is parsed as int, while the other numeric columns below are parsed as
                        // short.
                        mod.Id = int.Parse(dr["Id"].ToString());
                    }
                    if (dr["ClassId"] != DBNull.Value)
                    {
                        // short.Parse accepts only -32768 to 32767, so a stored value of 40000
                        // would throw OverflowException. The same holds for every short column
                        // below.
                        mod.ClassId = short.Parse(dr["ClassId"].ToString());
                    }
                    if (dr["LanguageId"] != DBNull.Value)
                    {
                        mod.LanguageId = short.Parse(dr["LanguageId"].ToString());
                    }
                    if (dr["TypeId"] != DBNull.Value)
                    {
                        mod.TypeId = short.Parse(dr["TypeId"].ToString());
                    }
                    if (dr["VersionId"] != DBNull.Value)
                    {
                        mod.VersionId = short.Parse(dr["VersionId"].ToString());
                    }
                    // String columns are not checked for DBNull: DBNull.ToString() gives an empty
                    // string, so these properties come back as "" and never as null.
                    mod.Name = dr["Name"].ToString();
                    // OemName is read here but Add and Update do not write it. The select * must
                    // still return this column, because the reader indexer throws
                    // IndexOutOfRangeException for an unknown column name.
                    mod.OemName = dr["OemName"].ToString();
                    mod.Code = dr["Code"].ToString();
                    mod.Desc = dr["Desc"].ToString();
                    if (dr["AIMax"] != DBNull.Value)
                    {
                        mod.AIMax = short.Parse(dr["AIMax"].ToString());
                    }
                    if (dr["AOMax"] != DBNull.Value)
                    {
                        mod.AOMax = short.Parse(dr["AOMax"].ToString());
                    }
                    if (dr["DIMax"] != DBNull.Value)
                    {
                        mod.DIMax = short.Parse(dr["DIMax"].ToString());
                    }
                    if (dr["DOMax"] != DBNull.Value)
                    {
                        mod.DOMax = short.Parse(dr["DOMax"].ToString());
                    }
                    if (dr["VAMax"] != DBNull.Value)
                    {
                        mod.VAMax = short.Parse(dr["VAMax"].ToString());
                    }
                    if (dr["VDMax"] != DBNull.Value)
                    {
                        mod.VDMax = short.Parse(dr["VDMax"].ToString());
                    }
                    if (dr["FIMax"] != DBNull.Value)
                    {
                        mod.FIMax = short.Parse(dr["FIMax"].ToString());
                    }
                    if (dr["FOMax"] != DBNull.Value)
                    {
                        mod.FOMax = short.Parse(dr["FOMax"].ToString());
                    }
                    if (dr["PWMMax"] != DBNull.Value)
                    {
                        mod.PWMMax = short.Parse(dr["PWMMax"].ToString());
                    }
                    if (dr["HISMax"] != DBNull.Value)
                    {
                        mod.HISMax = short.Parse(dr["HISMax"].ToString());
                    }
                    // DevImage is read the same way as the other strings, so a DBNull value
                    // becomes an empty string.
                    mod.DevImage = dr["DevImage"].ToString();
                    if (dr["State"] != DBNull.Value)
                    {
                        mod.State = short.Parse(dr["State"].ToString());
                    }
                }
                // The reader is closed before returning, and the using block then disposes it.
                dr.Close();
                // mod is still null here when dr.Read() found no row.
                return mod;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // topString stays empty unless a positive row limit is given.
            string topString = "";
            // A negative top is treated like 0, which means no TOP clause and so no limit on the
            // rows returned.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                topString = " top " + top.ToString();
            }
            // An empty or null column list selects every column.
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // The caller passes the condition without the where keyword, which is added here with
            // a leading space.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            // The order by keyword is added in the same way, so the caller passes something like
            // "Id desc".
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }
            // TOP has to come before the column list, which is why {3} comes before {0}. For top
            // 10, col "Id,Name", where "State=1" and orderby "Id desc", the result is "select  top
            // 10 Id,Name from RecInfo  where State=1  order by Id desc".
            string strSql = string.Format(@"select {3} {0} from RecInfo {1} {2}", col, where, orderby, topString);
            // No parameters are passed: col, where and orderby go into the SQL verbatim. Only the
            // first table of the returned DataSet is used.
            DataTable dt = this.ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }
        #endregion  ExtensionMethod


    }
}
