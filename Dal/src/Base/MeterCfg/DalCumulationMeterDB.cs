/*
 * Writes and reads cumulative report rows in the CumulationMeterDB table, each holding a time, a
 * channel number, a value, a type and a kind. Add and AddNoReturn issue the identical insert: Add
 * turns a scalar result into an int, with 0 for null, and AddNoReturn returns whether any row was
 * affected. GetSelectList builds a select from caller-given column, filter and sort fragments and
 * returns the first result table. Instance creates the concrete Dal.MeterCfg subclass because this
 * class is abstract.
 */
using System.Data.OleDb;
using System.Data;

namespace Dal.Base.MeterCfg
{
    public abstract class DalCumulationMeterDB : MeterCfgBase
    {

        #region     构造函数

        public DalCumulationMeterDB()
        {
        }

        public DalCumulationMeterDB(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        #endregion
        /// <summary>
        /// Constructs the concrete subclass anew on every call.
        /// </summary>
        public static Dal.MeterCfg.DalCumulationMeterDB Instance()
        {
            return new Dal.MeterCfg.DalCumulationMeterDB();
        }
        /// <summary>
        /// 增加一条数据 
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.Meter.ModCumulateReport model)
        {
            string strSql = "insert into CumulationMeterDB ";
            strSql += "([Time],[ChanNo],[ReportValue],[ReportType],[ReportKind])";
            strSql += "values(@Time,@ChanNo,@ReportValue,@ReportType,@ReportKind)";
            // Positional binding: the order here must match the values list of the insert. ChanNo
            // is the only integer parameter; the report value, type and kind go in as text.
            OleDbParameter[] parameters ={new OleDbParameter("@Time", OleDbType.VarChar,100), 
                                               new OleDbParameter("@ChanNo", OleDbType.Integer),
                                                new OleDbParameter("@ReportValue", OleDbType.VarChar),
                                               new OleDbParameter("@ReportType", OleDbType.VarChar),
                                               new OleDbParameter("@ReportKind", OleDbType.VarChar)
                                    };
            parameters[0].Value = model.reportTime;
            parameters[1].Value = model.chanNO;
            parameters[2].Value = model.reportValue;
            parameters[3].Value = model.reportType;
            parameters[4].Value = model.reportKind;

            // A null result yields 0; any other result is parsed from its text form into an int.
            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parameters);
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
        public virtual bool AddNoReturn(string sqlConn, Model.DB.Meter.ModCumulateReport model)
        {
            string strSql = "insert into CumulationMeterDB ";
            strSql += "([Time],[ChanNo],[ReportValue],[ReportType],[ReportKind])";
            strSql += "values(@Time,@ChanNo,@ReportValue,@ReportType,@ReportKind)";
            OleDbParameter[] parameters ={new OleDbParameter("@Time", OleDbType.VarChar,100), 
                                               new OleDbParameter("@ChanNo", OleDbType.Integer),
                                                new OleDbParameter("@ReportValue", OleDbType.VarChar),
                                               new OleDbParameter("@ReportType", OleDbType.VarChar),
                                               new OleDbParameter("@ReportKind", OleDbType.VarChar)
                                    };
            parameters[0].Value = model.reportTime;
            parameters[1].Value = model.chanNO;
            parameters[2].Value = model.reportValue;
            parameters[3].Value = model.reportType;
            parameters[4].Value = model.reportKind;
            // True when at least one row was inserted, false otherwise.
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
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // A negative top becomes 0, meaning no TOP clause, and an empty col selects all
            // columns. For top=1, col "ReportValue", where "ChanNo=3" and orderby "Time desc", the
            // statement is "select  top 1 ReportValue from CumulationMeterDB  where ChanNo=3
            // order by Time desc".
            string selTop = "";
            if (top < 0) top = 0;
            if (top > 0) selTop = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;
            string strSql = string.Format("select {3} {0} from CumulationMeterDB {1} {2}", col, where, orderby, selTop);
            // Only the first table of the DataSet is returned.
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }
    }
}
