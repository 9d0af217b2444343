namespace Bll.MeterCfg
{
   using Bll.Base.MeterCfg;
   using Model.DB.MeterCfg;

   /// <summary>
   /// Meter service; this class adds name-, channel- and port-based lookups to the base CRUD
   /// methods.
   /// </summary>
   public class BllMeterInfo : Bll.Base.MeterCfg.BllMeterInfo
   {
       private static BllMeterInfo bllMeterInfo = null;
       public BllMeterInfo() { }

       /// <summary>
       /// Lazily cached shared instance; there is no locking, so first use from two threads can
       /// produce two instances.
       /// </summary>
       public static BllMeterInfo Instance()
       {
           if (bllMeterInfo == null)
           {
               bllMeterInfo = new BllMeterInfo();
           }
           return bllMeterInfo;
       }
        /// <summary>
        /// 更新表名的名字状态
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="ChNumber"></param>
        /// <param name="OnoffCh"></param>
        /// <returns></returns>
        public virtual int UpdateMeterInfoSate(string sqlConn, int ChNumber, int OnoffCh)
        {
            return dal.UpdateMeterInfoSate(sqlConn, ChNumber, OnoffCh);
        }

        /// <summary>
        /// 获取AI数量
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="MeterName"></param>
        /// <returns></returns>
        public virtual int GetAINum(string sqlConn, string MeterName)
        {
            return dal.GetAINum(sqlConn, MeterName);
        } 
          /// <summary>
        /// 更新外部表名的名字
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="MeterName"></param>
        /// <returns></returns>
        public virtual int UpDateMeterName(string sqlConn,string MeterName )
        {
            return dal.UpDateMeterName(sqlConn,MeterName);
        }
          /// <summary>
        /// 返回最大ID
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public virtual int GetMaxID(string sqlConn)
        {
            return dal.GetMaxID(sqlConn);
        }
       /// <summary>
        /// 根据表名称获取表单格式
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="MeterName"></param>
        /// <returns></returns>
        public virtual int GetMeterRectInfoId(string sqlConn, string MeterName)
        {
            return dal.GetMeterRectInfoId(sqlConn, MeterName);
        }
      /// <summary>
        /// 获取表对应的串口类型
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="MeterName"></param>
        /// <returns></returns>
        public virtual int GetMeterComType(string sqlConn, string MeterName)
        {
            return dal.GetMeterComType(sqlConn, MeterName);
        }
       
   }
}
