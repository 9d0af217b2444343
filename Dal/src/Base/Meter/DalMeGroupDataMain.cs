/*
 * Provides the MeGroupDataMain table operations used by the concrete class in Dal.MeterCfg, which
 * Instance constructs because this class is abstract. GetMaxID reads the highest Id, Delete
 * removes the rows of one group, Add inserts a twelve-column row, and GetSelectList returns rows
 * filtered by caller-supplied SQL fragments. Every query goes through the ExecuteDataset and
 * ExecuteNonQuery helpers of MeterCfgBase, with the connection string passed in on each call.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace Dal.Base.Meter
{
    public abstract class DalMeGroupDataMain : Dal.Base.MeterCfg.MeterCfgBase
     {
        #region    

        public DalMeGroupDataMain()
        {
        }
    
        public DalMeGroupDataMain(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        #endregion

        /// <summary>
        /// Returns a fresh instance of the concrete subclass on each call, since this abstract
        /// class cannot be created directly.
        /// </summary>
        public static Dal.MeterCfg.DalMeGroupDataMain Instance()
        {
            return new Dal.MeterCfg.DalMeGroupDataMain();
        }

         /// <summary>
        /// 获取ID最大值
        /// </summary>
        public virtual int GetMaxID(string sqlConn)
        {
            // Max over an empty table still yields one row holding DBNull. That is why the check
            // below tests the value as well as the row count. In that case the result is -1, so
            // callers can tell an empty table from a real Id.
            string strSql = "select Max(Id) from MeGroupDataMain";
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 按照删除单个数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            // Matches on GroupMainId, not on Id, so one call can remove several rows. The result
            // is true when any row was removed and false when the group had none.
            string strSql = "delete from MeGroupDataMain where [GroupMainId]=@Id";
            OleDbParameter[] parameters = {
						new OleDbParameter("@Id", OleDbType.Integer)			};
            parameters[0].Value = id;

            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        public virtual bool Add(string sqlConn, Model.DB.Meter.ModMeGroupDataMain model)
        {
            string strSql = "insert into MeGroupDataMain ";
            strSql += "([GroupMainId],[MeDataMainId],[RecordName],[SchBeginTime],[SchEndTime],[MeDataCfgMainId],[ProPath],[RecName],[DBAbsPath],[TableName],[IntervalTime],[IntervalTimeTypeId])";
            strSql += "values(@GroupMainId,@MeDataMainId,@RecordName,@SchBeginTime,@SchEndTime,@MeDataCfgMainId,@ProPath,@RecName,@DBAbsPath,@TableName,@IntervalTime,@IntervalTimeTypeId)";

            // Parameters are bound by position, so this array must keep the column order of the
            // insert list above. The twelve Value assignments that follow index into it in that
            // same order.
            OleDbParameter[] parameters ={new OleDbParameter("@GroupMainId", OleDbType.VarChar),   
                                      new OleDbParameter("@MeDataMainId", OleDbType.Integer),	
						              new OleDbParameter("@RecordName", OleDbType.VarChar), 
						              new OleDbParameter("@SchBeginTime", OleDbType.DBTimeStamp),			
						              new OleDbParameter("@SchEndTime", OleDbType.DBTimeStamp),			
						              new OleDbParameter("@MeDataCfgMainId", OleDbType.Integer),		
						              new OleDbParameter("@ProPath", OleDbType.VarChar),		
						              new OleDbParameter("@RecName", OleDbType.VarChar),		
						              new OleDbParameter("@DBAbsPath", OleDbType.VarChar),		
						              new OleDbParameter("@TableName", OleDbType.VarChar),		
						              new OleDbParameter("@IntervalTime", OleDbType.Integer),		
						              new OleDbParameter("@IntervalTimeTypeId", OleDbType.Integer)};
            parameters[0].Value = model.GroupMainId;
            parameters[1].Value = model.MeDataMainId;
            parameters[2].Value = model.RecordName;
            parameters[3].Value = model.SchBeginTime;
            parameters[4].Value = model.SchEndTime;
            parameters[5].Value = model.MeDataCfgMainId;
            parameters[6].Value = model.ProPath;
            parameters[7].Value = model.RecName;
            parameters[8].Value = model.DBAbsPath;
            parameters[9].Value = model.TableName;
            parameters[10].Value = model.IntervalTime;
            parameters[11].Value = model.IntervalTimeTypeId;

            object obj = ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return false;
            }
            else
            {
                return true;
            }

        }


         /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // A top below 0 is treated as 0, and 0 omits TOP; an empty col selects all columns.
            // With top=10, no col, where "GroupMainId='A'" and no orderby, the statement reads
            // "select  top 10 * from MeGroupDataMain  where GroupMainId='A' ".
            string selTop = "";
            if (top < 0) top = 0;
            if (top > 0) selTop = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;
            string strSql = string.Format("select {3} {0} from MeGroupDataMain {1} {2}", col, where, orderby, selTop);
            // Only the first table of the returned DataSet is used.
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }
    }
}
