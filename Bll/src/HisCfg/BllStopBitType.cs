/*
 * Concrete StopBitType business class with a cached Instance and a type-id lookup by an integer
 * StopBitType.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllStopBitType : Bll.Base.HisCfg.BllStopBitType
    {
        private static BllStopBitType _BllStopBitType = null;

        public BllStopBitType()
        { }

        /// <summary>
        /// Lazily creates one shared object; later calls return it unchanged.
        /// </summary>
        public static BllStopBitType Instance()
        {
            if (_BllStopBitType == null)
            {
                _BllStopBitType = new BllStopBitType();
            }
            return _BllStopBitType;
        }


        public int GetStopBitTypeTypeId(string Constr, int StopBitType)
        {
            return dal.GetStopBitTypeTypeId(Constr, StopBitType);
        }
    }
}
