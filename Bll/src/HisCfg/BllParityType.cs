/*
 * Concrete ParityType business class that exposes a lazily created shared instance and three extra
 * lookups forwarding to the data layer.
 */
using System.Collections.Generic;
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllParityType : Bll.Base.HisCfg.BllParityType
    {
        private static BllParityType bllParityType = null;

        public BllParityType()
        { }

        /// <summary>
        /// The first call creates the object and stores it in the static field, and later calls
        /// return that same object. The public constructor still allows separate instances.
        /// </summary>
        public static BllParityType Instance()
        {
            if (bllParityType == null)
            {
                bllParityType = new BllParityType();
            }
            return bllParityType;
        }


        public int GetParityTypeTypeId(string Constr, string ParityName)
        {
            return dal.GetParityTypeTypeId(Constr, ParityName);
        }


        public virtual List<Model.DB.HisCfg.ModParityType> GetListByLanguage(string sqlConn, int LanguageType)
        {
            return dal.GetListByLanguage(sqlConn, LanguageType);
        }


        public virtual int GetTypeIdByParityName(string sqlConn, int LanguageType, string parityName)
        {
            return dal.GetTypeIdByParityName(sqlConn, LanguageType, parityName);
        }
    }
}
