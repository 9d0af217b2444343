using System.Data;

namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllQueryCondition: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public class BllQueryCondition : BaseBll
    {
        protected readonly Dal.MeterCfg.DalQuerycondition dal = Dal.Base.MeterCfg.DalQueryCondition.Instance();

        /// <summary>
        /// Each call returns a new object.
        /// </summary>
        public static BllQueryCondition Instance()
        {
            return new BllQueryCondition();
        }

        /// <summary>
        /// 检查是否存在数据表
        /// </summary>
        public bool CheckTblIsExist(string sqlConn, string tblName)
        {
            return dal.CheckTblIsExist(sqlConn, tblName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.MeterCfg.ModQueryCondition model)
        {
            return dal.Add(sqlConn, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            return dal.Delete(sqlConn, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual Model.DB.MeterCfg.ModQueryCondition GetModel(string sqlConn, int id)
        {
            return dal.GetModel(sqlConn, id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }
    }
}
