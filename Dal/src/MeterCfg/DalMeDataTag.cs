/*
 * Concrete tag data access that adds two existence checks, counting MeDataTag rows of one
 * MeDataMainId by tag time.
 */
namespace Dal.MeterCfg
{
    using Dal.Base;
    using Dal.Base.MeterCfg;
    using System;
    using System.Data.OleDb;

    public class DalMeDataTag : Dal.Base.MeterCfg.DalMeDataTag
    {
        public DalMeDataTag(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        public DalMeDataTag()
        {
        }

        /// <summary>
        /// Counts tags whose TagTime falls between the two times, with both ends included. The
        /// DateTime values are embedded through their default string form and parsed back by CDate,
        /// so the database must be able to read that format.
        /// </summary>
        public int BoolisExitTagByTime(string sqlConn, int MeDataMainId, DateTime strLabelTime, DateTime endLabelTime)
        {
            string str = "select count(*) from MeDataTag where  [MeDataMainId]=" + MeDataMainId.ToString() + " and CDate([TagTime])>=CDate('" + strLabelTime + "') and CDate([TagTime])<=CDate('" + endLabelTime + "')";
            return (int)base.ExecuteScalar(sqlConn, str, DB.ReadAndWrite, null);
        }

        /// <summary>
        /// Same filter with one exact time. Returns true when at least one tag has exactly that
        /// TagTime.
        /// </summary>
        public bool BoolisExitTagByTime(string sqlConn, int MeDataMainId, DateTime LabelTime)
        {
            string str = "select count(*) from MeDataTag where  [MeDataMainId]=" + MeDataMainId.ToString() + " and CDate([TagTime])=CDate('" + LabelTime + "')";
            if ((int)base.ExecuteScalar(sqlConn, str, DB.ReadAndWrite, null) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
