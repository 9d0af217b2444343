/*
 * Concrete DalVerifyMeter that only forwards its constructors to the base class.
 */
using Model.DB;
using System.Data.OleDb;
using Dal.Base.MeterInfo;
namespace Dal.MeterInfo
{
    public class DalVerifyMeter : Dal.Base.MeterInfo.DalVerifyMeter
    {
        public DalVerifyMeter(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
 
        }
        public DalVerifyMeter()
        {

        }
    }
}
