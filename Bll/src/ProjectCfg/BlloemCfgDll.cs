/*
 * Shared business object over the BlloemCfgInfo base, adding three dal-backed operations keyed by
 * a RecId and a type number. GetList returns the matching configuration entries as an int-keyed
 * dictionary. Delete forwards the same pair and returns dal's bool. AddOemCfg writes a dictionary
 * of entries together with an AInumber value.
 */
namespace Bll.ProjectCfg
{
   using Bll.Base.ProjectCfg;
   using Model.DB.ProjectCfg;
   using System;
   using System.Collections.Generic;

   public class BlloemCfgDll : Bll.Base.ProjectCfg.BlloemCfgInfo
   {
       private static BlloemCfgDll bllParaForm = null;
       public BlloemCfgDll() { }

       /// <summary>
       /// The static field is named bllParaForm but holds this class's single cached instance,
       /// created on the first call.
       /// </summary>
       public static BlloemCfgDll Instance()
       {
           if (bllParaForm == null)
           {
               bllParaForm = new BlloemCfgDll();
           }
           return bllParaForm;
       }

        /// <summary>
        /// 通过界面Id获取配置
        /// </summary>
        /// <param name="sqlCon"></param>
        /// <param name="RecId"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public Dictionary<int, ModOemCfgInfo> GetList(string sqlCon, int RecId, int Type)
        {
            return dal.GetList(sqlCon, RecId, Type);
        }
               
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="RecId"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public virtual bool Delete(string sqlConn, int RecId, int Type)
        {
            return dal.Delete(sqlConn, RecId, Type);
        }

        public bool AddOemCfg(string sqlcon, Dictionary<int, ModOemCfgInfo> dicList, int RecId, int AInumber,int type)
        {
            return dal.AddOemCfg(sqlcon, dicList, RecId, AInumber, type);
        }
   }
}
