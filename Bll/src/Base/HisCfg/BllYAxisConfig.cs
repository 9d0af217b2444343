/*
 * Business logic for Y-axis configuration rows built on dal. GetList reads a DataTable through
 * GetSelectList and turns each row into a ModYAxisConfig. Update writes a list back to dal one
 * item at a time. Unlike its sibling base classes this one is not abstract.
 */
namespace Bll.Base.HisCfg
{
    using Dal.Base.HisCfg;
    using Model.DB.HisCfg;
    using System.Collections.Generic;
    using System.Data;
    public class BllYAxisConfig : BaseBll
    {
        public BllYAxisConfig() { }
        protected readonly Dal.HisCfg.DalYAxisConfig dal = DalYAxisConfig.Instance();
      
        public static Bll.HisCfg.BllYAxisConfig Instance()
        {
            return new Bll.HisCfg.BllYAxisConfig();
        }

        /// <summary>
        /// Copies only LanguageId, Yname, Id and Color into a new model per item, so any other
        /// properties reach dal.Update at their defaults. The results of each dal.Update call are
        /// discarded, and true is returned even for an empty list.
        /// </summary>
        public bool Update(List<ModYAxisConfig> mList, string sqlConn)
        {
            for (int i = 0; i < mList.Count; i++)
            {
                ModYAxisConfig model = new ModYAxisConfig();
                model.LanguageId = mList[i].LanguageId;
                model.Yname = mList[i].Yname;
                model.Id = mList[i].Id;
                model.Color = mList[i].Color;
                dal.Update(sqlConn, model);
            }
            return true;
        }

        /// <summary>
        /// 根据语言获取表单列表 定时第一个记录
        /// </summary>       
        /// <returns></returns>
        public DataTable GetSelectList(string sqlConn,int top,string col,string where,string orderby)
        {
            return dal.GetSelectList(sqlConn,top,col,where,orderby);
        }

        public List<ModYAxisConfig> GetList(string sqlConn, int top, string col, string where,string orderby)
        {
            List<ModYAxisConfig> mList = new List<ModYAxisConfig>();
            DataTable dt=GetSelectList(sqlConn,top,col,where,orderby);
            if (dt.Rows.Count > 0)
            {
                ModYAxisConfig model = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    model = new ModYAxisConfig();
                    // Each row must carry Id, LanguageId and Color as integer text, so col has to
                    // select these columns. For example, Id "7" becomes 7, while an empty value
                    // makes int.Parse throw.
                    model.Id = int.Parse(dt.Rows[i]["Id"].ToString());
                    model.LanguageId = int.Parse(dt.Rows[i]["LanguageId"].ToString());
                    // A DBNull Yname becomes an empty string rather than throwing.
                    model.Yname = dt.Rows[i]["Yname"].ToString();
                    model.Color = int.Parse(dt.Rows[i]["Color"].ToString());
                    mList.Add(model);
                }
            }
            return mList;
        }
    }
}
