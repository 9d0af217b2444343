/*
 * Forwards record-class table operations to dal. Add yields an int from the data layer,
 * AddNoReturn, Update and Delete yield its bool, GetModel loads by id, and GetSelectList returns a
 * DataTable built from the caller's top, column, filter and order text.
 */
using System.Data;
using Dal.Base.HisCfg;
using Model.DB.HisCfg;

namespace Bll.Base.HisCfg 
{
	/// <summary>
	/// 数据访问类:记录类型
	/// </summary>
	public abstract class BllRecClass: BaseBll
	{
		protected readonly Dal.HisCfg.DalRecClass dal = DalRecClass.Instance();
		public BllRecClass()
		{}
		/// <summary>
		/// Creates a fresh object per call; a caller that wants reuse must keep the reference.
		/// </summary>
		public static Bll.HisCfg.BllRecClass Instance()
		{
			return new Bll.HisCfg.BllRecClass();
		}
        /// <summary>
        /// 插入一条数据
        /// </summary>
        /// <returns>返回插入的Id</returns>
        public virtual int Add(string sqlConn, ModRecClass model)
        {
            return dal.Add(sqlConn, model);
        }


		/// <summary>
		/// Returns the data layer's bool rather than an int.
		/// </summary>
		public virtual bool AddNoReturn(string sqlConn, ModRecClass model)
		{
			return dal.AddNoReturn(sqlConn, model);
		}
		public virtual bool Update(string sqlConn, ModRecClass model)
		{
			return dal.Update(sqlConn, model);
		}
		public virtual bool Delete(string sqlConn, int id)
		{
			return dal.Delete(sqlConn, id);
		}
		public virtual ModRecClass GetModel(string sqlConn, int id)
		{
			return dal.GetModel(sqlConn, id);
		}
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }
	}
}
