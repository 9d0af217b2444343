/*
 * Wraps ModHisDataLenType persistence. Inserts, updates, deletes, single-record reads and list
 * queries all pass the caller's connection string and arguments to the dal field and return its
 * result, with no validation or transformation in between.
 */
using System.Data;
using Dal.Base.HisCfg;
using Model.DB.HisCfg;
namespace Bll.Base.HisCfg
{
    /// <summary>
    /// 数据访问类:历史数据长度度
    /// </summary>
	public abstract class BllHisDataLenType : BaseBll
	{
		/// <summary>
		/// Set once when the object is constructed, so every method of that object uses the same
		/// data-access instance.
		/// </summary>
		protected readonly Dal.HisCfg.DalHisDataLenType dal = DalHisDataLenType.Instance();
        public BllHisDataLenType()
		{}
        public static Bll.HisCfg.BllHisDataLenType Instance()
		{
			return new Bll.HisCfg.BllHisDataLenType();
		}
        /// <summary>
        /// 插入一条数据
        /// </summary>
        /// <returns>返回插入的Id</returns>
        public virtual int Add(string sqlConn, ModHisDataLenType model)
        {
            return dal.Add(sqlConn, model);
        }


		public virtual bool AddNoReturn(string sqlConn, ModHisDataLenType model)
		{
			return dal.AddNoReturn(sqlConn, model);
		}
		public virtual bool Update(string sqlConn, ModHisDataLenType model)
		{
			return dal.Update(sqlConn, model);
		}
		public virtual bool Delete(string sqlConn, int id)
		{
			return dal.Delete(sqlConn, id);
		}
		public virtual ModHisDataLenType GetModel(string sqlConn, int id)
		{
			return dal.GetModel(sqlConn, id);
		}
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Filter and sort text is passed through exactly as given.
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }
	}
}
