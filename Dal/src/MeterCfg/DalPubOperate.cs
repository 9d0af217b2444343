/*
 * Builds and runs Access (Jet) style SQL against meter history tables through the inherited
 * ExecuteScalar, ExecuteNonQuery and ExecuteDataset helpers. Table existence is checked through
 * the MSysObjects system table. Tables get an autoincrement id, a text time column and one real
 * column per channel, and rows are inserted by setting CommandText on a caller-owned command.
 * Time-window queries compare the text time column with formatted date strings, so those strings
 * must sort the same way as the stored values. Most history queries take their connection from
 * HIS_DB.GetSqlConn, applied to the view's ProPath followed by DBDiscPath.
 */
using System;
using Dal.Base;
using System.Data.OleDb;
using System.Data;
using Model.DB;
using Model.DB.MeterCfg;
using System.Collections.Generic;

namespace Dal.MeterCfg
{
    /// <summary>
    /// Adds table maintenance and history queries to the base DalPubOperate, whose scalar and
    /// non-query helpers take a connection string, a DB access mode and a parameter array.
    /// </summary>
    public class DalPubOperate : Base.MeterCfg.DalPubOperate
    {
        #region IDalPubOperate 成员
        public int CurvePageSetting
        {
            get { return curvePageSetting; }
            set { curvePageSetting = value;
            }
        }

        /// <summary>
        /// Only stored and returned through CurvePageSetting; it starts at 0 and nothing else in
        /// this class reads it.
        /// </summary>
        private int curvePageSetting=0;


        public bool CheckTblIsExist(String sqlConn, String tblName)
        {
            String sqlStr = "select count(*) from msysobjects where name=? ";
            // A null table name is sent as an empty string, so the parameter always carries a
            // value.
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@name", tblName ?? String.Empty) };
            // The scalar is cast straight to int, so any count above zero counts as the table
            // existing.
            if ((int)ExecuteScalar(sqlConn, sqlStr, DB.ReadAndWrite, parms) > 0)
            {
                return true;
            }
            return false;
        }

        public bool CreateMeterDBTbl(String sqlConn, int iChanNum, String saveTblName)
        {
            System.Text.StringBuilder saveStr = new System.Text.StringBuilder();
            // With zero channels the column list is closed right after the time column; otherwise
            // it ends in a comma and the loop below closes it.
            if (iChanNum == 0)
            {
                saveStr.Append("CREATE TABLE [" + saveTblName + "] (" + FIELD_CODE.ID + " AUTOINCREMENT," + FIELD_CODE.TIME + " varchar(50) NOT NULL)");
            }
            else
            {
                saveStr.Append("CREATE TABLE [" + saveTblName + "] (" + FIELD_CODE.ID + " AUTOINCREMENT," + FIELD_CODE.TIME + " varchar(50) NOT NULL,");
            }
            for (int i = 1; i <= iChanNum; i++)
            {
                // Only the last channel closes the parenthesis: with three channels, columns 1 and
                // 2 end in a comma and column 3 ends the statement, each named FIELD_CODE.DB plus
                // its index.
                saveStr.Append("[" + FIELD_CODE.DB + i + "] real " + (i == iChanNum ? ")" : ","));

            }
            // Any non-negative result from ExecuteNonQuery counts as success; a negative one
            // returns false.
            if (ExecuteNonQuery(sqlConn, saveStr.ToString(), DB.ReadAndWrite, null) >= 0)
            {
                return true;
            }
            return false;
        }

        public bool DeleteMeterDB(String sqlConn, String saveTblName)
        {
            System.Text.StringBuilder saveStr = new System.Text.StringBuilder();
            saveStr.Append("drop table [" + saveTblName + "]");
            if (ExecuteNonQuery(sqlConn, saveStr.ToString(), DB.ReadAndWrite, null) >= 0)
            {
                return true;
            }
            return false;
        }

        public Int32 GetDBName(String sqlConn, String saveTblName)
        {
            System.Text.StringBuilder saveStr = new System.Text.StringBuilder();
            // Same MSysObjects lookup as CheckTblIsExist, but the count itself is returned, parsed
            // from the scalar's text, so 0 means no such table.
            saveStr.Append("SELECT Count (*) AS con FROM MSysObjects WHERE name = ?");
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@name", saveTblName ?? String.Empty) };
            return Int32.Parse(ExecuteScalar(sqlConn, saveStr.ToString(), DB.ReadAndWrite, parms).ToString());
        }

        /// <summary>
        /// Works on the caller's command, so the caller keeps owning its connection; only
        /// CommandText is replaced.
        /// </summary>
        public bool InsertHDAData(OleDbCommand MyCom, String saveTblName, DataSave dataSave)
        {
            System.Text.StringBuilder saveStr = new System.Text.StringBuilder();
            System.Text.StringBuilder valueStr = new System.Text.StringBuilder();
            //InsertCol相当于字段，valueStr值
            saveStr.Append(FIELD_CODE.ID + "," + FIELD_CODE.TIME + ",");
            // Id is written as a bare number and HISDate as quoted text, in the same order as the
            // column list built beside it.
            valueStr.Append(dataSave.Id + ",'" + dataSave.HISDate + "',");
            UInt32 id = 0;
            UInt32 i;
            i = 0;
            // Values is indexed from zero while column numbers start at 1; with ChanCount 2 and
            // values 1.234 and 5 the lists end with [DB1],[DB2] and 1.23,5.00, each value
            // formatted to two decimals.
            while (i < dataSave.ChanCount)
            {
                id = i + 1;
                saveStr.Append("[" + FIELD_CODE.DB + id + (id == dataSave.ChanCount ? "]" : "],"));
                valueStr.Append(dataSave.Values[i].ToString("F2") + (id == dataSave.ChanCount ? "" : ","));

                i = i + 1;
            }
            MyCom.CommandText = "Insert into [" + saveTblName + "] (" + saveStr.ToString() + ") values (" + valueStr.ToString() + ")";

            MyCom.ExecuteNonQuery();

            // Always returns true; a failing insert surfaces as an exception from
            // OleDbCommand.ExecuteNonQuery.
            return true;
        }

        public bool InsertHDAData(OleDbCommand MyCom, String Sql)
        {
            // Runs a statement built entirely by the caller on the caller's command.
            MyCom.CommandText = Sql;

            MyCom.ExecuteNonQuery();

            return true;
        }

        public OleDbConnection GetOleDbConn(String sqlConn)
        {
            // The connection is returned already open, and the caller must close or dispose it; it
            // can back the command handed to InsertHDAData.
            OleDbConnection con = new OleDbConnection(sqlConn);
            con.Open();
            return con;
        }

        public DataTable GetAllTbl(String sqlConn, String tblName)
        {
            // The table name is appended without brackets, and the first table of the returned
            // DataSet holds the rows.
            String sqlStr = "select * from " + tblName;
            return ExecuteDataset(sqlConn, sqlStr).Tables[0];

        }

        public DataTable GetMeterDBName(String sqlConn)
        {
            // Lists project databases whose DBState is 1 and whose ReadHis row, joined by RecID to
            // ProjectDB.Id, has ReadRealDataState other than -1.
            String sqlStr = "SELECT ProjectDB.Id,ProjectDB.DBName FROM ReadHis INNER JOIN ProjectDB ON ReadHis.RecID = ProjectDB.Id where (DBState = 1 AND ReadRealDataState <> -1)";
            DataTable value = ExecuteDataset(sqlConn, sqlStr).Tables[0];

            return value;

        }

        public DataTable GetAllMeterDBName(String sqlConn)
        {
            String sqlStr = "SELECT ProjectDB.Id,ProjectDB.DBName FROM ProjectDB";
            return ExecuteDataset(sqlConn, sqlStr).Tables[0];
        }

        public DateTime getTopDateTime(ViewMeDataMain vMeDataMain, Int32 CountRecord)
        {
            try
            {
                string strSql = string.Empty;
                // The inner query takes the newest CountRecord times and the outer query picks the
                // oldest of them; with times 1 to 10 and CountRecord 3 the inner rows are 10, 9
                // and 8, so 8 is returned.
                strSql = "select top 1 " + FIELD_CODE.TIME + " from (select top " + CountRecord + " " + FIELD_CODE.TIME + " from " + vMeDataMain.TableName + " order by " + FIELD_CODE.TIME + " desc) " + " order by " + FIELD_CODE.TIME + " asc ";
                // The view is cast to ModMeDataMain for ProPath, so a view of another type throws
                // and, like any query or parse failure, yields DateTime.MinValue.
                return DateTime.Parse(ExecuteScalar(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql.ToString(), DB.ReadAndWrite, null).ToString());
            }
            catch
            {
                return DateTime.MinValue;
            }

        }

        public DateTime getTopDateTime(ViewMeDataMain vMeDataMain, DateTime dstart, Int32 CountRecord)
        {
            try
            {
                string strSql = string.Empty;
                DateTime val = DateTime.MinValue;
                // Takes the oldest of the CountRecord newest times before dstart plus one second,
                // so a time in the same second as dstart is still included; with IntervalTime set,
                // only rows whose ID_TEMP is a multiple of it take part.
                strSql = "select Min(" + FIELD_CODE.TIME + ") from (select top " + CountRecord + " " + FIELD_CODE.TIME + " from " + vMeDataMain.TableName + "  where " + FIELD_CODE.TIME + " < '" + dstart.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" + (vMeDataMain.IntervalTime != 0 ? " and [" + FIELD_CODE.ID_TEMP + "] MOD " + vMeDataMain.IntervalTime + "=0" : "") + " order by " + FIELD_CODE.TIME + " desc)";
                // Min over no rows gives DBNull, whose text is empty, so an empty window returns
                // MinValue; otherwise the query is run again to parse its result.
                if (ExecuteScalar(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql.ToString(), DB.ReadAndWrite, null).ToString() == "")
                {
                    return val;
                }
                return DateTime.Parse(ExecuteScalar(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql.ToString(), DB.ReadAndWrite, null).ToString());
            }
            catch
            {
                return DateTime.MinValue;
            }

        }

        public DateTime getTopNextDateTime(ViewMeDataMain vMeDataMain, DateTime dstart, Int32 CountRecord)
        {
            try
            {
                string strSql = string.Empty;
                // Searches forward from dstart, comparing at whole-second precision and with no
                // interval filter; with times 1 to 10, dstart 4 and CountRecord 3 the inner rows
                // are 5, 6 and 7, so 7 is returned.
                strSql = "select Max(" + FIELD_CODE.TIME + ") from (select top " + CountRecord + " " + FIELD_CODE.TIME + " from " + vMeDataMain.TableName + "  where " + FIELD_CODE.TIME + " > '" + dstart.ToString("yyyy-MM-dd HH:mm:ss") + "' order by " + FIELD_CODE.TIME + " asc)";
                // Here an empty window is detected by comparing the scalar with DBNull.Value
                // itself.
                if (ExecuteScalar(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql.ToString(), DB.ReadAndWrite, null) == (Object)DBNull.Value)
                {
                    return DateTime.MinValue;
                }
                return DateTime.Parse(ExecuteScalar(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql.ToString(), DB.ReadAndWrite, null).ToString());
            }
            catch
            {
                return DateTime.MinValue;
            }

        }

        public Int64 getCountByDate(ViewMeDataMain vMeDataMain)
        {
            string strSql = string.Empty;
            // The inner query groups the window's rows by time, one row per distinct time, and the
            // outer Count(*) counts those groups, so five rows at three distinct times give 3.
            strSql = "select Count(*) from (";
            // Rows whose Data1 equals DEF_VALUE.BREAK_AREA are left out, and the end bound is
            // SchEndTime plus one second exclusive, so the whole last second is counted.
            strSql = strSql + "select  Count(*) from " + vMeDataMain.TableName + "  where " + FIELD_CODE.TIME + ">='" + vMeDataMain.SchBeginTime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' and " + FIELD_CODE.TIME + "<'" + vMeDataMain.SchEndTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'  and [Data1] <> " + DEF_VALUE.BREAK_AREA + (vMeDataMain.IntervalTime != 0 ? " and [" + FIELD_CODE.ID_TEMP + "] MOD " + vMeDataMain.IntervalTime + "=0" : "");
            strSql = strSql + "  group by " + FIELD_CODE.TIME + ")";
            // There is no catch here, so a query or parse failure propagates to the caller.
            return Int64.Parse(ExecuteScalar(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql.ToString(), DB.ReadAndWrite, null).ToString());

        }

        public DataTable getTblByViewMeDataMain(ViewMeDataMain vMeDataMain, Int32 orderType, Int32 CfgNumber)
        {
            string strSql = string.Empty;
            // Column names are written literally as Data plus an index, not through FIELD_CODE.DB;
            // CfgNumber 3 gives ID, Time, Data1, Data2, Data3.
            strSql = " select ID,Time,";
            for (int iloop = 1; iloop <= CfgNumber; iloop++)
            {
                strSql = strSql + " Data" + iloop;
                if (iloop != CfgNumber)
                {
                    strSql = strSql + ",";
                }
            }
            // The begin bound is formatted without milliseconds and the end bound with them, one
            // second past SchEndTime.
            strSql = strSql + "  from " + vMeDataMain.TableName + " where " + FIELD_CODE.TIME + ">='" + vMeDataMain.SchBeginTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and " + FIELD_CODE.TIME + "<'" + vMeDataMain.SchEndTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
            if (vMeDataMain.IntervalTime != 0)
            {
                strSql = strSql + " and [" + FIELD_CODE.ID_TEMP + "] MOD " + vMeDataMain.IntervalTime + "=0";
            }
            strSql = strSql + "  order by " + FIELD_CODE.ID;
            // Only orderType 1 sorts by ID descending; every other value keeps ascending order.
            if (orderType == 1)
            {
                strSql = strSql + " desc";
            }
            return ExecuteDataset(HIS_DB.GetSqlConn(((ModMeDataMain)vMeDataMain).ProPath + vMeDataMain.DBDiscPath), strSql).Tables[0];

        }

        public DataTable GetSelectList(String sqlConn, int top, string col, string where, string orderby, string TableNAME)
        {
            string topstr = "";
            // A negative top is treated as 0, and 0 adds no top clause at all.
            if (top < 0)
                top = 0;
            if (top > 0)
                topstr = " top " + top.ToString();
            if (string.IsNullOrEmpty(col))
                col = "*";
            if (!string.IsNullOrEmpty(where))
                where = " where " + where;
            if (!string.IsNullOrEmpty(orderby))
                orderby = " order by " + orderby;
            // With top 5, no columns, where Id>2 and no order, this yields roughly select top 5 *
            // from T where Id>2.
            string sql = string.Format("select {3} {0} from {4} {1} {2}", col, where, orderby, topstr, TableNAME);
            return ExecuteDataset(sqlConn, sql).Tables[0];
        }
        public List<String> getExcelTableColumn(string sqlcon, string tableName)
        {
            // Trim is applied before the emptiness check, so a name of only spaces also returns an
            // empty list.
            string strTableName = tableName.Trim();
            List<string> LColumnNames = new List<string>();
            if (string.IsNullOrEmpty(strTableName))
            {

                //如果查询表名为空，则返回一个空的集合
                return LColumnNames;

            }
            else
            {
                try
                {
                    OleDbConnection objConnection = new OleDbConnection(sqlcon);
                    objConnection.Open();
                    // The third schema restriction is the table name, so only that table's column
                    // rows come back.
                    DataTable objDataTable = objConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null,
                strTableName, null });
                    // Any failure while opening or reading the schema is swallowed, returning
                    // whatever names were gathered, possibly none.
                    foreach (DataRow objDataRow in objDataTable.Rows)
                    {

                        //返回列信息，类型请参考:System.Data.OleDb.OleDbSchemaGuid.Columns
                        LColumnNames.Add(objDataRow["column_name"].ToString());
                    }

                }
                catch (Exception )
                { }
                return LColumnNames;

            }//end if;
        }
        #endregion
        #region 
        public DataTable GetMax_Min(ViewMeDataMain vMeDataMain,List<string> Columns)
        { 
            DataTable dt=new DataTable();
            return dt;
        }
        #endregion
        #region 获取选中的趋势组列的实时值
        /// <summary>
        /// 根据查询条件，获取实时数据，数据绑定到grid上，且只需要获取需要显示的列。
        /// </summary>
        /// <returns>返回查询数据</returns>
        public DataTable GetTblByMulRect(String sqlConn, ViewMeDataMain meDataMain, List<ModMeGroupDtl> listGrpDtl)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            // The window starts at the latest stored time before the search start rather than at
            // SchBeginTime, so the row just before the window is included as well.
            DateTime dtStart = GetRecentTimePreSchTime(sqlConn, meDataMain.SchBeginTime, meDataMain.TableName);
            strSql.Append("select ");
            foreach (ModMeGroupDtl modDtl in listGrpDtl)
            {
                // One bracketed column per group detail, numbered by HisChlNum, so channel 4
                // selects FIELD_CODE.DB plus 4; duplicates in the list select the same column
                // twice.
                strSql.Append("[" + FIELD_CODE.DB + modDtl.HisChlNum + "],");
            }
            strSql.Append(FIELD_CODE.ID + "," + FIELD_CODE.TIME + " from ");
            // The start bound is formatted to whole seconds and the end bound is SchEndTime plus
            // one second exclusive.
            strSql.Append(meDataMain.TableName + " where " + FIELD_CODE.TIME + ">='" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "' and " + FIELD_CODE.TIME + "<'" + meDataMain.SchEndTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'");
            strSql.Append(" order by " + FIELD_CODE.ID + " asc");

            return ExecuteDataset(sqlConn, strSql.ToString()).Tables[0];
        }
        #endregion

        #region 获取查询开始时间最近的一个时间

        /// <summary>
        /// 获取查询开始时间最近的一个时间
        /// </summary>
        /// <param name="sqlConn">数据库连接</param>
        /// <param name="schTime">查询开始时间</param>
        /// <returns></returns>
        protected DateTime GetRecentTimePreSchTime(String sqlConn, DateTime schTime, String tblName)
        {
            //获取查询开始时间之前的一个数据点
            string strSql = "select top 1 " + FIELD_CODE.TIME + " from " + tblName + " where " + FIELD_CODE.TIME + " < '"
                            + schTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "' order by " + FIELD_CODE.ID + " desc";
            // Orders by ID, not by time, so the point taken is the most recently inserted row
            // whose time falls before schTime plus one second.
            return Convert.ToDateTime(ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, null));
        }
        #endregion

        #region 获取最新保存数据时间
        /// <summary>
        /// 获取最新保存数据时间
        /// </summary>
        /// <param name="sqlConn">数据库连接</param>
        /// <param name="DBsaveName">保存数据表名</param>
        /// <returns></returns>
        public DateTime GetMaxCountDateTime(String sqlConn, String DBsaveName)
        {
            //获取最新保存数据时间
            string strSql = "select top 1 " + FIELD_CODE.TIME + " from " + DBsaveName + " order by " + FIELD_CODE.ID + " desc";
            // The highest ID marks the last inserted row; its text time is converted with
            // Convert.ToDateTime.
            return Convert.ToDateTime(ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, null));
        }

        #endregion


    }
}
