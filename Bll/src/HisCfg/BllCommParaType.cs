/*
 * Concrete class over the communication-port wrapper; all behaviour is inherited.
 */
using Dal.HisCfg;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
	/// <summary>
    /// 数据访问类:通讯口
	/// </summary>
	public class BllCommParaType : Bll.Base.HisCfg.BllCommParaType
	{
        public BllCommParaType()
        { }
	}
}
