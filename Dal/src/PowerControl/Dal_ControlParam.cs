/*
 * Loads the terminal's power-control settings straight through DBHelper, without a DAL base class.
 * It maps one PowerControlParam row onto a ModControlParam.
 */
using System;
using System.Data.OleDb;
using Model.DB;
using System.Data;
namespace Dal.PowerControl
{
   public class Dal_ControlParam
    {
       public Dal_ControlParam()
       {

       }
       /// <summary>
       /// 获取终端功控参数
       /// </summary>
       /// <param name="sqlconn"></param>
       /// <returns></returns>
       public ModControlParam getControlParam(string sqlconn)
       {
           string idstr = "select top 1 * from PowerControlParam";
           DataTable dt = DBbase.DBHelper.ExecuteDataset(sqlconn,idstr).Tables[0];
           ModControlParam model = new ModControlParam();
           // Only the first row is read. An empty table makes Rows[0] throw, and a DBNull or
           // wrongly typed column makes the direct casts throw InvalidCastException.
           model.MonthBeginTime=(DateTime)dt.Rows[0]["MonthBeginTime"];
           model.StratTime=(DateTime)dt.Rows[0]["StratTime"];
           model.EndTime=(DateTime)dt.Rows[0]["EndTime"];
           model.ControlIntervalTime = (int)dt.Rows[0]["ControlIntervalTime"];
           model.MonthNum =(int)dt.Rows[0]["MonthNum"];
           model.PowerControlType = (int)dt.Rows[0]["PowerControlType"];
           model.Threshold =(int)dt.Rows[0]["Threshold"];
           return model;

       }
    }
}
