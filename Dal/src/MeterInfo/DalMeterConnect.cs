/*
 * Gives data access to the Meter table on top of the base DalMeterConnect. It maps Mp values to
 * meter ids, reads one meter's State, and finds the highest meterId.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using Model.DB;
using DBbase;
using System.Data;
using Dal.Base.MeterInfo;
namespace Dal.MeterInfo
{
    public class DalMeterConnect : Dal.Base.MeterInfo.DalMeterConnect
    {

        public DalMeterConnect(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
        public DalMeterConnect()
        {

        }

        public static Dal.MeterInfo.DalMeterConnect Instance()
        {
            return new Dal.MeterInfo.DalMeterConnect();
        }

        /// <summary>
        /// 查询数据库查询好得mp-->meterid(
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, int> getMpIdMeterIdDic(string sqlConn)
        {
            // Only meters whose State is not -1 are read, and only those whose joined port has one
            // of the listed PortType values.
            string sql = "select meterId,Mp from Meter left join Port on Meter.PortId=Port.PId where Meter.State<>-1 and Port.PortType in (0,1,3,6)";
            DataTable dt = base.ExecuteDataset(sqlConn, sql).Tables[0];
            Dictionary<int, int> Mp_meterIdDic = new Dictionary<int, int>();
            foreach (DataRow item in dt.Rows)
            {
                // Rows with an empty Mp are skipped. If two rows share an Mp, Dictionary.Add
                // throws instead of overwriting.
                if (!string.IsNullOrEmpty(item["Mp"].ToString()))
                {
                    int Mp = int.Parse(item["Mp"].ToString());
                    int meterId = int.Parse(item["meterId"].ToString());
                    Mp_meterIdDic.Add(Mp, meterId);
                }


            }
            return Mp_meterIdDic;
        }

        public int GetReadState(string sqlConn, int meterId)
        {
            string sqlstr = "select State from Meter where meterId=" + meterId;

            var obj = ExecuteScalar(sqlConn, sqlstr, Base.DB.ReadAndWrite, null);
            // The unboxing cast needs the scalar to come back as a boxed Int32.
            return (int)obj;
        }

        public int getMaxMeterId(string sqlconn)
        {
            string sqlstr = "select max(meterId) from Meter";
            var val = ExecuteScalar(sqlconn, sqlstr, Base.DB.ReadAndWrite, null);
            // An empty Meter table makes max() return DBNull, so the next id base is 0.
            if (val == null || val == System.DBNull.Value)
                return 0;
            else
                return (int)val;
        }
    }


}
