/*
 * Cached business object with one added method, GetRecVersionTypeId. It forwards a connection
 * string and a type name to the inherited dal and returns the integer it gets back.
 */
namespace Bll.HisCfg
{
    using Bll.Base.HisCfg;
    using Model.DB;

    public class BllRecVersion : Bll.Base.HisCfg.BllRecVersion
    {
        private static BllRecVersion _BllRecVersion = null;
        public BllRecVersion()
        {
        }
     
        /// <summary>
        /// Creates the shared instance on first use and returns that same object on every later
        /// call.
        /// </summary>
        public static BllRecVersion Instance()
        {
            if (_BllRecVersion == null)
            {
                _BllRecVersion = new BllRecVersion();
            }
            return _BllRecVersion; 
        }
           /// <summary>
        /// 返回 版本类型
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public int GetRecVersionTypeId(string Constr, string TypeName)
        {
            return dal.GetRecVersionTypeId(Constr, TypeName);
        } 
    }
}
