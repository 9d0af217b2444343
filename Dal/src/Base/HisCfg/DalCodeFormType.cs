/*
 * Handles insert, update, delete and lookup for the CodeFormType table, turning ModCodeFormType
 * objects into parameterized OleDb commands and rows back into models. Every method takes the
 * connection string from the caller and runs it through HisCfgBase helpers (ExecuteScalar,
 * ExecuteNonQuery, ExecuteReader, ExecuteDataset), so no connection state is kept between calls.
 * Writes go through DB.ReadAndWrite. The class is abstract; Instance hands back the concrete
 * Dal.HisCfg.DalCodeFormType, which is the type callers actually use.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    /// <summary>
    /// 	数据访问类:CodeFormType
    /// </summary>
    public abstract class DalCodeFormType : HisCfgBase
    {
        public DalCodeFormType()
        { }

        /// <summary>
        /// Passes eSqlConnType on to HisCfgBase unchanged.
        /// </summary>
        public DalCodeFormType(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

      

        #region  基本方法

        /// <summary>
        /// The base is abstract, so this returns the Dal.HisCfg subclass made with its
        /// parameterless constructor.
        /// </summary>
        public static Dal.HisCfg.DalCodeFormType Instance()
        {
            return new Dal.HisCfg.DalCodeFormType();
        }
        
        

        #region  增加一条数据

        /// <summary>
        /// Inserts the row and gets its new key in the same batch. The trailing select returns
        /// SCOPE_IDENTITY(), which is read back as text and parsed. For example, a returned 42
        /// becomes "42" and then 42. A null scalar gives 0, so 0 means no key was read.
        /// </summary>
        public virtual int Add(string sqlConn, ModCodeFormType model)
        {
            string sqlStr = "insert into CodeFormType (" +
                            "[LanguageId]," +
                            "[TypeId]," +
                            "[CodeFormName])" +
                            "values(" +
                            "@LanguageId," +
                            "@TypeId," +
                            "@CodeFormName);select SCOPE_IDENTITY() as InsertId";
            // Array order must match the placeholder order in sqlStr because values are assigned
            // by index. The SmallInt types mean LanguageId and TypeId must fit in 16 bits.
            OleDbParameter[] parameter ={ 
                                        new OleDbParameter("@LanguageId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@TypeId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@CodeFormName", OleDbType.VarChar, 100) };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.TypeId;
            parameter[2].Value = model.CodeFormName;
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
        /// Same insert as Add without the identity select. It reports only whether at least one row
        /// was affected.
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModCodeFormType model)
        {
            string sqlStr = "insert into CodeFormType (" +
                            "[LanguageId]," +
                            "[TypeId]," +
                            "[CodeFormName])" +
                            "values(" +
                            "@LanguageId," +
                            "@TypeId," +
                            "@CodeFormName)";
            OleDbParameter[] parameter ={ 
                                        new OleDbParameter("@LanguageId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@TypeId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@CodeFormName", OleDbType.VarChar, 100) };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.TypeId;
            parameter[2].Value = model.CodeFormName;
            if (ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameter) > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region  更新一条数据

        /// <summary>
        /// Overwrites all three columns of the row whose Id matches model.Id. It returns false when
        /// no row has that Id.
        /// </summary>
        public virtual bool Update(string sqlConn, ModCodeFormType model)
        {
            string sqlStr = "update CodeFormType set " +
                            "[LanguageId] = @LanguageId ," +
                            "[TypeId] = @TypeId ," +
                            "[CodeFormName] = @CodeFormName " +
                            " where [Id]=@Id";
            // @Id comes last here because it appears last in the SQL, after the set list.
            OleDbParameter[] parameter ={
                                        new OleDbParameter("@LanguageId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@TypeId", OleDbType.SmallInt, 2),
                                        new OleDbParameter("@CodeFormName", OleDbType.VarChar, 100),
                                        new OleDbParameter("@Id", OleDbType.Integer, 4) };
            parameter[0].Value = model.LanguageId;
            parameter[1].Value = model.TypeId;
            parameter[2].Value = model.CodeFormName;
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
            // The column name is put straight into the SQL text, so it must be one word of
            // letters, digits or underscores, optionally in square brackets. For example, "IsUsed"
            // and "[IsUsed]" pass, while "Is Used" or "a=1" return false before any command runs.
            if (string.IsNullOrEmpty(fieldName) || !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
                return false;
            string sqlStr = string.Format("update CodeFormType set {0} = @SetValue where [Id]=@Id", fieldName);

            OleDbParameter[] parameter ={ 
                                        new OleDbParameter("@SetValue", OleDbType.Integer, 1),
                                        new OleDbParameter("@Id", OleDbType.Integer, 4)
                                      };
            // The bool goes into an Integer parameter, so the column receives the provider's
            // integer form of true or false.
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
        /// Deletes by key. It returns false if no row had that Id.
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string sqlStr = "delete from CodeFormType where [Id]=@Id";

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
        /// Returns null when no row matches. The numeric columns are set only when not DBNull, so a
        /// null LanguageId or TypeId keeps the model default. CodeFormName goes through ToString,
        /// so a DBNull there becomes an empty string.
        /// </summary>
        public virtual ModCodeFormType GetModel(string sqlConn, int id)
        {
            string sqlStr = "select * from CodeFormType where [Id]=@Id";

			OleDbParameter[] parameter ={
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameter[0].Value = id;

			ModCodeFormType model=null;
            using (OleDbDataReader dr = ExecuteReader(sqlConn, sqlStr, parameter))
            {
                if (dr.Read())
                {
                    model = new ModCodeFormType();
                    if (dr["Id"] != DBNull.Value)
                        model.Id = int.Parse(dr["Id"].ToString());
                    if (dr["LanguageId"] != DBNull.Value)
                        model.LanguageId = short.Parse(dr["LanguageId"].ToString());
                    if (dr["TypeId"] != DBNull.Value)
                        model.TypeId = short.Parse(dr["TypeId"].ToString());
                    model.CodeFormName = dr["CodeFormName"].ToString();
                }
                // The reader is closed here, and the using block disposes it again on exit.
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
            // Builds a select from caller-supplied fragments. A negative top is treated as 0, and
            // 0 means no top clause. An empty col means every column. where and orderby get their
            // keywords added only when non-empty.
            string topStr = "";
            if (top < 0) top = 0;
            if (top > 0) topStr = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;

            // Placeholder {3} puts the top clause ahead of the column list. For example, top=5,
            // col="", where="TypeId=1" and orderby="Id desc" produce "select  top 5 * from
            // CodeFormType  where TypeId=1  order by Id desc".
            string sqlStr = string.Format("select {3} {0} from CodeFormType {1} {2}", col, where, orderby, topStr);
            // Only the first table of the returned DataSet is used.
            DataTable dt = ExecuteDataset(sqlConn, sqlStr).Tables[0];

            return dt;
        }
#endregion

        #endregion
    }

}
