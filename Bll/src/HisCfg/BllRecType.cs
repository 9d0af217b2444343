/*
 * Concrete RecType business class with a cached Instance and a lookup of a type id by type name.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllRecType : Bll.Base.HisCfg.BllRecType
    {
        private static BllRecType _BllRecType = null;

        public BllRecType()
        { }

        /// <summary>
        /// Returns the same object after the first call.
        /// </summary>
        public static BllRecType Instance()
        {
            if (_BllRecType == null)
            {
                _BllRecType = new BllRecType();
            }
            return _BllRecType;
        }


        public int GetRecTypeTypeId(string Constr, string TypeName)
        {
            return dal.GetRecTypeTypeId(Constr, TypeName);
        }

    }
}
