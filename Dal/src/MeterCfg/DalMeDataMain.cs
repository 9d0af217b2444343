/*
 * Queries and updates MeDataMain together with its detail, configuration and database-info tables
 * through the base class's Execute helpers. The listing methods build SQL by string concatenation,
 * appending caller text or numeric filters, and return the first table of the resulting dataset.
 * GetStandardSql supplies the shared main-to-detail left join that the state-based listings
 * extend. The update methods use positional OleDb parameters and report success when at least one
 * row changed. GetViewMeDataMainById fills a caller-supplied ViewMeDataMain from a four-table join
 * and reads its Id and RectPath, so both should be set before the call.
 */
using System;

using System.Data;
using System.Data.OleDb;

using Model.DB.MeterCfg;
using Model.Meter.MeterCfg;
using Assistant;


namespace Dal.MeterCfg
{
    public class DalMeDataMain : Dal.Base.MeterCfg.DalMeDataMain
    {
        #region 构造函数及相关方法
        public DalMeDataMain(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }
        public DalMeDataMain()
            : base()
        { }
        #endregion

        #region 回收程序使用
        /// <summary>
        ///  这里用作组号补偿模块中使用
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetGroupInfo(string sqlConn, string where)
        {

            string strSql = string.Format("select Id,GroupName,MeDataMainId,ShowBeginTime,ShowEndTime,SpanTime from MeGroupMain");
            // The caller's text is appended verbatim after a space, so it must carry its own where
            // keyword. An empty string adds nothing, and a null adds only the trailing space.
            if (where != "")
            {
                strSql = strSql + " " + where;
            }
            // Only the first result table is returned; ExecuteDataset yields one table for this
            // single select.
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }
        public DataTable GetHaveDelTable(string sqlConn, string where)
        {
            string strSql = string.Format("select MeDataCfgMainId,Id,RecordName,AMState from MeDataMain");
            // Same pattern as GetGroupInfo: the caller supplies the full where clause, for example
            // a filter on AMState.
            if (where != "")
            {
                strSql = strSql + " " + where;
            }
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

        protected string GetStandardSql()
        {
            // The left join keeps main rows that have no MeDataDtl row, and their b.* columns come
            // back as DBNull. A main row with several detail rows appears once per detail row.
            string strSql = string.Format("select a.ReadChlNum, a.MeDataCfgMainId,a.Id,a.RecordName,a.AllBeginTime,a.AllEndTime,b.FileGetTypeId,b.SaveDBInfoId,b.TableName,b.HisChanNum from MeDataMain a left join MeDataDtl b on a.Id=b.MeDataMainId");
            return strSql;
        }
        public DataTable GetTblByState(string sqlConn, int state)
        {
            string strSql = GetStandardSql();
            // Only states above STATE.ALL add an AMState filter; STATE.ALL or anything lower
            // returns every row.
            if (state > STATE.ALL)
            {
                strSql = strSql + " where a.AMState=" + state;
            }
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }
        public DataTable GetTblByDateAndState(string sqlConn, int state, DateTime beginTime, DateTime endTime,
            string condition)
        {
            string strSql = GetStandardSql();
            if (state > STATE.ALL)
            {
                strSql = strSql + " where a.AMState =" + state;
            }
            // A null condition still passes this test. It then becomes an empty string below,
            // giving like '%%', which matches every non-null RecordName.
            if (condition != "")
            {
                // The keyword depends on whether the state filter already opened a where clause.
                // Single quotes are doubled so that the text stays inside the quoted pattern: for
                // example, O'Neil becomes like '%O''Neil%'.
                strSql = strSql + (state > STATE.ALL ? " and" : " where") + " a.RecordName like '%" + (condition ?? "").Replace("'", "''") + "%'";
            }
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

        public DataTable GetFileCfg(string sqlConn, int MeDataCfgId, int ReadCfgNumber)
        {
            // Both integers are concatenated into the SQL. With ReadCfgNumber 8 and MeDataCfgId 3,
            // the query is select distinct top 8 ... where b.MeDataCfgId=3 order by b.HisChlNum
            // asc. Because the where tests a column of b, main rows without a matching
            // MeDataCfgDtl row drop out despite the left join.
            string strSql = string.Format(
                        "select  distinct top " + ReadCfgNumber +
                        "  b.Id,b.HisChlNum,b.RlyChlName,b.Tag,b.Decimals,b.AISample,b.Unit,b.ChlRangeL,b.ChlRangeH,b.ChlDesc,b.ChlUserInfo,b.ChlColor,b.Check,b.isShowVAC,b.VacID,b.VacPath from MeDataMain a left join MeDataCfgDtl b on a.MeDataCfgMainId=b.MeDataCfgId where b.MeDataCfgId=" +
                        MeDataCfgId +
                        " order by b.HisChlNum asc");
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }
        public DataTable GetReCoveryData(string sqlConn, int state, int FileType)
        {
            string strSql = GetStandardSql();
            strSql = strSql + "  where a.AMState =" + state;
            // A null b.FileGetTypeId never satisfies <>, so main rows without a detail row are
            // excluded here as well.
            strSql = strSql + " and b.FileGetTypeId<>" + FileType;
            // Drops any row whose RecordName also belongs to some MeDataMain row in AMState 1,
            // even when that is a different Id.
            strSql = strSql + " and RecordName not in (select RecordName from MeDataMain where  AMState=1)";
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

        public bool GetViewMeDataMainById(string sqlConn, ViewMeDataMain meDataMain)
        {
            // All four joins are inner joins, and the nested parentheses group them two at a time.
            // A main row missing its configuration, detail or MeDBInfo row yields no record at
            // all.
            string sql = "SELECT MeDataMain.*, MeDataCfgMain.*, MeDataDtl.*,MeDBInfo.* FROM ((MeDataMain " +
                         "INNER JOIN MeDataCfgMain ON MeDataMain.MeDataCfgMainId = MeDataCfgMain.Id) " +
                         "INNER JOIN MeDataDtl ON MeDataMain.Id = MeDataDtl.MeDataMainId) " +
                         "INNER JOIN MeDBInfo ON MeDataDtl.SaveDBInfoId = MeDBInfo.Id" +
                         " where MeDataMain.Id = " + meDataMain.Id;
            using (OleDbDataReader dataReader = ExecuteReader(sqlConn, sql))
            {
                // A null reader is the only case that returns false.
                if (dataReader == null)
                {
                    return false;
                }
                // Only the first row is read, so when several detail rows join to one main row,
                // the first one supplies TableName and the MeDBInfo values.
                if (dataReader.Read())
                {
                    if (dataReader["MeDataCfgMainId"] != System.DBNull.Value)
                    {
                        meDataMain.MeDataCfgMainId = Int16.Parse(dataReader["MeDataCfgMainId"].ToString());
                    }
                    if (dataReader["AllBeginTime"] != System.DBNull.Value)
                    {
                        meDataMain.AllBeginTime = DateTime.Parse(dataReader["AllBeginTime"].ToString());
                    }
                    if (dataReader["AllEndTime"] != System.DBNull.Value)
                    {
                        meDataMain.AllEndTime = DateTime.Parse(dataReader["AllEndTime"].ToString());
                    }
                    if (dataReader["IntervalTime"] != System.DBNull.Value)
                    {
                        meDataMain.IntervalTime = int.Parse(dataReader["IntervalTime"].ToString());
                    }
                    if (dataReader["IntervalTimeTypeId"] != System.DBNull.Value)
                    {
                        meDataMain.IntervalTimeTypeId = int.Parse(dataReader["IntervalTimeTypeId"].ToString());
                    }
                    meDataMain.TableName = dataReader["TableName"].ToString();
                    meDataMain.DBName = dataReader["DBName"].ToString();
                    meDataMain.DBDiscPath = dataReader["DBDiscPath"].ToString();
                    // This must follow the DBDiscPath assignment. It relies on RectPath already
                    // holding the prefix, because nothing in this method sets it.
                    meDataMain.DBAbsPath = meDataMain.RectPath + meDataMain.DBDiscPath;

                    // The column is table-qualified because the selected * columns bring an Id
                    // from every joined table.
                    if (dataReader["MeDBInfo.Id"] != System.DBNull.Value)
                    {
                        meDataMain.SaveDBInfoId = int.Parse(dataReader["MeDBInfo.Id"].ToString());
                    }
                }
                dataReader.Close();
            }
            // Also returned when no row matched, in which case meDataMain is left unchanged.
            return true;
        }

        public virtual bool UpdateState(string sqlConn, int Id, int AMState)
        {
            string sqlCmd = "update MeDataMain set [AMState] = @AMState, DelTime=@DelTime where [Id] = @Id";
            OleDbParameter[] parameter =
                {
                    new OleDbParameter("@AMState", OleDbType.Integer),
                    new OleDbParameter("@DelTime", OleDbType.VarChar),
                    new OleDbParameter("@Id", OleDbType.Integer)
                };
            parameter[0].Value = AMState;
            // DelTime is stored as text, using DateTime.Now formatted in the current culture.
            parameter[1].Value = DateTime.Now.ToString();
            parameter[2].Value = Id;
            // An Id that matches no row changes nothing and returns false.
            if (ExecuteNonQuery(sqlConn, sqlCmd, Dal.Base.DB.ReadAndWrite, parameter) > 0)
            {
                return true;
            }
            return false;
        }
        public virtual bool updateEndTime(string sqlConn, int Id, int AMState)
        {
            // This overload changes only AMState and writes no time column.
            string sqlCmd = "update MeDataMain set [AMState] = @AMState  where [Id] = @Id";
            OleDbParameter[] parameter = 
            {
				new OleDbParameter("@AMState",OleDbType.Integer),
				new OleDbParameter("@Id",OleDbType.Integer)    
            };
            parameter[0].Value = AMState;
            parameter[1].Value = Id;


            if (ExecuteNonQuery(sqlConn, sqlCmd, Dal.Base.DB.ReadAndWrite, parameter) > 0)
            {
                return true;
            }
            return false;
        }
        public virtual bool updateEndTime(string sqlConn, int Id, DateTime DateTime, int AMState)
        {
            // Writes the passed DateTime into AllEndTime through a VarChar-typed parameter,
            // together with the new state.
            string sqlCmd = "update MeDataMain set [AMState] = @AMState, AllEndTime=@AllEndTime where [Id] = @Id";
            OleDbParameter[] parameter = 
            {
				new OleDbParameter("@AMState",OleDbType.Integer),
				new OleDbParameter("@AllEndTime",OleDbType.VarChar),
				new OleDbParameter("@Id",OleDbType.Integer)    
            };
            parameter[0].Value = AMState;
            parameter[1].Value = DateTime;
            parameter[2].Value = Id;


            if (ExecuteNonQuery(sqlConn, sqlCmd, Dal.Base.DB.ReadAndWrite, parameter) > 0)
            {
                return true;
            }
            return false;
        }

        public virtual bool UpdateFileName(string sqlConn, int meDataId, int id, string UserDef)
        {
            // Targets the MeDataCfgDtl channel row identified by both its configuration id and its
            // own Id, and sets only ChlUserInfo.
            string sqlCmd =
                "update MeDataCfgDtl set [ChlUserInfo]=@ChlUserInfo where [MeDataCfgId]=@MeDataCfgId and [Id]=@Id";
            OleDbParameter[] parameter = 
            {
				new OleDbParameter("@ChlUserInfo",OleDbType.VarChar),
				new OleDbParameter("@MeDataCfgId",OleDbType.Integer),
				new OleDbParameter("@Id",OleDbType.Integer)
            };
            parameter[0].Value = UserDef;
            parameter[1].Value = meDataId;
            parameter[2].Value = id;


            if (ExecuteNonQuery(sqlConn, sqlCmd, Dal.Base.DB.ReadAndWrite, parameter) > 0)
            {
                return true;
            }
            return false;
        }

        public virtual bool UpdateFileName(string sqlConn, int Id, string FileName)
        {
            // Renames a single MeDataMain record by Id. Nothing here checks for duplicates;
            // isFileNameExist provides that check.
            string sqlCmd =
                "update MeDataMain set [RecordName] = @RecordName where [Id] = @Id";
            OleDbParameter[] parameter = 
            {
				new OleDbParameter("@RecordName",OleDbType.VarChar),
				new OleDbParameter("@Id",OleDbType.Integer)    
            };
            parameter[0].Value = FileName;
            parameter[1].Value = Id;


            if (ExecuteNonQuery(sqlConn, sqlCmd, Dal.Base.DB.ReadAndWrite, parameter) > 0)
            {
                return true;
            }
            return false;
        }
        public virtual int GetMaxID(string sqlConn)
        {
            string sqlCmd =
               "select Max(Id) from MeDataMain";

            object obj = ExecuteScalar(sqlConn, sqlCmd);
            // Max over an empty table returns DBNull, which is reported as 0.
            if (obj == null || obj == System.DBNull.Value)
            {
                return 0;
            }
            return int.Parse(obj.ToString());
        }
        /// <summary>
        ///  判断记录名称是否相等
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool isFileNameExist(string sqlConn, string FileName)
        {
            string sqlCmd =
           "select [RecordName] from MeDataMain where [RecordName]=@RecordName";
            OleDbParameter[] parameter = 
            {
				new OleDbParameter("@RecordName",OleDbType.VarChar)
            };
            // A null name is sent as DBNull. Since an equals comparison with NULL matches no row,
            // a null name always yields false.
            parameter[0].Value = (object)FileName ?? System.DBNull.Value;

            object result = ExecuteScalar(sqlConn, sqlCmd, Dal.Base.DB.ReadAndWrite, parameter);
            // Any matching row gives a non-null RecordName, so existence alone decides the result.
            if (result != null && result != System.DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取最大记录名称
        /// </summary>
        /// <returns></returns>
        public DataTable GetRecordName(string sqlConn)
        {
            // Returns zero or one row. This is the Meter-prefixed record with the highest ID, not
            // the alphabetically greatest name.
            string strSql =
                string.Format("select top 1 [RecordName] from [MeDataMain] where [RecordName] like 'Meter%' order by [ID] desc");
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }
        #endregion
    }
}
