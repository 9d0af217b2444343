/*
 * Reads and writes rows of the TimeType table, each holding a language id, type id, time code and
 * time name, mapped to and from ModTimeType. Every method fills an OleDbParameter array in
 * placeholder order and hands it, with its SQL and the caller's connection string, to the execute
 * helpers of HisCfgBase. Inserts and updates report success when at least one row is affected.
 * GetModel rebuilds a single model by Id, and GetSelectList runs a query assembled from
 * caller-supplied text. Concrete objects come from Instance() or from Dal.HisCfg.DalTimeType,
 * since this class is abstract.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.OleDb;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    public abstract class DalTimeType : HisCfgBase
    {
        public DalTimeType()
            : base()
        {
        }

        /// <summary>
        /// Forwards the connection type to HisCfgBase unchanged.
        /// </summary>
        public DalTimeType(ESqlConnType eSqlConnType) :
            base(eSqlConnType)
        {

        }



        /// <summary>
        /// Builds the concrete Dal.HisCfg.DalTimeType with its parameterless constructor.
        /// </summary>
        public static Dal.HisCfg.DalTimeType Instance()
        {
            return new Dal.HisCfg.DalTimeType();
        }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn,Model.DB.HisCfg.ModTimeType model)
        {
     
            // SCOPE_IDENTITY in the same batch yields the Id generated by this insert, returned as
            // the scalar.
            string sqlCode = "insert into TimeType ([LanguageId],[TypeId],[TimeCode],[TimeName])values(@LanguageId,@TypeId,@TimeCode,@TimeName);select SCOPE_IDENTITY() as InsertId";

            // Keep this order equal to the placeholder order in the SQL, because OLE DB matches
            // parameters by position rather than by name.
            OleDbParameter[] prams ={
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@TimeCode", OleDbType.VarChar,50),
					new OleDbParameter("@TimeName", OleDbType.VarChar,50)					};

            prams[0].Value = model.LanguageId;
            prams[1].Value = model.TypeId;
            prams[2].Value = model.TimeCode;
            prams[3].Value = model.TimeName;

            object obj = ExecuteScalar(sqlConn, sqlCode,DB.ReadAndWrite, prams);
            // A null result gives 0. Any other value is parsed from its text, so an identity of 8
            // comes back as 8.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
         

        }

        public virtual bool AddNoReturn(string sqlConn,Model.DB.HisCfg.ModTimeType model)
        {
            string sqlCode = "insert into TimeType ([LanguageId],[TypeId],[TimeCode],[TimeName])values(@LanguageId,@TypeId,@TimeCode,@TimeName)";

            OleDbParameter[] prams ={
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@TimeCode", OleDbType.VarChar,50),
					new OleDbParameter("@TimeName", OleDbType.VarChar,50)};

            prams[0].Value = model.LanguageId;
            prams[1].Value = model.TypeId;
            prams[2].Value = model.TimeCode;
            prams[3].Value = model.TimeName;

            // True if the insert affected a row; the caller gets no new Id.
            if (ExecuteNonQuery(sqlConn, sqlCode, DB.ReadAndWrite, prams) > 0)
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
        public virtual bool Update(string sqlConn,Model.DB.HisCfg.ModTimeType model)
        {
            // Writes all four columns from the model to the row whose Id equals model.Id. @Id
            // comes last in both the text and the array.
            string sqlCode = "update TimeType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[TimeCode] = @TimeCode ,[TimeName] = @TimeName  where [Id]=@Id";

            OleDbParameter[] prams ={
					new OleDbParameter("@LanguageId", OleDbType.SmallInt,2),
					new OleDbParameter("@TypeId", OleDbType.SmallInt,2),
					new OleDbParameter("@TimeCode", OleDbType.VarChar,50),
					new OleDbParameter("@TimeName", OleDbType.VarChar,50),
					new OleDbParameter("@Id", OleDbType.Integer,4)};

            prams[0].Value = model.LanguageId;
            prams[1].Value = model.TypeId;
            prams[2].Value = model.TimeCode;
            prams[3].Value = model.TimeName;
            prams[4].Value = model.Id;

            if (ExecuteNonQuery(sqlConn, sqlCode, DB.ReadAndWrite, prams) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



#region 根据传进来的列名和值更新数据库中的一些布尔对象。
       /// <summary>
	   /// 更新一条数据的布尔型字段
	   /// </summary>
       public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
	   {
		// The name must be word characters, optionally inside square brackets, e.g. TimeCode or
		// [TimeCode]. Empty or other names return false before any SQL runs, since the name is
		// written into the statement itself.
		if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
		{
				return false;
		}
		string sqlCode = string.Format("update TimeType set {0} = @SetValue where [Id]=@Id", fieldName);
		
		OleDbParameter[] prams = 
			{
					new OleDbParameter("@SetValue", OleDbType.Integer,1),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
		
		// The bool is given to a parameter declared as Integer.
		prams[0].Value = setValue;
		prams[1].Value = id;
		
		if (ExecuteNonQuery(sqlConn, sqlCode, DB.ReadAndWrite, prams) > 0)
		{
				return true;
			}
			else
			{
				return false;
			}
	    }
	#endregion
	
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn,int id)
        {
            string sqlCode = "delete from TimeType where [Id]=@Id";

            OleDbParameter[] prams ={
					new OleDbParameter("@Id", OleDbType.Integer)			};
            prams[0].Value = id;


            // Returns false when the Id matches no row.
            if (ExecuteNonQuery(sqlConn, sqlCode,DB.ReadAndWrite, prams) > 0)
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
        public virtual Model.DB.HisCfg.ModTimeType GetModel(string sqlConn,int id)
        {

            string sqlCode = "select * from TimeType where [Id]=@Id";
            OleDbParameter[] prams ={
					new OleDbParameter("@Id", OleDbType.Integer)			};
            prams[0].Value = id;

            Model.DB.HisCfg.ModTimeType model = null;

            // Reads only the first row. If nothing matches, null is returned, and the reader is
            // disposed by the using block on every path.
            using (OleDbDataReader sdr = ExecuteReader(sqlConn, sqlCode, prams))
            {
                if (sdr.Read())
                {

                    model = new Model.DB.HisCfg.ModTimeType();

                    // Numeric columns are copied only when not DBNull and are parsed from their
                    // text, e.g. 3 becomes "3" and then 3.
                    if (sdr["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(sdr["Id"].ToString());
                    }


                    if (sdr["LanguageId"] != DBNull.Value)
                    {
                        model.LanguageId = short.Parse(sdr["LanguageId"].ToString());
                    }
                    if (sdr["TypeId"] != DBNull.Value)
                    {
                        model.TypeId = short.Parse(sdr["TypeId"].ToString());
                    }
                    // Text columns have no DBNull check, so a DBNull value turns into an empty
                    // string.
                    model.TimeCode = sdr["TimeCode"].ToString();
                    model.TimeName = sdr["TimeName"].ToString();

                }
                sdr.Close();

                return model;
            }

        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn,int top, string col, string where, string orderby)
        {
            string topss = "";
            // A negative top is clamped to 0, and 0 means no TOP clause and thus no row limit.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                topss = " top " + top.ToString();
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }

            // Each non-empty fragment gets its keyword prefixed and is used as given, so the
            // caller supplies valid SQL for col, where and orderby.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }

            if (string.IsNullOrEmpty(orderby)==false)
            {
                orderby = " order by " + orderby;
            }

            // Example: top 5, empty col, where "TypeId=2", empty orderby give "select  top 5 *
            // from TimeType  where TypeId=2 ". The first table of the dataset is returned.
            string strSql = string.Format("select {3} {0} from TimeType {1} {2}", col, where, orderby, topss);
            DataTable dv=ExecuteDataset(sqlConn, strSql).Tables[0];
            return dv;
        }



        #endregion  BasicMethod
    }
}
