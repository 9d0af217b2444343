/*
 * Writes the grid and colour settings of the MulYConfig row whose Id is 0 and reads the table back
 * as a DataTable, using the HisCfgBase helpers with the connection string each caller passes in.
 */
using System.Data; 
using System.Data.OleDb; 
using AssistDBObject;
using System.Data.SqlClient;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{ 
    /// <summary>
    /// MulYConfig数据库操作
    /// </summary>
    public class DalMulYConfig: HisCfgBase
    { 
	public DalMulYConfig(){}
	public DalMulYConfig(ESqlConnType eSqlConnType): base(eSqlConnType){}
        public static Dal.HisCfg.DalMulYConfig Instance()
	{
		return new Dal.HisCfg.DalMulYConfig();
	}



	/// <summary>
	/// MulYConfig更新一条数据
	/// </summary>
	public virtual bool Update(string sqlConn,ModMulYConfig model)
	{
		// The where clause is fixed to Id 0, so only that row is updated, no Id is taken from the
		// model, and the method returns false when that row is absent.
		string sql=@"update MulYConfig set [GridColor]=@GridColor,[BackColor]=@BackColor,[XGrid]=@XGrid,[ShowGrid]=@ShowGrid,[YGrid]=@YGrid where [Id]=0";
		OleDbParameter[] oleParams= {
			new OleDbParameter("@GridColor",OleDbType.Integer),
			new OleDbParameter("@BackColor",OleDbType.Integer),
			new OleDbParameter("@XGrid",OleDbType.Integer),
			new OleDbParameter("@ShowGrid",OleDbType.Integer),
			new OleDbParameter("@YGrid",OleDbType.Integer)};


		oleParams[0].Value = model.GridColor;		
		oleParams[1].Value = model.BackColor;		
		oleParams[2].Value = model.XGrid;		
		oleParams[3].Value = model.ShowGrid;		
		oleParams[4].Value = model.YGrid;		
		if(ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, oleParams)>0)
			return true;
		else
			return false;
 	}  



	/// <summary>
	/// 得到一个自定义数据表
	/// </summary>
        public DataTable  GetSelectList(string sqlConn, int top ,string col, string where ,string orderby)
	{
            string topLine="";
	    // A negative top becomes 0, 0 omits TOP, and an empty col selects *. where and orderby are
	    // inserted as raw SQL text.
	    if(top < 0)top=0;
	    if(top > 0)topLine=" top "+top.ToString();
            if(string.IsNullOrEmpty(col))col="*";
	    if(!string.IsNullOrEmpty(where))where=" where "+ where;
	    if(!string.IsNullOrEmpty(orderby))orderby=" order by "+ orderby ;
	    string sql = string.Format(@"select {3} {0} from MulYConfig {1} {2}",col,where,orderby,topLine);
                return ExecuteDataset(sqlConn, sql).Tables[0];
           
	}
}
}
