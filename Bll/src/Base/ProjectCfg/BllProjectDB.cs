/*
 * Manages ModProjectDB records: the usual insert, update, delete, load and list calls, plus
 * UpdateEvent, which passes an isEvent value and a row Id. Every method forwards straight to dal
 * with the caller's connection string.
 */
using System.Data;
using Dal.Base.ProjectCfg;
using Model.DB.ProjectCfg;
namespace Bll.Base.ProjectCfg 
{
    /// <summary>
    /// 数据访问类
    /// </summary>
	public abstract class BllProjectDB : BaseBll
	{
		protected readonly Dal.ProjectCfg.DalProjectDB dal = DalProjectDB.Instance();
		
		/// <summary>
		/// Protected constructor and no Instance method, so callers go through a subclass.
		/// </summary>
		protected BllProjectDB()
		{}
		
        public virtual int Add(string sqlConn, ModProjectDB model)
        {
            return dal.Add(sqlConn,model);
        }
        /// <summary>
        /// isEvent is an int, not a bool, and is passed unchanged.
        /// </summary>
        public virtual bool UpdateEvent(string sqlConn, int isEvent, int Id)
        {
            return dal.UpdateEvent(sqlConn, isEvent, Id);
        }
   
        public virtual bool AddNoReturn(string sqlConn, ModProjectDB model)
        {
            return dal.AddNoReturn(sqlConn,model);
        }
        public virtual bool Update(string sqlConn, ModProjectDB model)
        {
            return dal.Update(sqlConn,model);
        }
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn,id);
        }
        public virtual ModProjectDB GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn,id);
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
