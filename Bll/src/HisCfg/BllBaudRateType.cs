/*
 * Concrete baud-rate business object extending Bll.Base.HisCfg.BllBaudRateType. It provides a
 * cached shared instance and two lookups that pass the connection string and key straight to the
 * inherited dal and return its answer.
 */
namespace Bll.HisCfg
{
    using Bll.Base.HisCfg;
    using Model.DB.HisCfg;
    using System.Collections.Generic;

    public class BllBaudRateType : Bll.Base.HisCfg.BllBaudRateType
    {
        private static BllBaudRateType bllBaudRateType = null;
        public BllBaudRateType()
        {
        }
     
        /// <summary>
        /// The first call creates the object and stores it in the static field; every later call
        /// returns that same object.
        /// </summary>
        public static BllBaudRateType Instance()
        {
            if (bllBaudRateType == null)
            {
                bllBaudRateType = new BllBaudRateType();
            }
            return bllBaudRateType; 
        }
           /// <summary>
        /// 返回 波特率Id
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="BaudRateType"></param>
        /// <returns></returns>
        public int GetBaudRateTypeTypeId(string Constr, int BaudRateType)
        {
            return dal.GetBaudRateTypeTypeId(Constr, BaudRateType);
        }
/// <summary>
        /// 根据语言类型取列表
        /// </summary>
        /// <returns></returns>
        public virtual List<ModBaudRateType> GetListByLanguage(string sqlConn, int LanguageType)
        {
            return dal.GetListByLanguage(sqlConn, LanguageType);
        }
    }
}
