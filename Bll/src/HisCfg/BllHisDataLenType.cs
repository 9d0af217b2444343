/*
 * Makes two abstract wrappers, history data length and file-get type, instantiable, adding nothing
 * beyond constructors.
 */
using Dal.HisCfg;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    /// <summary>
    /// 数据访问类:历史数据长度度
	/// </summary>
	public class BllHisDataLenType : Bll.Base.HisCfg.BllHisDataLenType
	{
        public BllHisDataLenType()
		{}
    }
    public class BllFileGetType : Bll.Base.HisCfg.BllFileGetType
    {
        public BllFileGetType()
        { }
    }
}
