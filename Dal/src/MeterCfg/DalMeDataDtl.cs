/*
 * Extends the MeDataDtl base accessor with lookups and a bulk update keyed by MeDataMainId.
 * GetDataDtlId and GetTbNameByMeDataMainId each return one column of the first matching detail
 * row. GetDBAbsPathAndTblName joins to MeDBInfo to copy the file paths and table name into a
 * ViewMeDataMain the caller supplies. updateEndTimeByMeDataMainId closes out every detail row of a
 * main record at once.
 */
using Dal.Base;
using Dal.Base.MeterCfg;
using System.Data.OleDb;
using Model.DB;
using Model.DB.MeterCfg;
 
namespace Dal.MeterCfg
{
	/// <summary>
	/// 数据访问类:DalMeDataDtl
	/// </summary>
	public class DalMeDataDtl:Dal.Base.MeterCfg.DalMeDataDtl 
	{
		public DalMeDataDtl(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalMeDataDtl()
        {
        }

        /// <summary>
        /// Returns the SaveDBInfoId of the first detail row for the main id. No row and a null
        /// column both give 0, and a non-null value is cast straight to int.
        /// </summary>
        public int GetDataDtlId(string sqlConn,int mDataId)
        {
            string sqlStr = @"SELECT SaveDBInfoId FROM MeDataDtl a where  a.MeDataMainId =@mDataId";
            OleDbParameter[] parameters = 
                {
                    new OleDbParameter("@mDataId", OleDbType.Integer)
              };
            parameters[0].Value = mDataId;
           object obj = ExecuteScalar(sqlConn, sqlStr, DB.ReadAndWrite,parameters);
           return (obj == null || obj == System.DBNull.Value) ? 0 : (int)obj;
        }
        /// <summary>
        /// 根据数据主id得到数据表名称用于判断是否需要建库
        /// </summary>
        /// <param name="sqlcon"></param>
        /// <param name="meDataMainId"></param>
        /// <returns></returns>
        public string GetTbNameByMeDataMainId(string sqlcon,int meDataMainId)
        {
            string sqlstr = @"SELECT TableName FROM MeDataDtl where MeDataMainId =@mDataId";
            OleDbParameter[] parameters = 
                {
                    new OleDbParameter("@mDataId", OleDbType.Integer)
              };
            parameters[0].Value = meDataMainId;
            // Returns the TableName of the first detail row for the main id. With no matching row
            // the scalar is null, and so is the result.
            return (string)(ExecuteScalar(sqlcon, sqlstr, DB.ReadAndWrite, parameters));
        }
        /// <summary>
        /// 根据MeDataMainId得到数据文件
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="vDataMain"></param>
        /// <param name="meDataMainId"></param>
        /// <returns></returns>
        public bool GetDBAbsPathAndTblName(string sqlConn, ViewMeDataMain vDataMain ,int meDataMainId)
        {
            // The main id is written into the SQL text, and no parameters are passed. Only the
            // first joined row is copied into vDataMain.
            string sqlStr = @"SELECT MeDBInfo.DBAbsPath, MeDataDtl.TableName,MeDBInfo.DBDiscPath FROM MeDataDtl INNER JOIN MeDBInfo ON MeDataDtl.SaveDBInfoId = MeDBInfo.Id where  MeDataDtl.MeDataMainId = " + meDataMainId;
            using (OleDbDataReader dataReader = base.ExecuteReader(sqlConn, sqlStr, null))
            {
                // A null reader is the only case that returns false.
                if (dataReader == null)
                {
                    return false;
                }
                if (dataReader.Read())
                {
                    vDataMain.DBAbsPath = dataReader["DBAbsPath"].ToString();
                    vDataMain.TableName = dataReader["TableName"].ToString();
                    vDataMain.DBDiscPath = dataReader["DBDiscPath"].ToString();
                }
                dataReader.Close();

                // A true result only means the query ran. When no row matches, vDataMain keeps
                // whatever values it already had.
                return true;
            }
        }

        /// <summary>
        /// 按MeDataMainId更新所有明细的结束时间和状态
        /// </summary>
        public bool updateEndTimeByMeDataMainId(string sqlConn, int MeDataMainId, System.DateTime EndTime, int ADState)
        {
            // Applies the same ADState and EndTime to every detail row of the main record. The
            // result is true when at least one row changed.
            string sqlStr = "update MeDataDtl set [ADState] = @ADState, [EndTime] = @EndTime where [MeDataMainId] = @MeDataMainId";
            OleDbParameter[] parameters =
                {
                    new OleDbParameter("@ADState", OleDbType.SmallInt),
                    new OleDbParameter("@EndTime", OleDbType.Date),
                    new OleDbParameter("@MeDataMainId", OleDbType.Integer)
              };
            parameters[0].Value = ADState;
            parameters[1].Value = EndTime;
            parameters[2].Value = MeDataMainId;
            return ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameters) > 0;
        }
    }
}
