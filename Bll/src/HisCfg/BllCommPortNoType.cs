/*
 * Concrete port-number business class. It replaces the base class's per-call Instance() with a
 * cached one. It also adds an id lookup by port string, an existence check and a maximum-id query,
 * each forwarded to the inherited dal.
 */
namespace Bll.HisCfg
{
    using Bll.Base.HisCfg;
    using Model.DB;

    public class BllCommPortNoType : Bll.Base.HisCfg.BllCommPortNoType
    {
        private static BllCommPortNoType _BllCommPortNoType = null;
        public BllCommPortNoType()
        {
        }
     
        /// <summary>
        /// Hides the base Instance(), which returns a new object each time; this one stores the
        /// first object in a static field and keeps returning it.
        /// </summary>
        public static BllCommPortNoType Instance()
        {
            if (_BllCommPortNoType == null)
            {
                _BllCommPortNoType = new BllCommPortNoType();
            }
            return _BllCommPortNoType; 
        }
         /// <summary>
        /// 返回 串口号Id
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="ComString"></param>
        /// <returns></returns>
        public int GetCommPortNoTypeId(string sql, string ComString)
        {
            return dal.GetCommPortNoTypeId(sql, ComString);
        } 
        /// <summary>
        /// 判断串口号是否存在
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="BaudRateName"></param>
        /// <returns></returns>
        public bool isExistCom(string Constr, string BaudRateName)
        {
            return dal.isExistCom(Constr, BaudRateName);
        }
        /// <summary>
        /// 获取最大id
        /// </summary>
        /// <param name="Constr"></param>
        /// <returns></returns>
        public int GetMaxComTypeId(string Constr)
        {
            return dal.GetMaxComTypeId(Constr);
        } 
    }
}
