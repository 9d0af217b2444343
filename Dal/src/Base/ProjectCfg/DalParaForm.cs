/*
 * Gives ParaForm table access through a connection-type constructor and an Instance method that
 * builds a new object each call.
 */
using Assistant;
using DB = Dal.Assist.DB;

namespace Dal.Base.ProjectCfg
{
	/// <summary>
	/// ParaForm数据库表访问类
	/// </summary>
	public class DalParaForm : ProjectCfgBase
	{
		public DalParaForm() { }
		
		public DalParaForm(ESqlConnType eSqlConnType)
            : base(eSqlConnType){ }

        public static Dal.ProjectCfg.DalParaForm Instance()
        {
            return new Dal.ProjectCfg.DalParaForm();
        }
	}
}
