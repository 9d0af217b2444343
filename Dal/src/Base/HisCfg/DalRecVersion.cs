/*
 * Maps the RecVersion table, which holds a version code and name per language, to ModRecVersion
 * through parameterized OleDb commands run by HisCfgBase helpers. The connection string is passed
 * into every method, and writes are sent with DB.ReadAndWrite. Id is treated as a 16-bit value
 * when updating and reading the model, but as a 32-bit integer for delete and the bit-field
 * update. The abstract class is reached through Instance, which returns Dal.HisCfg.DalRecVersion;
 * that subclass also adds a lookup by VersionName.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    /// <summary>
    /// 	数据访问类:RecVersion
    /// </summary>
    public abstract class DalRecVersion : HisCfgBase
    {
        public DalRecVersion()
        { }

        /// <summary>
        /// Passes eSqlConnType on to HisCfgBase unchanged.
        /// </summary>
        public DalRecVersion(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

      

        #region  基本方法

        /// <summary>
        /// Returns the concrete Dal.HisCfg.DalRecVersion, which also offers GetRecVersionTypeId.
        /// </summary>
        public static Dal.HisCfg.DalRecVersion Instance()
        {
            return new Dal.HisCfg.DalRecVersion();
        }
        
        

        #region  增加一条数据

        /// <summary>
        /// Inserts and then selects SCOPE_IDENTITY() in the same command text, so the scalar is the
        /// new key. It is converted through its text, so 8 becomes "8" and then 8. A null result
        /// gives 0.
        /// </summary>
        public virtual int Add(string sqlConn, ModRecVersion model)
        {
            string sqlStr = "insert into RecVersion (" +
                            "[LanguageId]," +
                            "[VersionCode]," +
                            "[VersionName])" +
                            "values(" +
                            "@LanguageId," +
                            "@VersionCode," +
                            "@VersionName);select SCOPE_IDENTITY() as InsertId";
            // Value assignment is by index, so keep this order in step with the placeholders in
            // sqlStr. VersionCode is sized at 50 and VersionName at 100.
            OleDbParameter[] parameter ={ 
                                        new OleDbParameter("@LanguageId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@VersionCode", OleDbType.VarChar, 50),
                                        new OleDbParameter("@VersionName", OleDbType.VarChar, 100) };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.VersionCode;
            parameter[2].Value = model.VersionName;
            object obj = ExecuteScalar(sqlConn, sqlStr, DB.ReadAndWrite, parameter);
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
        /// Same insert without the key read-back. It returns whether any row was written.
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModRecVersion model)
        {
            string sqlStr = "insert into RecVersion (" +
                            "[LanguageId]," +
                            "[VersionCode]," +
                            "[VersionName])" +
                            "values(" +
                            "@LanguageId," +
                            "@VersionCode," +
                            "@VersionName)";
            OleDbParameter[] parameter ={ 
                                        new OleDbParameter("@LanguageId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@VersionCode", OleDbType.VarChar, 50),
                                        new OleDbParameter("@VersionName", OleDbType.VarChar, 100) };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.VersionCode;
            parameter[2].Value = model.VersionName;
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameter) > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region  更新一条数据

        /// <summary>
        /// Rewrites LanguageId, VersionCode and VersionName for the row matching model.Id. It
        /// returns false if that Id is not present.
        /// </summary>
        public virtual bool Update(string sqlConn, ModRecVersion model)
        {
            string sqlStr = "update RecVersion set " +
                            "[LanguageId] = @LanguageId ," +
                            "[VersionCode] = @VersionCode ," +
                            "[VersionName] = @VersionName " +
                            " where [Id]=@Id";
            // @Id is bound as SmallInt here, in line with GetModel parsing Id with short.Parse. It
            // stays last to follow its position in the SQL.
            OleDbParameter[] parameter ={
                                        new OleDbParameter("@LanguageId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@VersionCode", OleDbType.VarChar, 50),
                                        new OleDbParameter("@VersionName", OleDbType.VarChar, 100),
                                        new OleDbParameter("@Id", OleDbType.SmallInt, 2) };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.VersionCode;
            parameter[2].Value = model.VersionName;
            parameter[3].Value = model.Id;
           
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameter) > 0)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// 修改一列数据
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // The column name is inserted into the SQL text, so it must match one bracketed or
            // bare word. For example, "[Enabled]" passes, but an empty string or "a b" returns
            // false without a query.
            if (string.IsNullOrEmpty(fieldName) || !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
                return false;
            string sqlStr = string.Format("update RecVersion set {0} = @SetValue where [Id]=@Id", fieldName);

            OleDbParameter[] parameter ={ 
                                        new OleDbParameter("@SetValue", OleDbType.Integer, 1),
                                        new OleDbParameter("@Id", OleDbType.Integer, 4)
                                      };
            // The bool goes through an Integer parameter, so it is sent in the provider's integer
            // form.
            parameter[0].Value = setValue;
            parameter[1].Value = id;
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameter) > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region  删除一条数据
             
        /// <summary>
        /// Deletes by Id, bound here as a 32-bit integer. It returns false when nothing was
        /// deleted.
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string sqlStr = "delete from RecVersion where [Id]=@Id";

			OleDbParameter[] parameter ={
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameter[0].Value = id;

            
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameter) > 0)
                return true;
            else
                return false;
        }
        #endregion
        
        
        #region  查询单个实体

        /// <summary>
        /// Returns null if no row has that Id. Id and LanguageId are set only when not DBNull and
        /// are parsed as short. VersionCode and VersionName turn DBNull into an empty string
        /// through ToString.
        /// </summary>
        public virtual ModRecVersion GetModel(string sqlConn, int id)
        {
            string sqlStr = "select * from RecVersion where [Id]=@Id";

			OleDbParameter[] parameter ={
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameter[0].Value = id;

			ModRecVersion model=null;
            using (OleDbDataReader dr = ExecuteReader(sqlConn, sqlStr, parameter))
            {
                if (dr.Read())
                {
                    model = new ModRecVersion();
                    if (dr["Id"] != DBNull.Value)
                        model.Id = short.Parse(dr["Id"].ToString());
                    if (dr["LanguageId"] != DBNull.Value)
                        model.LanguageId = short.Parse(dr["LanguageId"].ToString());
                    model.VersionCode = dr["VersionCode"].ToString();
                    model.VersionName = dr["VersionName"].ToString();
                }
                // Closed explicitly before the using block disposes the reader.
                dr.Close();
                return model;
            }
        }
        


        #endregion
        
         #region  获取记录

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="top">前几条记录</param>
        /// <param name="col">列名</param>
        /// <param name="where">条件(不带where)</param>
        /// <param name="orderby">orderby(不带order by)</param>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Negative top becomes 0, which leaves out the top clause. An empty col means *, and
            // where and orderby are prefixed with their keywords only when given.
            string topStr = "";
            if (top < 0) top = 0;
            if (top > 0) topStr = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;

            // With top=3, col="VersionName", where="LanguageId=1" and orderby="", this yields
            // "select  top 3 VersionName from RecVersion  where LanguageId=1 ".
            string sqlStr = string.Format("select {3} {0} from RecVersion {1} {2}", col, where, orderby, topStr);
            // Returns only the first DataTable of the result set.
            DataTable dt = ExecuteDataset(sqlConn, sqlStr).Tables[0];

            return dt;
        }
#endregion

        #endregion
    }

}
