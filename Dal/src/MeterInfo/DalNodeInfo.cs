/*
 * Concrete DalNodeInfo that passes the connection type to its base and adds no members.
 */
using Model.DB;
using System.Data.OleDb;
using Dal.Base.MeterInfo;
namespace Dal.MeterInfo
{
    public class DalNodeInfo : Dal.Base.MeterInfo.DalNodeInfo
    {
        public DalNodeInfo(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }
        public DalNodeInfo()
        { }


    }
}
