/*
 * Concrete RecInfo business class with a lazily cached instance and name, id and image lookups
 * that forward directly to the data layer.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllRecInfo : Bll.Base.HisCfg.BllRecInfo
    {
        private static BllRecInfo _BllRecType = null;

        public BllRecInfo()
        { }

        /// <summary>
        /// Hides the base Instance: the first call stores a new object, and each later call returns
        /// it.
        /// </summary>
        public static BllRecInfo Instance()
        {
            if (_BllRecType == null)
            {
                _BllRecType = new BllRecInfo();
            }
            return _BllRecType;
        }

        public string GetRecInfoTypeName(string Constr,int ClassId,string OemName)
        {
            return dal.GetRecInfoTypeName(Constr, ClassId, OemName);
        }

        public int GetRecInfoTypeId(string Constr, int ClassId, string VersionName)
        {
            return dal.GetRecInfoTypeId(Constr, ClassId, VersionName);
        }

        public virtual bool upDateMeterSerial(string sqlConn, string OemName, string MeterName, int id)
        {
            return dal.upDateMeterSerial(sqlConn,  OemName,  MeterName, id);
        }
        public string GetDevImgName(string Constr, int ClassId,int Id)
        {
            return dal.GetDevImgName(Constr, ClassId, Id);
        }
        /// <summary>
        /// Overload of GetRecInfoTypeId chosen by argument types: two ints and two strings here,
        /// against one int and two strings in the earlier overload.
        /// </summary>
        public int GetRecInfoTypeId(string Constr, int TypeId, int VersionId, string Name)
        {
            return dal.GetRecInfoTypeId(Constr, TypeId, VersionId, Name);
        }
    }
}
