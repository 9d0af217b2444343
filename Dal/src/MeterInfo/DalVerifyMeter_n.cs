/*
 * Concrete DalVerifyMeter_n whose two constructors pass through to the base class. It declares
 * nothing of its own.
 */
using System.Data.OleDb;
using Model.DB;
using DBbase;
using Model;
using Assistant;
using Tool;
using Dal.Base.MeterInfo;
namespace Dal.MeterInfo
{
    public class DalVerifyMeter_n:Dal.Base.MeterInfo.DalVerifyMeter_n
    {
        public DalVerifyMeter_n(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
 
        }
        public DalVerifyMeter_n()
        {

        }
    }
}
