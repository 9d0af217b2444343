/*
 * Concrete project-component class; all operations come from its base.
 */
using Model.DB.ProjectCfg;

namespace Bll.ProjectCfg
{
	/// <summary>
    /// 数据访问类:项目组件Main
	/// </summary>
	public class BllProCompMain : Bll.Base.ProjectCfg.BllProCompMain
	{
		public BllProCompMain()
		{}
	}
}
