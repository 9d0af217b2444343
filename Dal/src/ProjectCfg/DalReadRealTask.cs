/*
 * Reads and writes the real-time reading interval kept in the ReadRealTask table, using the
 * inherited scalar and non-query helpers.
 */
using Model.DB;
using System.Data.OleDb;
using Dal.Base.ProjectCfg;
namespace Dal.ProjectCfg
{
    public class DalReadRealTask : Dal.Base.ProjectCfg.DalReadRealTask
    {
        public DalReadRealTask(Dal.Base.ESqlConnType eSqlConnType)
            :base(eSqlConnType)
        {
        }
        public DalReadRealTask()
        {
        }
        public int GetReadRealInter(string sqlcon)
        {
            string sqlstr=string.Format("select ReadRealVal from ReadRealTask");
            // The query has no filter, so the value comes from the first row returned. The cast
            // expects an Int32 and fails on an empty table or a DBNull.
            var val= ExecuteScalar(sqlcon, sqlstr, Base.DB.ReadAndWrite, new OleDbParameter[0]);
            return (int)val;
        }
        public bool updateReadInter(string sqlConn, int interval)
        {
            // Only the row with Id 1 is updated. The method returns true when at least one row
            // changed and false when no such row exists.
            string sqlstr=string.Format("update ReadRealTask set ReadRealVal=@ReadRealVal where Id=1");
             OleDbParameter[] prams = {
                  new OleDbParameter("@ReadRealVal",OleDbType.Integer),
                  };
             prams[0].Value = interval;
            if (ExecuteNonQuery(sqlConn, sqlstr, Base.DB.ReadAndWrite, prams) > 0)
                return true;
            else
                return false;
        }
    }
}
