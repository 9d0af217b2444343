/*
 * A dialog that asks for a name, stamps it and the current time onto a query condition supplied by
 * the caller, and adds that condition to the project configuration database under the project
 * folder. The constructor must build the controls before LoadResource overwrites their captions
 * from the form resources. The OK handler runs its checks in order and closes the form only after
 * a successful add; every rejected path shows a message and leaves the dialog open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.IO;

using Model.DB;
using Bn = Bll.Base;
using ModQueryCondition = Model.DB.MeterCfg.ModQueryCondition;
namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmSaveQueryCondition : Form
    {
        #region 成员
        /// <summary>
        /// Supplied by the caller and changed in place, so the caller sees the new SaveName and
        /// SaveTime even when the save is refused later.
        /// </summary>
        private ModQueryCondition m_ModQueryCondition = null;
        private ResourceManager m_Rm = null;
        #endregion

        #region 构造函数
        public FrmSaveQueryCondition(ModQueryCondition m_Temp)
        {
            this.InitializeComponent();
            m_ModQueryCondition = m_Temp;
            m_Rm = new ResourceManager(typeof(FrmSaveQueryCondition));
            this.LoadResource();
        }
        #endregion

        #region 多语言实现
        public void LoadResource()
        {
            this.Text = m_Rm.GetString("SaveQueryCondition");
            lbName.Text = m_Rm.GetString("lbName");
            btnOK.Text = m_Rm.GetString("btnOK");
            btnCancel.Text = m_Rm.GetString("btnCancel");
        }
        #endregion

        #region btnOK_Click
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Emptiness is checked on the raw text, so a whitespace-only name passes on, and
            // SaveName later keeps the untrimmed text.
            if (tbSaveName.Text != "")
            {
                if (tbSaveName.Text.Trim().Contains("'"))
                {
                        MessageBox.Show("输入的名称为特殊字符，请重新输入！", m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                }
                if (tbSaveName.Text.Trim().Length > 50)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMax"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The raw text is cut to 50 characters and the user must press OK again; the
                    // trimmed length already exceeds 50, so the raw text is long enough to cut.
                    tbSaveName.Text=tbSaveName.Text.Substring(0,50);
                    return;
                }
                m_ModQueryCondition.SaveName = tbSaveName.Text;
                m_ModQueryCondition.SaveTime = DateTime.Now.ToString();
                // Without the project config file there is nowhere to store the condition.
                if(!File.Exists(m_ModQueryCondition.CurrentProLocation + HIS_DB.PROJECT_CONFIG_PATH))
                {
                    MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // An existing entry with the same name is reported and nothing is written.
                if (Bll.Base.MeterCfg.BllQueryCondition.Instance().CheckTblIsExist(HIS_DB.ACCESS_DB_DEFCONN+m_ModQueryCondition.CurrentProLocation + HIS_DB.PROJECT_CONFIG_PATH, m_ModQueryCondition.SaveName))
                {
                        MessageBox.Show(m_Rm.GetString("MsgQ1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                        
                        ((Bn.MeterCfg.BllQueryCondition)Bn.MeterCfg.BllQueryCondition.Instance()).Add(HIS_DB.ACCESS_DB_DEFCONN+m_ModQueryCondition.CurrentProLocation + HIS_DB.PROJECT_CONFIG_PATH, m_ModQueryCondition);
                        this.Close();
                }
            }
            else
            {
                MessageBox.Show(m_Rm.GetString("MsgQ"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region btnCancel_Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
