/*
 * Forwards data-group configuration records (ModMeDataCfgMain) to the data layer: insert, Update,
 * UpdateByDesc, delete, load by id and GetID from a model. It has a protected constructor and no
 * Instance method, so it is used only through a derived class.
 */
using Dal.Base.MeterCfg;
using Model.DB.MeterCfg;
namespace Bll.Base.MeterCfg 
{
    /// <summary>
    /// 数据访问类:数据组表
    /// </summary>
	public abstract class BllMeDataCfgMain : BaseBll
	{
		protected readonly Dal.MeterCfg.DalMeDataCfgMain dal = DalMeDataCfgMain.Instance();
		
		protected BllMeDataCfgMain()
		{}
		
        public virtual int Add(string sqlConn, ModMeDataCfgMain model)
        {
            return dal.Add(sqlConn, model);
        }
        public virtual bool AddNoReturn(string sqlConn, ModMeDataCfgMain model)
        {
            return dal.AddNoReturn(sqlConn, model);
        }
        public virtual bool Update(string sqlConn, ModMeDataCfgMain model)
        {
            return dal.Update(sqlConn, model);
        }
        public virtual bool UpdateByDesc(string sqlConn, ModMeDataCfgMain model)
        {
            return dal.UpdateByDesc(sqlConn, model);
        }
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
        }
        public virtual ModMeDataCfgMain GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }
        /// <summary>
        /// Not virtual, unlike the other members, so derived classes cannot override it.
        /// </summary>
        public int GetID(string sqlConn, ModMeDataCfgMain model)
        {
            return dal.GetID(sqlConn,model);
        }
    }
}
