/*
 * Abstract base holding all reads and writes of ProSchInfo schedule rows. Each row is identified
 * by an integer Id and carries a name, project id, time and code settings, begin, end, create and
 * modify times and a state. Every method builds its SQL, binds typed OleDbParameter values in
 * placeholder order and passes the caller's connection string to the inherited execute helpers, so
 * nothing is kept between calls. Add returns the new Id by appending an identity query to the
 * insert, AddNoReturn only reports success, and Update and UpdateBitField change an existing row
 * by Id. GetModel and GetSelectList read rows back, and Instance hands out the concrete subclass
 * because this class cannot be created itself.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Dal.Base.ProjectCfg
{
	/// <summary>
	/// DalProSchInfo Access操作。
	/// </summary>
	public abstract class DalProSchInfo : ProjectCfgBase
	{
		public DalProSchInfo()
		{
			
		}

        public DalProSchInfo(ESqlConnType eSqlConnType)
            :
            base(eSqlConnType)
        {

        }

        /// <summary>
        /// Creates a new concrete Dal.ProjectCfg.DalProSchInfo on each call, since this abstract
        /// class cannot be instantiated; nothing is cached.
        /// </summary>
        public static Dal.ProjectCfg.DalProSchInfo Instance()
        {
            return new Dal.ProjectCfg.DalProSchInfo();
        }
        
        #region  基本方法

        /// <summary>
		/// 增加一条数据
		/// </summary>
		public virtual int Add(string sqlConn, Model.DB.ProjectCfg.ModProSchInfo model)
		{
			// Two statements run in one command: the insert, then a select of SCOPE_IDENTITY()
			// named InsertId, so the scalar result is the Id of the row just inserted in the same
			// scope.
			string sql = @"insert into ProSchInfo ([SchName],[ProjectMainId],[SchTimeTypeId],[BeginTime],[EndTime],[FaceTimeValue],[FaceTimeTypeId],[SchCodeTypeId],[SchCode],[CreateTime],[ModifyTime],[SchState])values(@SchName,@ProjectMainId,@SchTimeTypeId,@BeginTime,@EndTime,@FaceTimeValue,@FaceTimeTypeId,@SchCodeTypeId,@SchCode,@CreateTime,@ModifyTime,@SchState);select SCOPE_IDENTITY() as InsertId";

            // Text parameters are capped at 100 characters for SchName and 50 for SchCode; the
            // SmallInt fields are the ones GetModel later parses as short.
            OleDbParameter[] myparameter ={                                     
                   new OleDbParameter("@SchName",OleDbType.VarChar,100),
                   new OleDbParameter("@ProjectMainId",OleDbType.Integer,4),
                   new OleDbParameter("@SchTimeTypeId",OleDbType.SmallInt,2),
                   new OleDbParameter("@BeginTime",OleDbType.Date),
                   new OleDbParameter("@EndTime",OleDbType.Date),
                   new OleDbParameter("@FaceTimeValue",OleDbType.SmallInt,2),
                   new OleDbParameter("@FaceTimeTypeId",OleDbType.Integer,4),
                   new OleDbParameter("@SchCodeTypeId",OleDbType.SmallInt,2),
                   new OleDbParameter("@SchCode",OleDbType.VarChar,50),
                   new OleDbParameter("@CreateTime",OleDbType.Date),
                   new OleDbParameter("@ModifyTime",OleDbType.Date),
                   new OleDbParameter("@SchState",OleDbType.SmallInt,2)};
            // Values are assigned by index, so index i must stay paired with the i-th parameter
            // and the i-th column of the insert list.
            myparameter[0].Value = model.SchName;
            myparameter[1].Value = model.ProjectMainId;
            myparameter[2].Value = model.SchTimeTypeId;
            myparameter[3].Value = model.BeginTime;
            myparameter[4].Value = model.EndTime;
            myparameter[5].Value = model.FaceTimeValue;
            myparameter[6].Value = model.FaceTimeTypeId;
            myparameter[7].Value = model.SchCodeTypeId;
            myparameter[8].Value = model.SchCode;
            myparameter[9].Value = model.CreateTime;
            myparameter[10].Value = model.ModifyTime;
            myparameter[11].Value = model.SchState;
            // ExecuteScalar is used here because the wanted result is the identity value, not a
            // row count.
            object obj = ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, myparameter);
            // A null result yields 0; any other result must be text that int.Parse accepts, so an
            // identity of 42 comes back as 42.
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
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.ProjectCfg.ModProSchInfo model)
        {
            // Same insert without the identity query, for callers that only need success.
            string sql = @"insert into ProSchInfo ([SchName],[ProjectMainId],[SchTimeTypeId],[BeginTime],[EndTime],[FaceTimeValue],[FaceTimeTypeId],[SchCodeTypeId],[SchCode],[CreateTime],[ModifyTime],[SchState])values(@SchName,@ProjectMainId,@SchTimeTypeId,@BeginTime,@EndTime,@FaceTimeValue,@FaceTimeTypeId,@SchCodeTypeId,@SchCode,@CreateTime,@ModifyTime,@SchState)";

            OleDbParameter[] myparameter ={                                     
                   new OleDbParameter("@SchName",OleDbType.VarChar,100),
                   new OleDbParameter("@ProjectMainId",OleDbType.Integer,4),
                   new OleDbParameter("@SchTimeTypeId",OleDbType.SmallInt,2),
                   new OleDbParameter("@BeginTime",OleDbType.Date),
                   new OleDbParameter("@EndTime",OleDbType.Date),
                   new OleDbParameter("@FaceTimeValue",OleDbType.SmallInt,2),
                   new OleDbParameter("@FaceTimeTypeId",OleDbType.Integer,4),
                   new OleDbParameter("@SchCodeTypeId",OleDbType.SmallInt,2),
                   new OleDbParameter("@SchCode",OleDbType.VarChar,50),
                   new OleDbParameter("@CreateTime",OleDbType.Date),
                   new OleDbParameter("@ModifyTime",OleDbType.Date),
                   new OleDbParameter("@SchState",OleDbType.SmallInt,2)};
            myparameter[0].Value = model.SchName;
            myparameter[1].Value = model.ProjectMainId;
            myparameter[2].Value = model.SchTimeTypeId;
            myparameter[3].Value = model.BeginTime;
            myparameter[4].Value = model.EndTime;
            myparameter[5].Value = model.FaceTimeValue;
            myparameter[6].Value = model.FaceTimeTypeId;
            myparameter[7].Value = model.SchCodeTypeId;
            myparameter[8].Value = model.SchCode;
            myparameter[9].Value = model.CreateTime;
            myparameter[10].Value = model.ModifyTime;
            myparameter[11].Value = model.SchState;
            // True when the insert affected at least one row, otherwise false.
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, myparameter) > 0)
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
		public virtual bool Update(string sqlConn, Model.DB.ProjectCfg.ModProSchInfo model)
		{
			// Overwrites every column from the model, CreateTime included, so a partly filled
			// model writes its default values over the stored ones.
			string sql = @"update ProSchInfo set [SchName] = @SchName ,[ProjectMainId] = @ProjectMainId ,[SchTimeTypeId] = @SchTimeTypeId ,[BeginTime] = @BeginTime ,[EndTime] = @EndTime ,[FaceTimeValue] = @FaceTimeValue ,[FaceTimeTypeId] = @FaceTimeTypeId ,[SchCodeTypeId] = @SchCodeTypeId ,[SchCode] = @SchCode ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[SchState] = @SchState  where [Id]=@Id";
			// @Id comes last because OleDb binds by position and the WHERE placeholder follows the
			// twelve SET placeholders.
			OleDbParameter[] myparameter = {                                     
                   new OleDbParameter("@SchName",OleDbType.VarChar,100),
                   new OleDbParameter("@ProjectMainId",OleDbType.Integer,4),
                   new OleDbParameter("@SchTimeTypeId",OleDbType.SmallInt,2),
                   new OleDbParameter("@BeginTime",OleDbType.Date),
                   new OleDbParameter("@EndTime",OleDbType.Date),
                   new OleDbParameter("@FaceTimeValue",OleDbType.SmallInt,2),
                   new OleDbParameter("@FaceTimeTypeId",OleDbType.Integer,4),
                   new OleDbParameter("@SchCodeTypeId",OleDbType.SmallInt,2),
                   new OleDbParameter("@SchCode",OleDbType.VarChar,50),
                   new OleDbParameter("@CreateTime",OleDbType.Date),
                   new OleDbParameter("@ModifyTime",OleDbType.Date),
                   new OleDbParameter("@SchState",OleDbType.SmallInt,2),
                   new OleDbParameter("@Id",OleDbType.Integer,4)};
			myparameter[0].Value = model.SchName;
			myparameter[1].Value = model.ProjectMainId;
			myparameter[2].Value = model.SchTimeTypeId;
			myparameter[3].Value = model.BeginTime;
			myparameter[4].Value = model.EndTime;
			myparameter[5].Value = model.FaceTimeValue;
			myparameter[6].Value = model.FaceTimeTypeId;
			myparameter[7].Value = model.SchCodeTypeId;
			myparameter[8].Value = model.SchCode;
			myparameter[9].Value = model.CreateTime;
			myparameter[10].Value = model.ModifyTime;
			myparameter[11].Value = model.SchState;
			myparameter[12].Value = model.Id;
			// False when no row has model.Id.
			if(ExecuteNonQuery(sqlConn,sql, DB.ReadAndWrite, myparameter )>0)
			    return true;
			else 
			    return false;
		}

        /// <summary>
        ///  更新一条数据
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // All square brackets are stripped before the name is wrapped in one pair, so it
            // always ends up as a single bracketed identifier: "State" becomes "[State]", "a]b"
            // becomes "[ab]", and null becomes "[]".
            string safeFieldName = "[" + (fieldName ?? "").Replace("[", "").Replace("]", "") + "]";
            // Only the column name is formatted into the text; the value and the Id stay
            // parameters.
            string sql = string.Format("update ProSchInfo set {0} = @SetValue where [Id]=@Id", safeFieldName);
            OleDbParameter[] myparameter = 
            {          
                new OleDbParameter("@SetValue",OleDbType.Integer,1),
                new OleDbParameter("@Id",OleDbType.Integer,4)
            };
            myparameter[0].Value = setValue;
            myparameter[1].Value = id;
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, myparameter) > 0)
                return true;
            else
                return false;

        }

        /// <summary>
		/// 删除一条数据
		/// </summary>
		public virtual bool Delete(string sqlConn, int id)
		{
			
			// Deletes by Id only; true when a row was removed, false when the Id was not found.
			string sql = @"delete from ProSchInfo where [Id]=@Id";
			OleDbParameter[] myparameter = {					
                                new OleDbParameter("@Id",OleDbType.Integer)};		
			myparameter[0].Value = id;
			if (ExecuteNonQuery(sqlConn,sql, DB.ReadAndWrite, myparameter ) > 0)
			    return true;
			else 
			    return false;
		}
		

		/// <summary>
		/// 得到
		/// </summary>
		public virtual Model.DB.ProjectCfg.ModProSchInfo GetModel(string sqlConn, int id)
		{
			
			string sql = @"select * from ProSchInfo where [Id]=@Id";			
			OleDbParameter[] myparameter = {					
                                new OleDbParameter("@Id",OleDbType.Integer)};						
			myparameter[0].Value = id;
						
			using(OleDbDataReader odr = ExecuteReader(sqlConn, sql, myparameter ))
			{
				// Null is returned when no row has this Id.
				Model.DB.ProjectCfg.ModProSchInfo model = null;
				if (odr.Read())
				{
					model = new Model.DB.ProjectCfg.ModProSchInfo();
					// Numeric and date columns are copied only when not DBNull and keep the model
					// defaults otherwise; values go through ToString and Parse, and DateTime.Parse
					// reads them with the current culture.
					if (odr["Id"] != DBNull.Value)
						model.Id = int.Parse(odr["Id"].ToString());
					// SchName and SchCode skip the DBNull check; DBNull.ToString returns an empty
					// string, so a null column becomes "" rather than null.
					model.SchName = odr["SchName"].ToString();
					if (odr["ProjectMainId"] != DBNull.Value)
						model.ProjectMainId = int.Parse(odr["ProjectMainId"].ToString());
					if (odr["SchTimeTypeId"] != DBNull.Value)
						model.SchTimeTypeId = short.Parse(odr["SchTimeTypeId"].ToString());
					if (odr["BeginTime"] != DBNull.Value)
						model.BeginTime = DateTime.Parse(odr["BeginTime"].ToString());
					if (odr["EndTime"] != DBNull.Value)
						model.EndTime = DateTime.Parse(odr["EndTime"].ToString());
					if (odr["FaceTimeValue"] != DBNull.Value)
						model.FaceTimeValue = short.Parse(odr["FaceTimeValue"].ToString());
					if (odr["FaceTimeTypeId"] != DBNull.Value)
						model.FaceTimeTypeId = int.Parse(odr["FaceTimeTypeId"].ToString());
					if (odr["SchCodeTypeId"] != DBNull.Value)
						model.SchCodeTypeId = short.Parse(odr["SchCodeTypeId"].ToString());
					model.SchCode = odr["SchCode"].ToString();
					if (odr["CreateTime"] != DBNull.Value)
						model.CreateTime = DateTime.Parse(odr["CreateTime"].ToString());
					if (odr["ModifyTime"] != DBNull.Value)
						model.ModifyTime = DateTime.Parse(odr["ModifyTime"].ToString());
					if (odr["SchState"] != DBNull.Value)
						model.SchState = short.Parse(odr["SchState"].ToString());
					
				}
				// Closed before returning; the using block still disposes the reader if a Parse
				// throws first.
				odr.Close();
				return model;
			}
		}

        #endregion  基本方法

        #region  扩展方法
        /// <summary>
        /// 获得指定数据列表
        /// </summary>
        public System.Data.DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string Top = "";
            // Same builder as the OemCfgInfo list: a negative top becomes 0, and 0 leaves out the
            // TOP clause.
            if (top < 0) top = 0;
            if (top > 0) Top = " top " + top.ToString();
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // where and orderby are inserted as raw SQL after their keywords, so callers format
            // any literals themselves.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // Example: top 0, col "Id,SchName", where "SchState=1" and orderby "Id" give "select
            // Id,SchName from ProSchInfo  where SchState=1  order by Id".
            string sql = string.Format("select {3} {0} from ProSchInfo {1} {2}"
                , col, where, orderby, Top);

            // Only the first table of the DataSet is returned.
            return ExecuteDataset(sqlConn, sql).Tables[0];
        }
        #endregion  扩展方法
	}
}
