/*
 * Adds read-only queries to the ProjectCfg DalParaForm accessor. Five methods return whole lookup
 * tables: TimeInfo, UnitCode, C3000UnitCode, R5000UnitCode and TagCode. Two more read a single
 * Time value from a table whose name the caller supplies. Each method builds plain SQL without
 * parameters, runs it through ExecuteDataset and returns the first DataTable of the result.
 */
using System.Data;
using Dal.Base;
using Dal.Base.ProjectCfg;
using System.Data.OleDb;
using Model.DB;
 
namespace Dal.ProjectCfg
{
	/// <summary>
	/// 数据访问类:DalParaForm
	/// </summary>
    public class DalParaForm : Dal.Base.ProjectCfg.DalParaForm
	{
		public DalParaForm(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalParaForm()
        {
        }
        /// <summary>
        /// 获取相应的数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public DataTable GetTimeInfo(string sqlConn)
        {
            // Returns every row of TimeInfo. The lookup methods below follow the same pattern for
            // their own tables.
            string sqlStr = @"SELECT * FROM [TimeInfo] ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
        /// <summary>
        /// 获得单位代码
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public DataTable GetUnitCode(string sqlConn)
        {
            string sqlStr = @"SELECT * FROM [UnitCode] ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
        /// <summary>
        /// 得到仪表为C3000的单位数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public DataTable GetC3000UnitCode(string sqlConn)
        {
            string sqlStr = @"SELECT * FROM [C3000UnitCode] ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
        /// <summary>
        /// 得到仪表为R5000的单位数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public DataTable GetR5000UnitCode(string sqlConn)
        {
            string sqlStr = @"SELECT * FROM [R5000UnitCode] ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
        /// <summary>
        /// 获得标签代码
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public DataTable GetR3000TagCode(string sqlConn)
        {
            // Despite R3000 in the method name, the query reads the TagCode table.
            string sqlStr = @"SELECT * FROM [TagCode] ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
        /// <summary>
        /// 获得开始时间
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public DataTable GetStartTime(string sqlConn,string meterDBName)
        {
            // meterDBName is a table name placed inside brackets in the SQL text. With no ORDER
            // BY, the single row returned is the first one the engine yields. An empty table gives
            // a DataTable with no rows.
            string sqlStr = @"select top 1 [Time] from [" + meterDBName + "] ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
        /// <summary>
        /// 获得结束时间
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public DataTable GetEndTime(string sqlConn, string meterDBName)
        {
            // Sorting by id in descending order returns the Time of the row with the highest id.
            // For example, rows with ids 1, 2 and 7 yield the Time of id 7.
            string sqlStr = @"select top 1 [Time] from [" + meterDBName + "] Order By [id] Desc ";
            return (ExecuteDataset(sqlConn, sqlStr)).Tables[0];
        }
    }
}
