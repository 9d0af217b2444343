/*
 * Stores and reads alarm records in the AlarmMeterDB table, whose Time, CancelTime, Tag and
 * CancelAlarmType values are all bound as text parameters. Add and AddNoReturn run the same insert
 * and differ only in how they report the outcome: Add converts a scalar result to an int, while
 * AddNoReturn reports whether any row was affected. GetSelectList assembles a select from caller
 * fragments, and Instance builds the concrete Dal.MeterCfg subclass because this one is abstract.
 */
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace Dal.Base.MeterCfg
{
       public abstract class DalAlarmInfo : MeterCfgBase
    {
        #region     构造函数

      public DalAlarmInfo()
        {
        }

        public DalAlarmInfo(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        #endregion
        /// <summary>
        /// Returns a new concrete instance on each call; nothing is shared between callers.
        /// </summary>
        public static Dal.MeterCfg.DalAlarmInfo Instance()
        {
            return new Dal.MeterCfg.DalAlarmInfo();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn,Model.DB.Meter.ModAlarmInfo model)
        {
            string strSql = "insert into AlarmMeterDB ";
            strSql += "([Time],[CancelTime],[Tag],[CancelAlarmType])";
            strSql += "values(@Time,@CancelTime,@Tag,@CancelAlarmType)";
            // Bound by position, so this order must follow the column list of the insert. Only
            // @Time carries a declared size of 100.
            OleDbParameter[] parameters ={
                                     new OleDbParameter("@Time", OleDbType.VarChar,100),  
                                     new OleDbParameter("@CancelTime", OleDbType.VarChar),  
                                     new OleDbParameter("@Tag", OleDbType.VarChar),  
                                     new OleDbParameter("@CancelAlarmType", OleDbType.VarChar)            
                                    };
            parameters[0].Value = model.alarmTime;
            parameters[1].Value = model.cancelAlarmTime;
            parameters[2].Value = model.tag; 
            parameters[3].Value = model.cancelAlarmType;

            // A null result becomes 0; otherwise the text of the result is parsed as an int.
            object obj = ExecuteScalar(sqlConn,strSql, DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {

                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.Meter.ModAlarmInfo model)
        {
            string strSql = "insert into AlarmMeterDB ";
            strSql += "([Time],[CancelTime],[Tag],[CancelAlarmType])";
            strSql += "values(@Time,@CancelTime,@Tag,@CancelAlarmType)";
            OleDbParameter[] parameters ={
                                     new OleDbParameter("@Time", OleDbType.VarChar,100),  
                                     new OleDbParameter("@CancelTime", OleDbType.VarChar),  
                                     new OleDbParameter("@Tag", OleDbType.VarChar),  
                                     new OleDbParameter("@CancelAlarmType", OleDbType.VarChar)            
                                    };
            parameters[0].Value = model.alarmTime;
            parameters[1].Value = model.cancelAlarmTime;
            parameters[2].Value = model.tag;
            parameters[3].Value = model.cancelAlarmType;
            // True when the insert affected at least one row.
            if (ExecuteNonQuery(sqlConn,strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn,int top, string col, string where, string orderby)
        {
            // A negative top counts as 0, and 0 adds no TOP. For top=20, col "Tag", where empty
            // and orderby "Tag", the text is "select  top 20 Tag from AlarmMeterDB   order by
            // Tag"; an empty col falls back to *.
            string selTop = "";
            if (top < 0) top = 0;
            if (top > 0) selTop = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;
            string strSql = string.Format("select {3} {0} from AlarmMeterDB {1} {2}", col, where, orderby, selTop);
            DataTable dt = ExecuteDataset(sqlConn,strSql).Tables[0];
            return dt;
        }
      }
}
