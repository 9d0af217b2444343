/*
 * Maps rows of the CoInfo table to and from ModCoInfo objects through the HisCfgBase helpers. Add
 * uses ExecuteScalar so it can read back the new key. AddNoReturn, Update, UpdateBitField and
 * Delete use ExecuteNonQuery and return true only when at least one row was affected. GetModel
 * uses ExecuteReader, and GetSelectList uses ExecuteDataset. Each method builds its own SQL and
 * OleDbParameter array from the connection string the caller passes, so calls share no state.
 */
using System; 
using System.Text.RegularExpressions;
using System.Data; 
using System.Data.OleDb; 
using AssistDBObject;
using System.Data.SqlClient;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{ 
    /// <summary>
    /// CoInfo数据库操作
    /// </summary>
    public abstract class DalCoInfo: HisCfgBase
    { 
	public DalCoInfo(){}
	public DalCoInfo(ESqlConnType eSqlConnType): base(eSqlConnType){}
	/// <summary>
	/// The class itself is abstract, so this returns a new Dal.HisCfg.DalCoInfo on every call;
	/// nothing is cached.
	/// </summary>
	public static Dal.HisCfg.DalCoInfo Instance()
	{
		return new Dal.HisCfg.DalCoInfo();
	}


	/// <summary>
	/// CoInfo添加信息(可返回插入后自动ID)
	/// </summary>
	public virtual int Add(string sqlConn,ModCoInfo model)
	{
		// The trailing select runs in the same batch as the insert, so SCOPE_IDENTITY returns the
		// identity value made by this insert and not one from another session or a trigger.
		string sql=@"insert into CoInfo ([LanguageId],[SoftName],[Copyright],[Version],[Notice],[AlarmInfo],[CoName],[AboutName],[CoNet],[LoadImage])values(@LanguageId,@SoftName,@Copyright,@Version,@Notice,@AlarmInfo,@CoName,@AboutName,@CoNet,@LoadImage);select SCOPE_IDENTITY() as InsertId";
		// The array follows the order of the value markers in the SQL text, and the index
		// assignments below rely on that order; sizes such as 100 for SoftName and 150 for Notice
		// set each value's declared length.
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@SoftName",OleDbType.VarChar,100),
			new OleDbParameter("@Copyright",OleDbType.VarChar,100),
			new OleDbParameter("@Version",OleDbType.VarChar,50),
			new OleDbParameter("@Notice",OleDbType.VarChar,150),
			new OleDbParameter("@AlarmInfo",OleDbType.VarChar,150),
			new OleDbParameter("@CoName",OleDbType.VarChar,100),
			new OleDbParameter("@AboutName",OleDbType.VarChar,100),
			new OleDbParameter("@CoNet",OleDbType.VarChar,100),
			new OleDbParameter("@LoadImage",OleDbType.VarChar,100)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.SoftName;		
		oleParams[2].Value = model.Copyright;		
		oleParams[3].Value = model.Version;		
		oleParams[4].Value = model.Notice;		
		oleParams[5].Value = model.AlarmInfo;		
		oleParams[6].Value = model.CoName;		
		oleParams[7].Value = model.AboutName;		
		oleParams[8].Value = model.CoNet;		
		oleParams[9].Value = model.LoadImage;	
		object result=ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, oleParams);
		// Only a null result maps to 0; any other result is turned into text that must parse as an
		// int, so an InsertId of 42 becomes "42" and then 42.
		if(result==null)
			return 0 ;
		else			
			return int.Parse(result.ToString());
 	}  

	/// <summary>
	/// CoInfo添加信息（无返回值，用于批量操作）
	/// </summary>
	public virtual bool AddNoReturn(string sqlConn,ModCoInfo model)
	{
		// Same insert as Add but without the identity query, so each call costs one statement and
		// reports only whether a row was inserted.
		string sql=@"insert into CoInfo ([LanguageId],[SoftName],[Copyright],[Version],[Notice],[AlarmInfo],[CoName],[AboutName],[CoNet],[LoadImage])values(@LanguageId,@SoftName,@Copyright,@Version,@Notice,@AlarmInfo,@CoName,@AboutName,@CoNet,@LoadImage)";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@SoftName",OleDbType.VarChar,100),
			new OleDbParameter("@Copyright",OleDbType.VarChar,100),
			new OleDbParameter("@Version",OleDbType.VarChar,50),
			new OleDbParameter("@Notice",OleDbType.VarChar,150),
			new OleDbParameter("@AlarmInfo",OleDbType.VarChar,150),
			new OleDbParameter("@CoName",OleDbType.VarChar,100),
			new OleDbParameter("@AboutName",OleDbType.VarChar,100),
			new OleDbParameter("@CoNet",OleDbType.VarChar,100),
			new OleDbParameter("@LoadImage",OleDbType.VarChar,100)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.SoftName;		
		oleParams[2].Value = model.Copyright;		
		oleParams[3].Value = model.Version;		
		oleParams[4].Value = model.Notice;		
		oleParams[5].Value = model.AlarmInfo;		
		oleParams[6].Value = model.CoName;		
		oleParams[7].Value = model.AboutName;		
		oleParams[8].Value = model.CoNet;		
		oleParams[9].Value = model.LoadImage;
			
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)		
			return true;
		else		
			return false;
 	}  

	/// <summary>
	/// CoInfo更新一条数据
	/// </summary>
	public virtual bool Update(string sqlConn,ModCoInfo model)
	{
		string sql=@"update CoInfo set [LanguageId] = @LanguageId ,[SoftName] = @SoftName ,[Copyright] = @Copyright ,[Version] = @Version ,[Notice] = @Notice ,[AlarmInfo] = @AlarmInfo ,[CoName] = @CoName ,[AboutName] = @AboutName ,[CoNet] = @CoNet ,[LoadImage] = @LoadImage  where [Id]=@Id";
		// The Id parameter is last, as in the SQL text; the other fields keep their indices from
		// Add.
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@SoftName",OleDbType.VarChar,100),
			new OleDbParameter("@Copyright",OleDbType.VarChar,100),
			new OleDbParameter("@Version",OleDbType.VarChar,50),
			new OleDbParameter("@Notice",OleDbType.VarChar,150),
			new OleDbParameter("@AlarmInfo",OleDbType.VarChar,150),
			new OleDbParameter("@CoName",OleDbType.VarChar,100),
			new OleDbParameter("@AboutName",OleDbType.VarChar,100),
			new OleDbParameter("@CoNet",OleDbType.VarChar,100),
			new OleDbParameter("@LoadImage",OleDbType.VarChar,100),
			new OleDbParameter("@Id",OleDbType.Integer,4)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.SoftName;		
		oleParams[2].Value = model.Copyright;		
		oleParams[3].Value = model.Version;		
		oleParams[4].Value = model.Notice;		
		oleParams[5].Value = model.AlarmInfo;		
		oleParams[6].Value = model.CoName;		
		oleParams[7].Value = model.AboutName;		
		oleParams[8].Value = model.CoNet;		
		oleParams[9].Value = model.LoadImage;			
		oleParams[10].Value = model.Id;		
		// Returns false when no row has model.Id, because then no row is affected.
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)
			return true;
		else
			return false;
 	}  



	/// <summary>
	/// 置位或者清除某个bit位
	/// </summary>
	public bool UpdateBitField(string sqlConn,string fieldName, bool setValue, int id)
	{
		// The field name is pasted into the SQL text rather than bound, so it must be a single
		// word of letters, digits or underscores, optionally in brackets: "Notice" and "[Notice]"
		// pass, while "a b" or "x=1;" return false without running any query.
		if(string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
			return false;
		string sql = string.Format(@"update CoInfo set {0} = @SetValue where [Id]=@Id",fieldName);
		OleDbParameter[] oleParams = {
		new OleDbParameter("@SetValue", OleDbType.Integer, 1),
		new OleDbParameter("@Id", OleDbType.Integer, 4)};
		oleParams[0].Value = setValue;
		oleParams[1].Value = id;			
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)
			return true;
		else
			return false;
	}
	/// <summary>
	/// CoInfo删除一条数据
	/// </summary>
	public virtual bool Delete(string sqlConn, int id)
	{
		string sql = @"delete from CoInfo where [Id]=@Id";
		OleDbParameter[] oleParams = {
		new OleDbParameter("@Id", OleDbType.Integer)	};
		oleParams[0].Value = id;			
		// False when no row had this id.
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)
			return true;
		else
			return false;
 	}	 	


	/// <summary>
	/// 得到一个对象实体
	/// </summary>
	public virtual ModCoInfo GetModel(string sqlConn,int id)
	{
		string sql=@"select * from CoInfo where [Id]=@Id";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@Id",OleDbType.Integer)		};
		oleParams[0].Value = id;
		
		using(OleDbDataReader odr=ExecuteReader(sqlConn, sql, oleParams))
		{
		      ModCoInfo model=null;
		      // When no row matches, model stays null and null is returned, so callers must check
		      // for it.
		      if(odr.Read())
		      {
		 	model=new ModCoInfo();
	 	        // Numeric columns are parsed only when not DBNull, so a null Id or LanguageId
	 	        // leaves the model's default value.
	 	        if(odr["Id"]!=DBNull.Value)
	 	 	model.Id = int.Parse(odr["Id"].ToString());
	 	        if(odr["LanguageId"]!=DBNull.Value)
	 	 	model.LanguageId = short.Parse(odr["LanguageId"].ToString());
 	 	        // String columns use ToString without a DBNull check, so a database null arrives
 	 	        // as an empty string, not null.
 	 	        model.SoftName=odr["SoftName"].ToString();
 	 	        model.Copyright=odr["Copyright"].ToString();
 	 	        model.Version=odr["Version"].ToString();
 	 	        model.Notice=odr["Notice"].ToString();
 	 	        model.AlarmInfo=odr["AlarmInfo"].ToString();
 	 	        model.CoName=odr["CoName"].ToString();
 	 	        model.AboutName=odr["AboutName"].ToString();
 	 	        model.CoNet=odr["CoNet"].ToString();
 	 	        model.LoadImage=odr["LoadImage"].ToString();
		      }
		      odr.Close();
		      return model;
		}
	}	

	/// <summary>
	/// 得到一个自定义数据表
	/// </summary>
        public DataTable  GetSelectList(string sqlConn, int top ,string col, string where ,string orderby)
	{
            string topLine="";
	    // A negative top is treated as 0, and 0 leaves out the TOP clause entirely.
	    if(top < 0)top=0;
	    if(top > 0)topLine=" top "+top.ToString();
            if(string.IsNullOrEmpty(col))col="*";
	    // where and orderby are raw SQL text inserted as given, with no parameters, so the caller
	    // must pass well-formed clauses.
	    if(!string.IsNullOrEmpty(where))where=" where "+ where;
	    if(!string.IsNullOrEmpty(orderby))orderby=" order by "+ orderby ;
	    // Example: top=5, col="Id,SoftName", where="LanguageId=1", orderby="Id desc" gives "select
	    // top 5 Id,SoftName from CoInfo  where LanguageId=1  order by Id desc"; the extra spaces
	    // are harmless.
	    string sql = string.Format(@"select {3} {0} from CoInfo {1} {2}",col,where,orderby,topLine);
                // Only the first table of the returned DataSet is used.
                return ExecuteDataset(sqlConn, sql).Tables[0];
            
	}
}
}
