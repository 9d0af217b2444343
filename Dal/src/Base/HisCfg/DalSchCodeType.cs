/*
 * Maps rows of SchCodeType, each with LanguageId, TypeId and SchCode, to and from ModSchCodeType
 * through the HisCfgBase helpers. Add inserts a row and reads back its new identity. AddNoReturn,
 * Update, UpdateBitField and Delete report whether a row was affected. GetModel reads one row by
 * Id, and GetSelectList runs a free-form select. Each method builds its own SQL and parameters for
 * the connection string it is given, so calls share no state.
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
    /// SchCodeType数据库操作
    /// </summary>
    public abstract class DalSchCodeType: HisCfgBase
    { 
	public DalSchCodeType(){}
	public DalSchCodeType(ESqlConnType eSqlConnType): base(eSqlConnType){}
	/// <summary>
	/// This base class is abstract, so a new Dal.HisCfg.DalSchCodeType is created on each call.
	/// </summary>
	public static Dal.HisCfg.DalSchCodeType Instance()
	{
		return new Dal.HisCfg.DalSchCodeType();
	}


	/// <summary>
	/// SchCodeType添加信息(可返回插入后自动ID)
	/// </summary>
	public virtual int Add(string sqlConn,ModSchCodeType model)
	{
		// SCOPE_IDENTITY in the same batch yields only this insert's key, returned as InsertId.
		string sql=@"insert into SchCodeType ([LanguageId],[TypeId],[SchCode])values(@LanguageId,@TypeId,@SchCode);select SCOPE_IDENTITY() as InsertId";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
			new OleDbParameter("@SchCode",OleDbType.VarChar,50)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.TypeId;		
		oleParams[2].Value = model.SchCode;	
		object result=ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, oleParams);
		// A null result maps to 0; otherwise the value's text must parse as an int, so an identity
		// of 7 gives "7" and then 7.
		if(result==null)
			return 0 ;
		else			
			return int.Parse(result.ToString());
 	}  

	/// <summary>
	/// SchCodeType添加信息（无返回值，用于批量操作）
	/// </summary>
	public virtual bool AddNoReturn(string sqlConn,ModSchCodeType model)
	{
		// Same insert as Add without the identity query; the result is true when a row was
		// inserted.
		string sql=@"insert into SchCodeType ([LanguageId],[TypeId],[SchCode])values(@LanguageId,@TypeId,@SchCode)";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
			new OleDbParameter("@SchCode",OleDbType.VarChar,50)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.TypeId;		
		oleParams[2].Value = model.SchCode;
			
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)		
			return true;
		else		
			return false;
 	}  

	/// <summary>
	/// SchCodeType更新一条数据
	/// </summary>
	public virtual bool Update(string sqlConn,ModSchCodeType model)
	{
		// Id is the last parameter here, as in the SQL text, and LanguageId comes first; the index
		// assignments below rely on this order.
		string sql=@"update SchCodeType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[SchCode] = @SchCode  where [Id]=@Id";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@LanguageId",OleDbType.SmallInt,2),
			new OleDbParameter("@TypeId",OleDbType.SmallInt,2),
			new OleDbParameter("@SchCode",OleDbType.VarChar,50),
			new OleDbParameter("@Id",OleDbType.Integer,4)};
		oleParams[0].Value = model.LanguageId;		
		oleParams[1].Value = model.TypeId;		
		oleParams[2].Value = model.SchCode;			
		oleParams[3].Value = model.Id;		
		// False when no row has model.Id.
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
		// fieldName becomes part of the SQL text, not a parameter, so only one word of letters,
		// digits or underscores, optionally bracketed, is accepted: "TypeId" passes, "TypeId=0 --"
		// returns false and no query runs.
		if(string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
			return false;
		string sql = string.Format(@"update SchCodeType set {0} = @SetValue where [Id]=@Id",fieldName);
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
	/// SchCodeType删除一条数据
	/// </summary>
	public virtual bool Delete(string sqlConn, int id)
	{
		string sql = @"delete from SchCodeType where [Id]=@Id";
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
	public virtual ModSchCodeType GetModel(string sqlConn,int id)
	{
		string sql=@"select * from SchCodeType where [Id]=@Id";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@Id",OleDbType.Integer)		};
		oleParams[0].Value = id;
		
		using(OleDbDataReader odr=ExecuteReader(sqlConn, sql, oleParams))
		{
		      ModSchCodeType model=null;
		      // With no matching row, model stays null and that null is returned.
		      if(odr.Read())
		      {
		 	model=new ModSchCodeType();
	 	        if(odr["Id"]!=DBNull.Value)
	 	 	model.Id = int.Parse(odr["Id"].ToString());
	 	        // LanguageId and TypeId are parsed as short only when not DBNull, so a null column
	 	        // leaves the model's default.
	 	        if(odr["LanguageId"]!=DBNull.Value)
	 	 	model.LanguageId = short.Parse(odr["LanguageId"].ToString());
	 	        if(odr["TypeId"]!=DBNull.Value)
	 	 	model.TypeId = short.Parse(odr["TypeId"].ToString());
 	 	        // SchCode uses ToString without a check, so a database null becomes an empty
 	 	        // string.
 	 	        model.SchCode=odr["SchCode"].ToString();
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
	    // Negative top becomes 0 and 0 omits TOP; an empty col selects *, and where and orderby go
	    // in as raw SQL. For top=3, where="TypeId=2" the query is "select  top 3 * from
	    // SchCodeType  where TypeId=2 ".
	    if(top < 0)top=0;
	    if(top > 0)topLine=" top "+top.ToString();
            if(string.IsNullOrEmpty(col))col="*";
	    if(!string.IsNullOrEmpty(where))where=" where "+ where;
	    if(!string.IsNullOrEmpty(orderby))orderby=" order by "+ orderby ;
	    string sql = string.Format(@"select {3} {0} from SchCodeType {1} {2}",col,where,orderby,topLine);
                return ExecuteDataset(sqlConn, sql).Tables[0];
            
	}
}
}
