/*
 * Reads every power-control scheme from the PowerControlSchState table using DBHelper. Each row
 * becomes a ModSchBaseInfo in the order the query returns them.
 */
using System;
using System.Collections.Generic;
using  System.Data.OleDb;
using Model.DB;
using System.Data;
using DBbase;
namespace Dal.PowerControl
{
    public class Dal_SchBase
    {
        public Dal_SchBase()
        {

        }

        /// <summary>
        /// 获取所有的方案
        /// </summary>
        /// <returns></returns>
        public List<ModSchBaseInfo> getAllSch(string sqlconn)
        {
            string sql = string.Format("select * from PowerControlSchState");
            DataTable dt = DBbase.DBHelper.ExecuteDataset(sqlconn,sql).Tables[0];
            List<ModSchBaseInfo> list = new List<ModSchBaseInfo>();
            ModSchBaseInfo model;
            // An empty table gives an empty list. A DBNull in Id, SchYear, SchState or SignDate
            // makes the direct cast throw and aborts the whole read, while SchName becomes an
            // empty string instead.
            foreach (DataRow item in dt.Rows)
            {
                model = new ModSchBaseInfo();
                model.ID = (int)item["Id"];
                model.SchName = item["SchName"].ToString();
                model.SchYear = (int)item["SchYear"];
                model.SchState = (int)item["SchState"];
                model.SignDate = (DateTime)item["SignDate"];
                list.Add(model);
            }
            return list;

        }
    }
}
