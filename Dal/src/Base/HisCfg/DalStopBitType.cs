/*
 * Maps rows of StopBitType, each with LanguageId, TypeId and StopBitName, to and from
 * ModStopBitType through the HisCfgBase helpers. Add inserts a row and returns its new identity.
 * AddNoReturn, Update, UpdateBitField and Delete return true only when a row was affected.
 * GetModel reads one row by Id, and GetSelectList runs a select built from caller-supplied
 * clauses. No state is kept between calls; each receives its connection string from the caller.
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
    /// StopBitType数据库操作
    /// </summary>
    public abstract class DalStopBitType: HisCfgBase
    { 
	public DalStopBitType(){}
	public DalStopBitType(ESqlConnType eSqlConnType): base(eSqlConnType){}
	/// <summary>
	/// Because this class is abstract, each call returns a new Dal.HisCfg.DalStopBitType.
	/// </summary>
	public static Dal.HisCfg.DalStopBitType Instance()
	{
		return new Dal.HisCfg.DalStopBitType();
	}


	/// <summary>
	/// StopBitType添加信息(可返回插入后自动ID)
	/// </summary>
	public virtual int Add(string sqlConn,ModStopBitType model)
	{
		// The select after the insert runs in the same batch, so SCOPE_IDENTITY gives the key
		// created by this insert.
		string sql=@"insert into StopBitType ([LanguageId],[TypeId],[StopBitName])values(@LanguageId,@TypeId,@StopBitName);select SCOPE_IDENTITY() as InsertId";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
			new OleDbParameter("@StopBitName",OleDbType.VarChar,100)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.TypeId;		
		oleParams[2].Value = model.StopBitName;	
		object result=ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, oleParams);
		// Null maps to 0; any other value is turned into text and parsed as an int, so 15 becomes
		// "15" and then 15.
		if(result==null)
			return 0 ;
		else			
			return int.Parse(result.ToString());
 	}  

	/// <summary>
	/// StopBitType添加信息（无返回值，用于批量操作）
	/// </summary>
	public virtual bool AddNoReturn(string sqlConn,ModStopBitType model)
	{
		// Like Add but without reading back the key, so the caller learns only whether a row was
		// inserted.
		string sql=@"insert into StopBitType ([LanguageId],[TypeId],[StopBitName])values(@LanguageId,@TypeId,@StopBitName)";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
			new OleDbParameter("@StopBitName",OleDbType.VarChar,100)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.TypeId;		
		oleParams[2].Value = model.StopBitName;
			
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)		
			return true;
		else		
			return false;
 	}  

	/// <summary>
	/// StopBitType更新一条数据
	/// </summary>
	public virtual bool Update(string sqlConn,ModStopBitType model)
	{
		// The Id parameter is declared last, so its position in oleParams must stay in step with
		// the index-based value assignments below.
		string sql=@"update StopBitType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[StopBitName] = @StopBitName  where [Id]=@Id";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
			new OleDbParameter("@StopBitName",OleDbType.VarChar,100),
			new OleDbParameter("@Id",OleDbType.Integer,4)};
		// Values are set by index, so assigning Id first does not change which marker it binds to;
		// it is still the fourth parameter.
		oleParams[3].Value = model.Id;		
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.TypeId;		
		oleParams[2].Value = model.StopBitName;			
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
		// The field name is formatted straight into the SQL, so only a single bracketed or plain
		// word of letters, digits or underscores passes; "StopBitName" passes, "x;y" returns false
		// before any query.
		if(string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
			return false;
		string sql = string.Format(@"update StopBitType set {0} = @SetValue where [Id]=@Id",fieldName);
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
	/// StopBitType删除一条数据
	/// </summary>
	public virtual bool Delete(string sqlConn, int id)
	{
		string sql = @"delete from StopBitType where [Id]=@Id";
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
	public virtual ModStopBitType GetModel(string sqlConn,int id)
	{
		string sql=@"select * from StopBitType where [Id]=@Id";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@Id",OleDbType.Integer)		};
		oleParams[0].Value = id;
		
		using(OleDbDataReader odr=ExecuteReader(sqlConn, sql, oleParams))
		{
		      ModStopBitType model=null;
		      // If no row matches, the method returns null.
		      if(odr.Read())
		      {
		 	model=new ModStopBitType();
	 	        if(odr["Id"]!=DBNull.Value)
	 	 	model.Id = int.Parse(odr["Id"].ToString());
	 	        // Numeric columns are parsed as short only when not DBNull; a null column keeps
	 	        // the model's default.
	 	        if(odr["LanguageId"]!=DBNull.Value)
	 	 	model.LanguageId = short.Parse(odr["LanguageId"].ToString());
	 	        if(odr["TypeId"]!=DBNull.Value)
	 	 	model.TypeId = short.Parse(odr["TypeId"].ToString());
 	 	        // ToString turns a database null in StopBitName into an empty string.
 	 	        model.StopBitName=odr["StopBitName"].ToString();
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
	    // Negative top is clamped to 0, and 0 means no TOP; empty col becomes *. where and orderby
	    // are pasted in as raw SQL. For top=2, orderby="TypeId" the query is "select  top 2 * from
	    // StopBitType   order by TypeId".
	    if(top < 0)top=0;
	    if(top > 0)topLine=" top "+top.ToString();
            if(string.IsNullOrEmpty(col))col="*";
	    if(!string.IsNullOrEmpty(where))where=" where "+ where;
	    if(!string.IsNullOrEmpty(orderby))orderby=" order by "+ orderby ;
	    string sql = string.Format(@"select {3} {0} from StopBitType {1} {2}",col,where,orderby,topLine);
                return ExecuteDataset(sqlConn, sql).Tables[0];
            
	}
}
}
