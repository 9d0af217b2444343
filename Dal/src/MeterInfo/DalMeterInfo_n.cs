/*
 * Concrete DalMeterInfo_n that forwards both constructors to the base class, which holds all the
 * logic.
 */
using System.Data.OleDb;
using Assistant;
using Model;
using Model.DB;
using Dal.Base.MeterInfo;
namespace Dal.MeterInfo
{
    public class DalMeterInfo_n:Dal.Base.MeterInfo.DalMeterInfo_n
    {
        public DalMeterInfo_n(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType) {}
        public DalMeterInfo_n() { }
    }
}
