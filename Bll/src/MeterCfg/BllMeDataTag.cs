/*
 * Single shared object for data-group tags. It adds two BoolisExitTagByTime overloads that query
 * the tags of a data group, one by a time range and one by a single time.
 */
using System;
using Dal.MeterCfg;
using Model.DB.MeterCfg;
namespace Bll.MeterCfg 
{
    /// <summary>
    /// 数据组标签表
    /// </summary>
    public class BllMeDataTag : Base.MeterCfg.BllMeDataTag
    {
        private static BllMeDataTag bllMeDataTag = null;
        public BllMeDataTag()
        {}
        public static BllMeDataTag Instance()
        {
            if (bllMeDataTag == null)
            {
                bllMeDataTag = new BllMeDataTag();
            }
            return bllMeDataTag;
        }
        /// <summary>
        /// The range overload returns an int rather than a bool; its value comes from the data
        /// layer unchanged.
        /// </summary>
        public int BoolisExitTagByTime(string sqlConn, Int32 MeDataMainId, DateTime strLabelTime, DateTime endLabelTime)
        {
            return dal.BoolisExitTagByTime(sqlConn, MeDataMainId, strLabelTime, endLabelTime);
        }
        public bool BoolisExitTagByTime(string sqlConn, Int32 MeDataMainId, DateTime LabelTime)
        {
            return dal.BoolisExitTagByTime(sqlConn, MeDataMainId, LabelTime);
        }
    }
}
