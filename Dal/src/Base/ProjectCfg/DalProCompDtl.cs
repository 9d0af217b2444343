/*
 * Reads and writes rows of the ProCompDtl table, which link a ProCompMain id, a ProjectMain id and
 * a MeDataMain id and hold a ChLNum value, a BeginTime and an InfoState, mapped to and from
 * ModProCompDtl. Each operation builds its SQL, fills an OleDbParameter array in the same order as
 * the placeholders, and runs it through the execute helpers inherited from ProjectCfgBase using
 * the caller's connection string. Inserts, updates and deletes succeed when at least one row is
 * affected. GetModel rebuilds one row by Id, and GetSelectList runs a query built from caller
 * text. The class is abstract, and concrete objects come from Instance() or from
 * Dal.ProjectCfg.DalProCompDtl.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.OleDb;
using Model.DB.ProjectCfg;

namespace Dal.Base.ProjectCfg
{
    public abstract class DalProCompDtl : ProjectCfgBase
    {
        public DalProCompDtl()
            : base()
        {
        }

        /// <summary>
        /// Passes the connection type on to ProjectCfgBase.
        /// </summary>
        public DalProCompDtl(ESqlConnType eSqlConnType) :
            base(eSqlConnType)
        {

        }



        /// <summary>
        /// Returns a new concrete Dal.ProjectCfg.DalProCompDtl, since this abstract type cannot be
        /// created directly.
        /// </summary>
        public static Dal.ProjectCfg.DalProCompDtl Instance()
        {
            return new Dal.ProjectCfg.DalProCompDtl();
        }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn,Model.DB.ProjectCfg.ModProCompDtl model)
        {
     
            // Six columns are inserted, and the trailing SELECT SCOPE_IDENTITY() returns the Id
            // generated by this insert as the scalar result.
            string sqlCode = "insert into ProCompDtl ([ProCompMainId],[ProjectMainId],[MeDataMainId],[ChLNum],[BeginTime],[InfoState])values(@ProCompMainId,@ProjectMainId,@MeDataMainId,@ChLNum,@BeginTime,@InfoState);select SCOPE_IDENTITY() as InsertId";

            // OLE DB binds by position, so these six entries must follow the placeholder order
            // exactly. BeginTime is declared as Date without a size.
            OleDbParameter[] prams ={
					new OleDbParameter("@ProCompMainId", OleDbType.Integer,4),
					new OleDbParameter("@ProjectMainId", OleDbType.Integer,4),
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
					new OleDbParameter("@ChLNum", OleDbType.SmallInt,2),
                    new OleDbParameter("@BeginTime", OleDbType.Date),
					new OleDbParameter("@InfoState", OleDbType.SmallInt,2)	

};

            prams[0].Value = model.ProCompMainId;
            prams[1].Value = model.ProjectMainId;
            prams[2].Value = model.MeDataMainId;
            prams[3].Value = model.ChLNum;
            prams[4].Value = model.BeginTime;
            prams[5].Value = model.InfoState;



            // The insert and the identity read run as one batch through the read-write connection.
            object obj = ExecuteScalar(sqlConn, sqlCode,DB.ReadAndWrite, prams);
            // A null result gives 0. Otherwise the identity's text is parsed, e.g. 104 becomes
            // "104" and then 104.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
         

        }

        public virtual bool AddNoReturn(string sqlConn,Model.DB.ProjectCfg.ModProCompDtl model)
        {
            string sqlCode = "insert into ProCompDtl ([ProCompMainId],[ProjectMainId],[MeDataMainId],[ChLNum],[BeginTime],[InfoState])values(@ProCompMainId,@ProjectMainId,@MeDataMainId,@ChLNum,@BeginTime,@InfoState)";

            OleDbParameter[] prams ={
					new OleDbParameter("@ProCompMainId", OleDbType.Integer,4),
					new OleDbParameter("@ProjectMainId", OleDbType.Integer,4),
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
					new OleDbParameter("@ChLNum", OleDbType.SmallInt,2),
                    new OleDbParameter("@BeginTime", OleDbType.Date),
					new OleDbParameter("@InfoState", OleDbType.SmallInt,2)	
	
};

            prams[0].Value = model.ProCompMainId;
            prams[1].Value = model.ProjectMainId;
            prams[2].Value = model.MeDataMainId;
            prams[3].Value = model.ChLNum;
            prams[4].Value = model.BeginTime;
            prams[5].Value = model.InfoState;




            // True when the insert affected a row; no Id is read back.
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
        public virtual bool Update(string sqlConn,Model.DB.ProjectCfg.ModProCompDtl model)
        {
            // All six columns are replaced from the model for the row whose Id is model.Id, and an
            // unmatched Id makes the call return false.
            string sqlCode = "update ProCompDtl set [ProCompMainId] = @ProCompMainId ,[ProjectMainId] = @ProjectMainId ,[MeDataMainId] = @MeDataMainId ,[ChLNum] = @ChLNum ,[BeginTime] = @BeginTime ,[InfoState] = @InfoState  where [Id]=@Id";

            // @Id is last here, matching its place in the WHERE clause after the six SET
            // placeholders.
            OleDbParameter[] prams ={
					new OleDbParameter("@ProCompMainId", OleDbType.Integer,4),
					new OleDbParameter("@ProjectMainId", OleDbType.Integer,4),
					new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),
					new OleDbParameter("@ChLNum", OleDbType.SmallInt,2),
                    new OleDbParameter("@BeginTime", OleDbType.Date),
					new OleDbParameter("@InfoState", OleDbType.SmallInt,2),
					new OleDbParameter("@Id", OleDbType.Integer,4)};

            prams[0].Value = model.ProCompMainId;
            prams[1].Value = model.ProjectMainId;
            prams[2].Value = model.MeDataMainId;
            prams[3].Value = model.ChLNum;
            prams[4].Value = model.BeginTime;
            prams[5].Value = model.InfoState;
            prams[6].Value = model.Id;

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
		// Accepts only a name of word characters, optionally in square brackets, e.g. InfoState or
		// [InfoState]. Anything else, including empty, returns false before any SQL runs, because
		// the name is formatted directly into the statement.
		if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
		{
				return false;
		}
		string sqlCode = string.Format("update ProCompDtl set {0} = @SetValue where [Id]=@Id", fieldName);
		
		OleDbParameter[] prams = 
			{
					new OleDbParameter("@SetValue", OleDbType.Integer,1),
					new OleDbParameter("@Id", OleDbType.Integer,4)};
		
		// The bool is assigned to a parameter declared as Integer.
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
            string sqlCode = "delete from ProCompDtl where [Id]=@Id";

            OleDbParameter[] prams ={
					new OleDbParameter("@Id", OleDbType.Integer)			};
            prams[0].Value = id;


            // Returns false if no row has the given Id.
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
        /// 得到一个对象实体
        /// </summary>
        public virtual Model.DB.ProjectCfg.ModProCompDtl GetModel(string sqlConn,int id)
        {

            string sqlCode = "select * from ProCompDtl where [Id]=@Id";
            OleDbParameter[] prams ={
					new OleDbParameter("@Id", OleDbType.Integer)			};
            prams[0].Value = id;

            Model.DB.ProjectCfg.ModProCompDtl model = null;

            // Only the first row is mapped. With no match, model remains null and is returned as
            // null, and the using block disposes the reader if a Parse throws.
            using (OleDbDataReader sdr = ExecuteReader(sqlConn, sqlCode, prams))
            {
                if (sdr.Read())
                {

                    model = new Model.DB.ProjectCfg.ModProCompDtl();

                    // Every column here is copied only when it is not DBNull, so a DBNull leaves
                    // the model's default. Integers are parsed from their text, e.g. 7 becomes "7"
                    // and then 7.
                    if (sdr["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(sdr["Id"].ToString());
                    }


                    if (sdr["ProCompMainId"] != DBNull.Value)
                    {
                        model.ProCompMainId = int.Parse(sdr["ProCompMainId"].ToString());
                    }
                    if (sdr["ProjectMainId"] != DBNull.Value)
                    {
                        model.ProjectMainId = int.Parse(sdr["ProjectMainId"].ToString());
                    }
                    if (sdr["MeDataMainId"] != DBNull.Value)
                    {
                        model.MeDataMainId = int.Parse(sdr["MeDataMainId"].ToString());
                    }
                    if (sdr["ChLNum"] != DBNull.Value)
                    {
                        model.ChLNum = short.Parse(sdr["ChLNum"].ToString());
                    }
                    if (sdr["BeginTime"] != DBNull.Value)
                    {
                        // BeginTime is turned into text and parsed back with the current culture's
                        // date format, so the round trip depends on that culture.
                        model.BeginTime = DateTime.Parse(sdr["BeginTime"].ToString());
                    }
                    if (sdr["InfoState"] != DBNull.Value)
                    {
                        model.InfoState = short.Parse(sdr["InfoState"].ToString());
                    }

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
            // A negative top is clamped to 0, and 0 adds no TOP clause, so all matching rows are
            // returned.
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

            // Non-empty where and orderby get their keyword prefixed and are otherwise inserted as
            // given. The caller must pass valid SQL fragments, as for col.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }

            if (string.IsNullOrEmpty(orderby)==false)
            {
                orderby = " order by " + orderby;
            }

            // Example: top 0, col "Id,BeginTime", where "InfoState=1", orderby "BeginTime" give
            // "select  Id,BeginTime from ProCompDtl  where InfoState=1  order by BeginTime". Only
            // the first table of the dataset is returned.
            string strSql = string.Format("select {3} {0} from ProCompDtl {1} {2}", col, where, orderby, topss);
            DataTable dv=ExecuteDataset(sqlConn, strSql).Tables[0];
            return dv;
        }




        #endregion  BasicMethod
    }
}
