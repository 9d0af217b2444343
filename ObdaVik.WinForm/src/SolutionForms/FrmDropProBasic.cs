/*
 * Base form with two virtual tree-refresh methods that do nothing here, so derived forms override
 * them, plus shared protected fields.
 */
using System.Windows.Forms;
using System.Resources;

using Model.DB.ProjectCfg;
using ObdaVik.WinForm.SolutionForms;

namespace ObdaVik.WinForm.SolutionForms
{
    public class FrmDropProBasic : Form 
    {
        /// <summary>
        /// 更新TreeView的显示
        /// </summary>
        public virtual void GetTreeProjectList()
        {
        }

        /// <summary>
        /// 更新TreeView的显示
        /// </summary>
        /// <param name="ProId"></param>
        /// <param name="Constr"></param>
        /// <param name="ProName"></param>
        public virtual void GetRectList(string ProId, string Constr, string ProName)
        {
        }

        #region 公有类
        /// <summary>
        /// Starts null; nothing in this class assigns it.
        /// </summary>
        protected MainForm m_main = null;

        /// <summary>
        /// Created with each form instance, so every form has its own project object.
        /// </summary>
        protected ModProjectMain m_Pro = new ModProjectMain();

        /// <summary>
        /// Starts false; nothing in this class changes it.
        /// </summary>
        protected bool isBtnOK = false;
        #endregion
    }
}
