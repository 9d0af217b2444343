/*
 * Exposes add, update, delete and fetch-by-id operations for ModCodeFormType records, each passing
 * the connection string and arguments straight to the data-access object held in dal and returning
 * its result unchanged.
 */
using Dal.Base.HisCfg;
using Model.DB.HisCfg;

namespace Bll.Base.HisCfg
{
	/// <summary>
    /// 数据访问类:标识位
	/// </summary>
	public abstract class BllCodeFormType: BaseBll
	{
        protected readonly Dal.HisCfg.DalCodeFormType dal = DalCodeFormType.Instance();
		public BllCodeFormType()
		{}
        /// <summary>
        /// Returns a new derived-class object on every call; no instance is cached here.
        /// </summary>
        public static Bll.HisCfg.BllCodeFormType Instance()
		{
			return new Bll.HisCfg.BllCodeFormType();
		}
        public virtual int Add(string sqlConn, ModCodeFormType model)
       {
           return dal.Add(sqlConn, model);
       }
			

		public virtual bool AddNoReturn(string sqlConn, ModCodeFormType model)
		{
			return dal.AddNoReturn(sqlConn, model);
		}
		public virtual bool Update(string sqlConn, ModCodeFormType model)
		{
			return dal.Update(sqlConn, model);
		}
		public virtual bool Delete(string sqlConn, int id)
		{
			return dal.Delete(sqlConn, id);
		}
		public virtual ModCodeFormType GetModel(string sqlConn, int id)
		{
			return dal.GetModel(sqlConn, id);
		}
		
	}
}
