/*
 * Provides insert, update, delete and load-by-id for ModProCompMain records by delegating every
 * call, together with its connection string, to the dal field.
 */
using Dal.Base.ProjectCfg;
using Model.DB.ProjectCfg;
namespace Bll.Base.ProjectCfg 
{
    /// <summary>
    /// 数据访问类:项目组件Main
    /// </summary>
	public abstract class BllProCompMain : BaseBll
	{
		protected readonly Dal.ProjectCfg.DalProCompMain dal = DalProCompMain.Instance();
		public BllProCompMain()
		{}
        /// <summary>
        /// Returns a new Bll.ProjectCfg.BllProCompMain per call; that subclass adds only a
        /// constructor, so all behaviour comes from this class.
        /// </summary>
        public static Bll.ProjectCfg.BllProCompMain Instance()
		{
			return new Bll.ProjectCfg.BllProCompMain();
		}
		
        public virtual int Add(string sqlConn, ModProCompMain model)
        {
            return dal.Add(sqlConn,model);
        }
        public virtual bool AddNoReturn(string sqlConn, ModProCompMain model)
        {
            return dal.AddNoReturn(sqlConn,model);
        }
        public virtual bool Update(string sqlConn, ModProCompMain model)
        {
            return dal.Update(sqlConn,model);
        }
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn,id);
        }
        public virtual ModProCompMain GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn,id);
        }
	}
}
