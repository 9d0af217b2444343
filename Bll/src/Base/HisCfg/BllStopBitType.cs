/*
 * Passes ModStopBitType insert, update, delete, lookup and list requests straight to its
 * data-access object. Behaviour on missing ids, failed writes or bad filter text is therefore
 * whatever dal does.
 */
using System.Data;
using Dal.Base.HisCfg;
using Model.DB.HisCfg;
namespace Bll.Base.HisCfg
{
    /// <summary>
    /// 数据访问类:停止位
    /// </summary>
    public abstract class BllStopBitType : BaseBll
    {
        protected readonly Dal.HisCfg.DalStopBitType dal = DalStopBitType.Instance();
        public BllStopBitType()
        { }
        /// <summary>
        /// Each call constructs a new instance; nothing is cached.
        /// </summary>
        public static Bll.HisCfg.BllStopBitType Instance()
        {
            return new Bll.HisCfg.BllStopBitType();
        }
        public virtual int Add(string sqlConn, ModStopBitType model)
       {
           return dal.Add(sqlConn, model);
       }
			

		public virtual bool AddNoReturn(string sqlConn, ModStopBitType model)
		{
			return dal.AddNoReturn(sqlConn, model);
		}
		public virtual bool Update(string sqlConn, ModStopBitType model)
		{
			return dal.Update(sqlConn, model);
		}
		public virtual bool Delete(string sqlConn, int id)
		{
			return dal.Delete(sqlConn, id);
		}
		public virtual ModStopBitType GetModel(string sqlConn, int id)
		{
			return dal.GetModel(sqlConn, id);
		}
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // The where and orderby strings are forwarded verbatim, so their content is up to the
            // caller.
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }
    }
}
