/*
 * Abstract business-layer base for cumulative meter report rows. Add and AddNoReturn forward a
 * ModCumulateReport, and GetSelectList forwards its query arguments; each passes the caller's
 * connection string to dal and returns its result. The class declares no Instance();
 * Bll.MeterCfg.BllCumulationMeterDB supplies the shared object.
 */
namespace Bll.Base.Meter
{
    using Dal.Base.MeterCfg;
    using Model.DB.Meter;
    using System.Data;
    public abstract class BllCumulationMeterDB : BaseBll
    {
        /// <summary>
        /// Taken from DalCumulationMeterDB.Instance() as each object is built.
        /// </summary>
        protected readonly Dal.MeterCfg.DalCumulationMeterDB dal = DalCumulationMeterDB.Instance();
      
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual int Add(string sqlConn, ModCumulateReport model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 增加一条数据，不返回Id
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool AddNoReturn(string sqlConn, ModCumulateReport model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }        

        #endregion  成员方法

        /// <summary>
        /// 根据语言获取表单列表 定时第一个记录
        /// </summary>       
        /// <returns></returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }  
    }
}
