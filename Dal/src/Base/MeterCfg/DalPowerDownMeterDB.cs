/*
 * Stores and lists power-outage records in the PowerDownMeterDB table, each holding an outage time
 * and a restore time. Add and AddNoReturn run the same parameterised insert through the inherited
 * ExecuteNonQuery and differ only in how they report the outcome. GetSelectList puts together a
 * select from optional pieces and returns the first table of the inherited ExecuteDataset.
 * Instance hands back the concrete Dal.MeterCfg subclass, because this base class is abstract and
 * cannot be created itself.
 */
using System.Data.OleDb;
using System.Data;
using Model.DB;
using Model.DB.Meter;


namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// 数据层实现类（对数据库相应表的操作）
    /// </summary>
    public abstract class DalPowerDownMeterDB : MeterCfgBase
    {
        public DalPowerDownMeterDB()
        {

        }
        public DalPowerDownMeterDB(ESqlConnType eSqlConnType)
            : base(eSqlConnType) { }
        public static Dal.MeterCfg.DalPowerDownMeterDB Instance()
        {
            return new Dal.MeterCfg.DalPowerDownMeterDB();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="sqlConn">sql连接字符串</param>
        /// <param name="model">实体类对象</param>
        /// <returns>返回增加的记录数</returns>
        public virtual int Add(string sqlConn, ModPowerDownInfo model)
        {
            // The insert has two placeholders, Time and UpTime, and they are filled in that order
            // from the parameter array below.
            string sql = "insert into " +
                "PowerDownMeterDB" +
                " ([Time]," +
                "[UpTime])" +
                "values(@Time," +
                "@UpTime)";
            // OleDb binds parameters by position, not by name, so the order of this array must
            // follow the placeholder order in the SQL.
            OleDbParameter[] prams = {
                    new OleDbParameter("@Time",OleDbType.VarChar,100),
                    new OleDbParameter("@CancelTime",OleDbType.VarChar)};
            prams[0].Value = model.powerDownTime;
            prams[1].Value = model.powerUpTime;

            object res = ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, prams);
            // A null result counts as zero records. Any other result is turned into an int through
            // its text form.
            if (res == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(res.ToString());
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="sqlConn">sql连接字符串</param>
        /// <param name="model">实体类对象</param>
        /// <returns>返回是否增加成功</returns>
        public virtual bool AddNoReturn(string sqlConn, ModPowerDownInfo model)
        {
            string sql = "insert into " +
                "PowerDownMeterDB" +
                " ([Time]," +
                "[UpTime])" +
                "values(@Time," +
                "@UpTime)";
            OleDbParameter[] prams = {
                    new OleDbParameter("@Time",OleDbType.VarChar,100),
                    new OleDbParameter("@CancelTime",OleDbType.VarChar)};
            prams[0].Value = model.powerDownTime;
            prams[1].Value = model.powerUpTime;
            // The call succeeds only when its result is greater than zero. A zero result gives
            // false.
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, prams) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询list
        /// </summary>
        /// <param name="top">返回几行</param>
        /// <param name="col">返回的字段</param>
        /// <param name="where">查询条件</param>
        /// <returns>返回datatable</returns>
        public DataTable GetSelectList(string sqlConn,int top, string col, string where, string orderby)
        {
            string selTop = "";
            string sql;
            DataTable dt;

            // A negative top is clamped to 0, and 0 means no TOP clause at all.
            if (top < 0)
                top = 0;
            if (top > 0)
                selTop = " top " + top.ToString();

            if (string.IsNullOrEmpty(col))
                col = "*";
            if (string.IsNullOrEmpty(where) == false)
                where = " where " + where;

            if (string.IsNullOrEmpty(orderby) == false)
                orderby = " order by " + orderby;

            // Placeholder {3} holds the TOP part and goes in front of the column list. For
            // example, top=5, col null, where "a=1" and orderby empty give "select  top 5 * from
            // PowerDownMeterDB  where a=1 ".
            sql = string.Format("select {3} {0} from PowerDownMeterDB {1} {2}", col, where, orderby, selTop);
            dt = base.ExecuteDataset(sqlConn,sql).Tables[0];
            return dt;
        }

    }
}
