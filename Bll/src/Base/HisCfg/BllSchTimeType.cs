/*
 * Thin business wrapper for ModSchTimeType rows. Each public method hands its connection string
 * and arguments to the dal field and returns whatever the data layer produced.
 */
using Dal.Base.HisCfg;
using Model.DB.HisCfg;

namespace Bll.Base.HisCfg
{
	/// <summary>
	/// 数据访问类:查找时间类型
	/// </summary>
	public abstract class BllSchTimeType: BaseBll
	{
		protected readonly Dal.HisCfg.DalSchTimeType dal = DalSchTimeType.Instance();
			public BllSchTimeType()
		{}
		/// <summary>
		/// Returns a new object each time rather than a shared one.
		/// </summary>
		public static Bll.HisCfg.BllSchTimeType Instance()
		{
			return new Bll.HisCfg.BllSchTimeType();
		}
        /// <summary>
        /// No list query is exposed here, unlike several of the neighbouring type wrappers.
        /// </summary>
        public virtual int Add(string sqlConn, ModSchTimeType model)
       {
           return dal.Add(sqlConn, model);
       }
			

		public virtual bool AddNoReturn(string sqlConn, ModSchTimeType model)
		{
			return dal.AddNoReturn(sqlConn, model);
		}
		public virtual bool Update(string sqlConn, ModSchTimeType model)
		{
			return dal.Update(sqlConn, model);
		}
		public virtual bool Delete(string sqlConn, int id)
		{
			return dal.Delete(sqlConn, id);
		}
		public virtual ModSchTimeType GetModel(string sqlConn, int id)
		{
			return dal.GetModel(sqlConn, id);
		}
		
	}
}
