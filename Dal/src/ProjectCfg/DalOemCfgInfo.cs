/*
 * Adds channel-level operations on OemCfgInfo on top of the base accessor. These are an existence
 * check by record, channel and type, a bulk save that rewrites all channels of a record, and a
 * load that returns them keyed by channel number. AddOemCfg relies on the base Delete, Update and
 * Add, and GetList relies on the base GetSelectList, all sharing the caller's connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Dal.ProjectCfg
{
    public class DalOemCfgInfo : Base.ProjectCfg.DalOemCfgInfo
    {

        public DalOemCfgInfo(Base.ESqlConnType eSqlConnType)
            :
            base(eSqlConnType)
        {

        }

        public DalOemCfgInfo()
        { }

        public bool isRecordExist(string sqlcon, int RecId, int ChanNo, int Type)
        {
            // Counts rows matching all three keys; the scalar is unboxed straight to int, so the
            // count must come back as an Int32, and any count above 0 gives true.
            string sql = @"select Count(id)  from OemCfgInfo where [RecId]=@RecId and [ChanelNumber]=@ChanelNumber and [Type]=@Type"; 
            OleDbParameter[] myparameter = {
                                 new OleDbParameter("@RecId",OleDbType.Integer),
                                 new OleDbParameter("@ChanelNumber",OleDbType.Integer),
                                 new OleDbParameter("@Type",OleDbType.Integer)
                                 };
            myparameter[0].Value = RecId;
            myparameter[1].Value = ChanNo;
            myparameter[2].Value = Type;
            if ((int)ExecuteScalar(sqlcon, sql, Base.DB.ReadAndWrite,myparameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites channels 1 to AInumber for a record and type; dictionary entries, keyed by
        /// channel number, supply the channels given, and the rest get default rows.
        /// </summary>
        public Boolean AddOemCfg(string sqlcon, Dictionary<int, Model.DB.ProjectCfg.ModOemCfgInfo> dicList, int RecId, int AInumber, int type)
        {
            try
            {
               
                // All rows for this RecId and type are deleted first, so the loop rebuilds the
                // set; writes made before an exception stay in place, since nothing here rolls
                // them back.
                this.Delete(sqlcon, RecId, type);           
                // Entries keyed below 1 or above AInumber are never written. Example: AInumber 3
                // with only key 2 writes a default channel 1, the dictionary's channel 2 and a
                // default channel 3.
                for (int i = 1; i <= AInumber; i++)
                {
                    #region 修改已有的记录
                    if (dicList.ContainsKey(i))
                    {
                        foreach (KeyValuePair<int, Model.DB.ProjectCfg.ModOemCfgInfo> item in dicList)
                        {
                            if (item.Key == i)
                            {
                                // Since the delete above already cleared this RecId and type, a
                                // row is found here only when the entry carries other key values.
                                if (this.isRecordExist(sqlcon, item.Value.RecId, item.Value.ChanelNumber, type))   //记录里若已存在该修改项，那么执行修改记录
                                {
                                    this.Update(sqlcon, item.Value, type);
                                }
                                else                               //记录里若不存在刚插入的模拟量，那么执行添加
                                {
                                    this.Add(sqlcon, item.Value, type);
                                }
                                break;
                            }
                        }     
                    }
                    #endregion
                    #region 添加新添加的
                    else
                    {
                        // Missing channels get placeholder text from the channel number, so
                        // channel 4 gets Tag4, Unit4 and Desc4; type 0 uses the range 0 to 100,
                        // and every other type uses 0 to 1.
                        Model.DB.ProjectCfg.ModOemCfgInfo oeminfo = new Model.DB.ProjectCfg.ModOemCfgInfo();
                        oeminfo.ChanelNumber = i;
                        oeminfo.Unit = "Unit" + i;
                        oeminfo.Desc = "Desc" + i;
                        if (type == 0)
                        {
                            //ai 默认值
                            oeminfo.RangeH = 100;
                            oeminfo.RangeL = 0;
                        }
                        else 
                        {
                            oeminfo.RangeH = 1;
                            oeminfo.RangeL = 0;
                        }
                        oeminfo.RecId =RecId;
                        oeminfo.Tag = "Tag" + i;
                        oeminfo.Type = type;
                        this.Add(sqlcon, oeminfo,type);     
 	                }
                    #endregion	
                }

                return true;
            }
            catch
            {
                // Any exception ends here as false, including a null dictionary when AInumber is
                // at least 1.
                return false;

            }
            
        }

        /// <summary>
        /// Loads all channels of a record and type; an empty dictionary means none were found.
        /// </summary>
        public Dictionary<int, Model.DB.ProjectCfg.ModOemCfgInfo> GetList(string sqlCon, int RecId, int type)
        {
            Dictionary<int, Model.DB.ProjectCfg.ModOemCfgInfo> dic = new Dictionary<int, Model.DB.ProjectCfg.ModOemCfgInfo>();
            DataTable dt = null;
            dt = this.GetSelectList(sqlCon, 0, "", " Type=" + type + "  and RecId=" + RecId, "");
            if (dt == null || dt.Rows.Count == 0)
	        {
                return dic;		 
	        }
            foreach (DataRow dr in dt.Rows)
            {
                Model.DB.ProjectCfg.ModOemCfgInfo item = new Model.DB.ProjectCfg.ModOemCfgInfo();
                // No DBNull checks here: a null numeric column gives an empty string that
                // int.Parse or float.Parse rejects, and the exception propagates.
                item.RecId = int.Parse(dr["RecId"].ToString());
                item.RangeH =float.Parse(dr["RangeH"].ToString());
                item.RangeL =float.Parse(dr["RangeL"].ToString());
                item.Unit = dr["Unit"].ToString();
                item.Tag=dr["Tag"].ToString();
                item.Desc=dr["Desc"].ToString();
                item.ChanelNumber=int.Parse(dr["ChanelNumber"].ToString());
                item.Decimals = int.Parse(dr["Decimals"].ToString());
                // Dictionary.Add throws on a repeated key, so two rows with the same channel
                // number make the load fail.
                dic.Add(item.ChanelNumber, item);
            }
            return dic;
        }
    }
}
