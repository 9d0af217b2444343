/*
 * Reads and writes rows of the MeGroupMain table, each describing a named group with a span time,
 * an interval multiplier, a display mode and display begin and end times, mapped to and from
 * ModMeGroupMain objects. Instance returns the concrete Dal.MeterCfg.DalMeGroupMain, since this
 * class is abstract. The methods share no state: each builds SQL, binds OleDb parameters in
 * placeholder order and calls an Execute helper from MeterCfgBase with the caller's connection
 * string. Add returns no Id; GetMaxID reads the highest Id in the table, and IsExist checks
 * whether a group name is already present.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Dal.Base;
namespace Dal.Base.MeterCfg
{
	/// <summary>
	/// 数据访问抽象基础类
	/// </summary>
	public abstract class DalMeGroupMain:MeterCfgBase
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public DalMeGroupMain()
        {
            
        }

        /// <summary>
        /// 多态构造函数
        /// </summary>
        public DalMeGroupMain(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {

        }

		/// <summary>
		/// A new concrete object is made on each call.
		/// </summary>
		public static Dal.MeterCfg.DalMeGroupMain Instance()
		{
			return new Dal.MeterCfg.DalMeGroupMain();
		}

		/// <summary>
		/// 增加
		/// </summary>
        public virtual bool Add(string sqlConn, Model.DB.MeterCfg.ModMeGroupMain model)
		{
			// Inserts only GroupName, SpanTime, IntervalMult and ShowYModel. MeDataMainId, the
			// show times and SpanTimeTypeId are not set by this insert; AddNoReturn writes all
			// eight.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into MeGroupMain ");
			strSql.Append("([GroupName],[SpanTime],[IntervalMult],[ShowYModel])");
			strSql.Append("values");
			strSql.Append("(@GroupName,@SpanTime,@IntervalMult,@ShowYModel)");
			// The parameters have no sizes and are bound by position, so their order must match
			// the values list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GroupName", OleDbType.VarChar),
					new OleDbParameter("@SpanTime", OleDbType.Integer),
					new OleDbParameter("@IntervalMult", OleDbType.Integer),
					new OleDbParameter("@ShowYModel", OleDbType.Integer)};
			parameters[0].Value = model.GroupName;
			parameters[1].Value = model.SpanTime;
			parameters[2].Value = model.IntervalMult;
			parameters[3].Value = model.ShowYModel;
            object obj = ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return false;
            }
            else
            {
                return true;
            }
		}

        /// <summary>
        /// 是否存在此标志的分组
        /// </summary>
        public virtual bool IsExist(string sqlConn, string GroupName)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows with this exact group name, and any count above 0 means the name
            // exists. The scalar is unboxed directly to int, so the count must come back as an
            // Int32.
            strSql.Append("select count(GroupName) from MeGroupMain ");
            strSql.Append(" where [GroupName]=@GroupName ");
            OleDbParameter[] parameters = { new OleDbParameter("@GroupName", OleDbType.VarChar) };
            parameters[0].Value = GroupName;
            int count = (int)ExecuteScalar(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters);
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得添加的最大ID
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public virtual int GetMaxID(string sqlConn)
        {
            // Max(Id) always yields one row, and on an empty table its value is DBNull, which
            // returns -1. With Ids 3 and 7 present, it returns 7. This is the largest Id in the
            // table, not the Id of any particular insert, so rows written by others in between are
            // included.
            string strSql = "select Max(Id) from MeGroupMain";
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            if(dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 插入数据，无返回
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModMeGroupMain model)
        {
        	// Writes all eight columns, including the two dates and the foreign Id, and returns
        	// true when a row was inserted.
        	StringBuilder strSql=new StringBuilder();
        	strSql.Append("insert into MeGroupMain ");
            strSql.Append("([GroupName],[MeDataMainId],[ShowBeginTime],[ShowEndTime],[SpanTime],[SpanTimeTypeId],[IntervalMult],[ShowYModel])");
        	strSql.Append("values");
			strSql.Append("(@GroupName,@MeDataMainId,@ShowBeginTime,@ShowEndTime,@SpanTime,@SpanTimeTypeId,@IntervalMult,@ShowYModel)");
		    // Eight parameters bound by position; ShowBeginTime and ShowEndTime are sent as
		    // OleDbType.Date, and SpanTime and ShowYModel as SmallInt.
		    OleDbParameter[] parameters = {
					new OleDbParameter("@GroupName", OleDbType.VarChar,100),
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
					new OleDbParameter("@ShowBeginTime", OleDbType.Date),
					new OleDbParameter("@ShowEndTime", OleDbType.Date),
					new OleDbParameter("@SpanTime", OleDbType.SmallInt,2),
					new OleDbParameter("@SpanTimeTypeId", OleDbType.Integer,4),
					new OleDbParameter("@IntervalMult", OleDbType.Integer,4),
					new OleDbParameter("@ShowYModel", OleDbType.SmallInt,2)};
			parameters[0].Value = model.GroupName;
			parameters[1].Value = model.MeDataMainId;
			parameters[2].Value = model.ShowBeginTime;
			parameters[3].Value = model.ShowEndTime;
			parameters[4].Value = model.SpanTime;
			parameters[5].Value = model.SpanTimeTypeId;
			parameters[6].Value = model.IntervalMult;
			parameters[7].Value = model.ShowYModel;
		    if (ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters) > 0)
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
		public virtual bool Update( string sqlConn, Model.DB.MeterCfg.ModMeGroupMain model )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update MeGroupMain set ");
			strSql.Append("[GroupName] = @GroupName ,");
			strSql.Append("[MeDataMainId] = @MeDataMainId ,");
			strSql.Append("[ShowBeginTime] = @ShowBeginTime ,");
			strSql.Append("[ShowEndTime] = @ShowEndTime ,");
			strSql.Append("[SpanTime] = @SpanTime ,");
			strSql.Append("[SpanTimeTypeId] = @SpanTimeTypeId ,");
			strSql.Append("[IntervalMult] = @IntervalMult ,");
			strSql.Append("[ShowYModel] = @ShowYModel  ");
			strSql.Append(" where [Id]=@Id ");
			// @Id is the ninth parameter because its placeholder follows the eight SET
			// placeholders. An Id with no matching row returns false.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GroupName", OleDbType.VarChar,100),
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
					new OleDbParameter("@ShowBeginTime", OleDbType.Date),
					new OleDbParameter("@ShowEndTime", OleDbType.Date),
					new OleDbParameter("@SpanTime", OleDbType.SmallInt,2),
					new OleDbParameter("@SpanTimeTypeId", OleDbType.Integer,4),
					new OleDbParameter("@IntervalMult", OleDbType.Integer,4),
					new OleDbParameter("@ShowYModel", OleDbType.SmallInt,2),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
			parameters[0].Value = model.GroupName;
			parameters[1].Value = model.MeDataMainId;
			parameters[2].Value = model.ShowBeginTime;
			parameters[3].Value = model.ShowEndTime;
			parameters[4].Value = model.SpanTime;
			parameters[5].Value = model.SpanTimeTypeId;
			parameters[6].Value = model.IntervalMult;
			parameters[7].Value = model.ShowYModel;
			parameters[8].Value = model.Id;
			if (ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

	    /// <summary>
	    /// 更新一个bit字段
	    /// </summary>
	    public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
	    {
            // The name is formatted into the SQL, so only a single word with optional brackets is
            // accepted. For example, "[Visible]" runs the update, while "" or "Visible=1;" returns
            // false before any query.
            if (string.IsNullOrEmpty(fieldName) || !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
            {
                return false;
            }
            string strSql = string.Format("update MeGroupMain set {0} = @SetValue where [Id]=@Id ", fieldName);
            OleDbParameter[] parameters = 
            {
                new OleDbParameter("@SetValue", OleDbType.Integer,1),
                new OleDbParameter("@Id", OleDbType.Integer,4)
            };
            parameters[0].Value = setValue;
            parameters[1].Value = id;
            if (ExecuteNonQuery(sqlConn, strSql, Dal.Base.DB.ReadAndWrite, parameters) > 0)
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
        public virtual bool Delete( string sqlConn, int id )
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from MeGroupMain ");
			strSql.Append(" where [Id]=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameters[0].Value = id;
			// False when no row with this Id was deleted.
			if (ExecuteNonQuery(sqlConn, strSql.ToString(), Dal.Base.DB.ReadAndWrite, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 获得数据实体
		/// </summary>
        public virtual Model.DB.MeterCfg.ModMeGroupMain GetModel( string sqlConn, int id )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from MeGroupMain ");
			strSql.Append(" where [Id]=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
			parameters[0].Value = id;
			// Reads with a parameterized select on Id. A found first row yields a new
			// ModMeGroupMain; no row yields null.
			OleDbDataReader dbReader= ExecuteReader(sqlConn, strSql.ToString(), parameters);
			try
			{
                Model.DB.MeterCfg.ModMeGroupMain model = null;
				if (dbReader.Read())
				{
                    model=new Model.DB.MeterCfg.ModMeGroupMain();
				}
				// Closing here and disposing in finally releases the reader on every path,
				// including an exception.
				dbReader.Close();
				return model;
			}
			finally
			{
				if(dbReader != null)
				{
					dbReader.Dispose();
				}
			}
		}

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Joins the caller's fragments into one statement unchanged. A negative top counts as
            // 0, which omits the top clause, and an empty col selects "*". For example, top 5, col
            // "Id,GroupName", where "SpanTime>0" and orderby "Id" give "select  top 5 Id,GroupName
            // from MeGroupMain  where SpanTime>0  order by Id".
            string selTop = "";
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                selTop = " top " + top.ToString();
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }

            if( !string.IsNullOrEmpty(where) )
            {
                where = " where " + where;
            }

            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            string strSql = string.Format("select {3} {0} from MeGroupMain {1} {2}", col, where, orderby, selTop);
            // The result is the first table of the dataset.
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

	}
}
