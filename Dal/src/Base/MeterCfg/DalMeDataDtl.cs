/*
 * Reads and writes rows of the MeDataDtl table for the concrete Dal.MeterCfg.DalMeDataDtl, which
 * Instance() creates. Every method takes the connection string from its caller and passes SQL
 * text, plus an OleDbParameter array where used, to the ExecuteScalar, ExecuteNonQuery,
 * ExecuteReader or ExecuteDataset helpers inherited from MeterCfgBase. Writes map the nine columns
 * of ModMeDataDtl one to one. Most lookups, the update and the delete select rows by MeDataMainId
 * rather than by Id, so one call can reach every detail row of a main record. No state is kept
 * between calls.
 */
using System;
using System.Data;
using Model.DB;
using System.Data.OleDb;
using Model.DB.MeterCfg;
 
namespace Dal.Base.MeterCfg
{
    ///<summary>
    ///数据访问类:DalMeDataDtl
    ///</summary>
    public abstract class DalMeDataDtl:MeterCfgBase
    {
        public DalMeDataDtl()
        {
        }
        /// <summary>
        /// Passes the connection type straight to MeterCfgBase, while the parameterless constructor
        /// above calls the base parameterless constructor.
        /// </summary>
        public DalMeDataDtl(ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
        /// <summary>
        /// Returns a new object of the derived class on every call rather than a shared one.
        /// </summary>
        public static Dal.MeterCfg.DalMeDataDtl Instance()
        { 
            return new Dal.MeterCfg.DalMeDataDtl();
        }
         /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn ,ModMeDataDtl model)
        {
            // Inserts one detail row and, in the same batch, selects SCOPE_IDENTITY() so the
            // identity value generated by this insert comes back as the scalar result.
            string sqlStr = @"insert into MeDataDtl 
                              ([MeDataMainId],[FileGetTypeId],[FileName],[HisChanNum],[BeginTime],[EndTime],[SaveDBInfoId],[TableName],[ADState])values(@MeDataMainId,@FileGetTypeId,@FileName,@HisChanNum,@BeginTime,@EndTime,@SaveDBInfoId,@TableName,@ADState);select SCOPE_IDENTITY() as InsertId";
            // Parameters are declared in the same order as the placeholders in the statement. Keep
            // this list, the column list and the index assignments below aligned when adding a
            // column.
            OleDbParameter[] parameters = 
                {
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
                    new OleDbParameter("@FileGetTypeId", OleDbType.SmallInt,2),
                    new OleDbParameter("@FileName", OleDbType.VarChar,200),
                    new OleDbParameter("@HisChanNum", OleDbType.SmallInt,2),
                    new OleDbParameter("@BeginTime", OleDbType.Date),
                    new OleDbParameter("@EndTime", OleDbType.Date),
                    new OleDbParameter("@SaveDBInfoId", OleDbType.Integer,4),
                    new OleDbParameter("@TableName", OleDbType.VarChar,100),
                    new OleDbParameter("@ADState", OleDbType.SmallInt,2)
                              };
			parameters[0].Value = model.MeDataMainId;
			parameters[1].Value = model.FileGetTypeId;
			parameters[2].Value = model.FileName;
			parameters[3].Value = model.HisChanNum;
			parameters[4].Value = model.BeginTime;
			parameters[5].Value = model.EndTime;
			parameters[6].Value = model.SaveDBInfoId;
			parameters[7].Value = model.TableName;
			parameters[8].Value = model.ADState;	
		    Object obj = ExecuteScalar(sqlConn,  sqlStr, DB.ReadAndWrite,parameters);
            // A null scalar yields 0, which callers receive instead of a new id.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // SCOPE_IDENTITY() returns a numeric type rather than int, so the value goes
                // through its string form. For example, a decimal 42 prints as "42" and parses to
                // 42.
                return int.Parse(obj.ToString());
            }

        }
		/// <summary>
        /// 增加一条数据即提交后不返回记录，用于一次性插入大量数据易防止编译内存限制
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn ,ModMeDataDtl model)
        {
            // Runs the same insert as Add without the identity select, so only the affected-row
            // count is checked. The result is true when at least one row was written.
            string sqlStr = @"insert into MeDataDtl 
                              ([MeDataMainId],[FileGetTypeId],[FileName],[HisChanNum],[BeginTime],[EndTime],[SaveDBInfoId],[TableName],[ADState])
                              values(@MeDataMainId,@FileGetTypeId,@FileName,@HisChanNum,@BeginTime,@EndTime,@SaveDBInfoId,@TableName,@ADState)";
            OleDbParameter[] parameters = 
                {
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
                    new OleDbParameter("@FileGetTypeId", OleDbType.SmallInt,2),
                    new OleDbParameter("@FileName", OleDbType.VarChar,200),
                    new OleDbParameter("@HisChanNum", OleDbType.SmallInt,2),
                    new OleDbParameter("@BeginTime", OleDbType.Date),
                    new OleDbParameter("@EndTime", OleDbType.Date),
                    new OleDbParameter("@SaveDBInfoId", OleDbType.Integer,4),
                    new OleDbParameter("@TableName", OleDbType.VarChar,100),
                    new OleDbParameter("@ADState", OleDbType.SmallInt,2)
                              };
			parameters[0].Value = model.MeDataMainId;
			parameters[1].Value = model.FileGetTypeId;
			parameters[2].Value = model.FileName;
			parameters[3].Value = model.HisChanNum;
			parameters[4].Value = model.BeginTime;
			parameters[5].Value = model.EndTime;
			parameters[6].Value = model.SaveDBInfoId;
			parameters[7].Value = model.TableName;
			parameters[8].Value = model.ADState;	
		    int rows=ExecuteNonQuery(sqlConn,  sqlStr, DB.ReadAndWrite, parameters);
            if (rows > 0)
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
        public virtual bool Update(string sqlConn ,ModMeDataDtl model)
        {
            // Overwrites all nine columns on every row whose MeDataMainId equals
            // model.MeDataMainId. The filter value is written into the SQL text, while the new
            // values travel as parameters. Id is not part of the filter, so several detail rows
            // sharing one main id all receive the same values.
            string sqlStr = @"update MeDataDtl set
                                [MeDataMainId] = @MeDataMainId ,[FileGetTypeId] = @FileGetTypeId ,[FileName] = @FileName ,[HisChanNum] = @HisChanNum ,[BeginTime] = @BeginTime ,[EndTime] = @EndTime ,[SaveDBInfoId] = @SaveDBInfoId ,[TableName] = @TableName ,[ADState] = @ADState  where [MeDataMainId]=" + model.MeDataMainId;
            OleDbParameter[] parameters = 
                {
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
                    new OleDbParameter("@FileGetTypeId", OleDbType.SmallInt,2),
                    new OleDbParameter("@FileName", OleDbType.VarChar,200),
                    new OleDbParameter("@HisChanNum", OleDbType.SmallInt,2),
                    new OleDbParameter("@BeginTime", OleDbType.Date),
                    new OleDbParameter("@EndTime", OleDbType.Date),
                    new OleDbParameter("@SaveDBInfoId", OleDbType.Integer,4),
                    new OleDbParameter("@TableName", OleDbType.VarChar,100),
                    new OleDbParameter("@ADState", OleDbType.SmallInt,2)
              };
			parameters[0].Value = model.MeDataMainId;
			parameters[1].Value = model.FileGetTypeId;
			parameters[2].Value = model.FileName;
			parameters[3].Value = model.HisChanNum;
			parameters[4].Value = model.BeginTime;
			parameters[5].Value = model.EndTime;
			parameters[6].Value = model.SaveDBInfoId;
			parameters[7].Value = model.TableName;
			parameters[8].Value = model.ADState;	
		    int rows=ExecuteNonQuery(sqlConn,  sqlStr, DB.ReadAndWrite, parameters);
            // Returns false when no row has that main id.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新布尔字段
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="fieldName"></param>
        /// <param name="setValue"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue,int id)
        {
            // fieldName is inserted into the statement exactly as given, so it must be a real
            // column name of MeDataDtl. Only the value and the Id are parameters. Unlike the other
            // methods here, this one targets a single row by Id.
            string sqlStr = string.Format(@"update MeDataDtl set {0} = @SetValue where [Id]=@Id", fieldName);
            OleDbParameter[] parameters = 
                {
                    new OleDbParameter("@SetValue",OleDbType.Integer,1),
                    new OleDbParameter("@Id", OleDbType.Integer,4)};
            // The bool is passed through a parameter declared as OleDbType.Integer.
            parameters[0].Value = setValue;
            parameters[1].Value = id;
            int rows = ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameters);
            if (rows > 0)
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
        public virtual bool Delete(string sqlConn ,int id)
        {
            // Deletes every detail row belonging to the given main id, not the row whose Id equals
            // it. The result is true when at least one row was removed.
            string sqlStr=@"delete from MeDataDtl where [MeDataMainId]=@Id";
			OleDbParameter[] parameters = {  new OleDbParameter("@Id", OleDbType.Integer)  };
			parameters[0].Value = id;

			int rows=ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
         /// <summary>
        /// 得到一个数据实体
        /// </summary>
        public virtual ModMeDataDtl GetModel(string sqlConn ,int id)
        {
            // Looks up by MeDataMainId. When several rows share that value, only the first row the
            // reader returns is mapped.
            string sqlStr=@"select * from MeDataDtl where [MeDataMainId]=@Id";
			OleDbParameter[] parameters = {  new OleDbParameter("@Id", OleDbType.Integer)  };
			parameters[0].Value = id;

			// Stays null when no row matches, and that null is what callers receive.
			ModMeDataDtl model=null;
            using (OleDbDataReader dataReader = ExecuteReader(sqlConn ,sqlStr, parameters))
            {
                if (dataReader.Read())
                {
                    model = new ModMeDataDtl();
					// Numeric and date columns are copied only when non-null, so a DBNull leaves
					// the ModMeDataDtl default in place. Each value goes through ToString and then
					// Parse.
					if (dataReader["Id"]!=System.DBNull.Value)
					{
						model.Id=int.Parse(dataReader["Id"].ToString());
					}
					if (dataReader["MeDataMainId"]!=System.DBNull.Value)
					{
						model.MeDataMainId=int.Parse(dataReader["MeDataMainId"].ToString());
					}
					if (dataReader["FileGetTypeId"]!=System.DBNull.Value)
					{
						model.FileGetTypeId=short.Parse(dataReader["FileGetTypeId"].ToString());
					}
					// String columns are converted unconditionally. DBNull.ToString() gives an
					// empty string, so a null FileName or TableName becomes "".
					model.FileName=dataReader["FileName"].ToString();
					if (dataReader["HisChanNum"]!=System.DBNull.Value)
					{
						model.HisChanNum=short.Parse(dataReader["HisChanNum"].ToString());
					}
					if (dataReader["BeginTime"]!=System.DBNull.Value)
					{
						model.BeginTime=DateTime.Parse(dataReader["BeginTime"].ToString());
					}
					if (dataReader["EndTime"]!=System.DBNull.Value)
					{
						model.EndTime=DateTime.Parse(dataReader["EndTime"].ToString());
					}
					if (dataReader["SaveDBInfoId"]!=System.DBNull.Value)
					{
						model.SaveDBInfoId=int.Parse(dataReader["SaveDBInfoId"].ToString());
					}
					model.TableName=dataReader["TableName"].ToString();
					if (dataReader["ADState"]!=System.DBNull.Value)
					{
						model.ADState=short.Parse(dataReader["ADState"].ToString());
					}
                }
                dataReader.Close();

                return model;
            }
        }
         /// <summary>
        /// 得到一个对象集
        /// </summary>
        public DataTable GetSelectList(string sqlConn,int top, string col, string where, string orderby)
        {

            string topinfo = "";
            // A negative top is clamped to 0, and 0 means no TOP clause, so all rows are returned.
            if (top < 0)
            {
                top = 0; 
            }
            if (top > 0)
            {
                topinfo = " top " + top.ToString();
            }
            // An empty col selects all columns.
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // where and orderby are raw SQL fragments appended to the statement. The keywords are
            // added here, so callers pass only the condition and the sort list.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }
            // topinfo is placeholder {3}, so it lands right after select. For top 5, col
            // "Id,FileName", where "ADState=1" and orderby "Id desc", the text becomes: select
            // top 5 Id,FileName from MeDataDtl  where ADState=1  order by Id desc.
            string sqlStr = string.Format(@"select {3} {0} from MeDataDtl {1} {2}", col, where, orderby, topinfo);
            // Only the first table of the returned DataSet is used.
            DataTable dt=(ExecuteDataset(sqlConn, sqlStr)).Tables[0];
		
			return dt;
        }
    }
}
