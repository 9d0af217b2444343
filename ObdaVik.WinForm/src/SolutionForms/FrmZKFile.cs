/*
 * A form that keeps a list of file paths in the history database. The user picks a file, imports
 * its path as a new record, or deletes checked records, and the list view is rebuilt from the
 * database after each change. The path chosen in the browse dialog is held in zkPath and read by
 * the import handler, so import works only after a successful browse. The constructor loads
 * captions, then columns, then rows, and each row's Tag carries the record Id that delete parses
 * back into an integer.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Model.DB;
using Bn= Bll.Base;
using BllZKFile = Bll.HisCfg.BllZKFile;
namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmZKFile : Form
    {
        #region 成员
        private ResourceManager m_R=null;
        /// <summary>
        /// Stays empty until a file is chosen; a cancelled dialog keeps the previous value.
        /// </summary>
        private string zkPath = string.Empty;
        #endregion

        #region 构造函数
        public FrmZKFile()
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmZKFile));
            this.LoadResource();

            // Columns are set before rows so each item's two strings map to the file-name and path
            // columns.
            GetListHead();
            GetList();
        }
        #endregion

        #region 方法

        #region 多语言加载
        public void LoadResource()
        {
            this.Text = m_R.GetString("MainFrom");
            lblFileName.Text = m_R.GetString("LblFileName");
            gbxZKFileList.Text = m_R.GetString("GbxZKFileList");
        }
        #endregion

        #region 浏览真空度文件
        /// <summary>
        /// 浏览真空度文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = string.Empty;
            openFileDialog1.Filter = m_R.GetString("StringZkFile");
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                zkPath = System.IO.Path.GetFullPath(openFileDialog1.FileName);
                tbRectPath.Text = zkPath;
            }
        }
        #endregion

        #region 真空度列表定义
        /// <summary>
        /// 真空度列表定义
        /// </summary>
        public void GetListHead()
        {
            // Clearing first keeps repeated calls from stacking duplicate columns.
            this.listZK.Columns.Clear();
            listZK.Columns.Add(m_R.GetString("ListFileName"), 100, HorizontalAlignment.Left);
            // The path column takes the rest of the list width as measured at the time of the
            // call, e.g. a list 417 pixels wide gives a 317-pixel column.
            listZK.Columns.Add(m_R.GetString("ListFilePath"), this.listZK.Width - 100, HorizontalAlignment.Left);
        }
        #endregion

        #region 根据数据及数据定义构建真空度列表
        /// <summary>
        /// 真空度真空度文件列表
        /// </summary>
        public void GetList()
        {
            // Items are cleared and refetched in full, so the view mirrors the database after
            // every change.
            listZK.Items.Clear();
            DataTable dt = ((Bn.HisCfg.BllZKFile)BllZKFile.Instance()).GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");

            foreach (DataRow dr in dt.Rows)
            {
                string[] strLV = new string[2];
                strLV[0] = dr["ZKFileName"].ToString();
                strLV[1] = dr["ZKFilePath"].ToString();
                ListViewItem lv = new ListViewItem(strLV, 0);
                // The Id is kept as a string in Tag and parsed back by the delete handler.
                lv.Tag = dr["Id"].ToString();
                listZK.Items.Add(lv);
            }
        }
        #endregion

        #region 导入
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if(zkPath== string.Empty)
            {
                MessageBox.Show(m_R.GetString("MsgPath"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The checks run in order: a path was chosen, the path looks like a .vac file, and it
            // is not already recorded. Any failure shows a message and adds nothing.
            bool flag = this.IsVacFile(zkPath);
            if (!flag)
            {
                MessageBox.Show(m_R.GetString("MsgVac"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            flag = BllZKFile.Instance().isCheckZKFileExist(HIS_DB.GetHisSqlConn(), zkPath);
            if (flag)
            {
                MessageBox.Show(zkPath + m_R.GetString("MsgPathisExist"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Model.DB.HisCfg.ModZKFile mod=new Model.DB.HisCfg.ModZKFile ();
            // The stored name is the text after the last backslash, e.g. a path ending in
            // \data\run1.vac gives run1.vac.
            mod.ZKFileName=zkPath.Substring(zkPath.LastIndexOf("\\")+1);
            mod.ZKFilePath=zkPath;
            flag = ((Bn.HisCfg.BllZKFile)BllZKFile.Instance()).AddNoReturn(HIS_DB.GetHisSqlConn(), mod);
            if (flag)
            {
                GetList();
            }
            else
            {
                MessageBox.Show(m_R.GetString("MsgAddErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 是否为真空度文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool IsVacFile(string path)
        {
            // The test is a case-insensitive substring search, so a.VAC and a.vac.txt both count,
            // while a path without ".vac" anywhere does not.
            if (!path.ToLower().Contains(".vac"))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ListView)(this.listZK)).CheckedItems.Count == 0)
            {
                MessageBox.Show(m_R.GetString("MsgDelInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Answering No cancels before any record is removed.
            if (MessageBox.Show(m_R.GetString("MsgDel2"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                return;

            System.Windows.Forms.ListViewItem lv;
            foreach (System.Windows.Forms.ListViewItem var in ((System.Windows.Forms.ListView)(this.listZK)).CheckedItems)
            {
                lv = (System.Windows.Forms.ListViewItem)var;
                int id = int.Parse(lv.Tag.ToString());
                // Records are deleted one at a time. On the first failure the handler stops, and
                // records deleted before it stay deleted.
                bool flag = ((Bn.HisCfg.BllZKFile)BllZKFile.Instance()).Delete(HIS_DB.GetHisSqlConn(), id);
                if (!flag)
                {
                    MessageBox.Show(m_R.GetString("MsgDel"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                GetList();
            }

        }
        #endregion

        #region 关闭
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #endregion
    }
}
