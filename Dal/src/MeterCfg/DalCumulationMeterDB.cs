/*
 * Concrete cumulative-report data access that adds a search for the earliest or latest report time
 * of one report kind. GetDateTime builds the query with a single @ReportKind placeholder. It asks
 * ReportKindParameters for a new parameter array each time it runs that query, and falls back to
 * the current time when nothing matches.
 */
using System;
using System.Data.OleDb;
using Dal.Base;

namespace Dal.MeterCfg
{
    public class DalCumulationMeterDB :Dal.Base.MeterCfg.DalCumulationMeterDB
    {
        #region 构造
        public DalCumulationMeterDB(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
        public DalCumulationMeterDB()
        {
        }
        #endregion
        /// <summary>
        /// 获取历史记录时间
        /// </summary>
        /// <param name="isFirstRecord">获取第一条记录时为true，最后一条记录时为false</param>
        /// <param name="ReportKind">报告类型为shiftDay（天）或者shiftMonth（月）</param>
        public string GetDateTime(string sqlConn, bool isFirstRecord, string ReportKind)
        {
            string dotNetMinTime = "'0001/01/01 00:00:00'";
            // Same search as for alarms, narrowed to one ReportKind. The kind is passed as a
            // parameter, while the minimum-date literal is fixed text.
            string strSql = "select top 1 [Time] from CumulationMeterDB where [time]<>" + dotNetMinTime + " and [ReportKind]=@ReportKind";
            if (isFirstRecord)
            {
                strSql += " order by CDate([Time]) asc";
            }
            else
            {
                strSql += " order by CDate([Time]) desc";
            }
            // Each execution gets its own parameter array instead of sharing one. With no matching
            // row, the current local time is returned in yyyy-MM-dd HH:mm:ss form.
            if (ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, ReportKindParameters(ReportKind)) != null)
            {
                return ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, ReportKindParameters(ReportKind)).ToString();
            }
            else
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// A null kind is sent as an empty string, so it matches only rows whose ReportKind is
        /// empty.
        /// </summary>
        private static OleDbParameter[] ReportKindParameters(string reportKind)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@ReportKind", OleDbType.VarChar) };
            parameters[0].Value = reportKind ?? string.Empty;
            return parameters;
        }
    }
}
