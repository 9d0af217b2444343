/*
 * Shows the labels stored for the current meter configuration in a checkable list and lets the
 * user delete the checked ones. The constructor takes its configuration snapshot from the manager
 * once, and both loading and deleting build their connection string from that snapshot's RectPath,
 * using the first ID from GetMainID. After a deletion, and again when the form is closed, the main
 * form's curve view is told to reload its tags so it matches the stored list.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using UIManage;
using Model.DB.MeterCfg;
using Model.DB;
using Bll.MeterCfg;
using System.Resources;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 标签管理窗体
    /// </summary>
    public partial class FrmLableManage : System.Windows.Forms.Form
    {
        MainForm m_Main = null;

        ResourceManager m_Rm = null;

        //管理类
        SingleRectManage manage = null;

        //数据库
        ModMeDataMain MainMod = null;
        public FrmLableManage(MainForm main, SingleRectManage rectManage)
        {
            InitializeComponent();

            m_Main = main;

            manage = rectManage;
            //刷新配置文件，避免显示曲线时记录配置时被修改，或者修改未保存
            MainMod = manage.GetfileConfig();
            
            // The resource manager must exist before LoadResource and GetListViewHeader, which
            // both read strings from it.
            m_Rm = new ResourceManager(typeof(FrmLableManage));
            LoadResource();

            GetListViewHeader();
            GetListView();
        }

        /// <summary>
        /// 加载标签列表信息
        /// </summary>
        public void GetListView()
        {
            //清空
            listLabel.Items.Clear();
            //获取标签信息
            manage.Label = manage.GetDataTag(HIS_DB.ACCESS_DB_DEFCONN + MainMod.RectPath + HIS_DB.METER_CONFIG_PATH, manage.GetMainID()[0], "");

            // The query result is also kept in manage.Label; if it is null or has no rows, the
            // list stays empty after the Clear above.
            DataTable dt = manage.Label;
            if (dt != null)
            {
                string[] LbInfo = new string[2];
                if (dt.Rows.Count != 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        LbInfo[0] = dr["TagInfo"].ToString();
                        LbInfo[1] = dr["TagTime"].ToString();
                        ListViewItem item = new ListViewItem(LbInfo, 0);
                        // The row Id is kept as a string in Tag; btnDel_Click parses it back to an
                        // int to delete that row.
                        item.Tag = dr["Id"].ToString();
                        listLabel.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_Rm.GetString("LableManage");
            btnClose.Text = m_Rm.GetString("btnClose");
            btnDel.Text = m_Rm.GetString("btnDel");
            groupLabel.Text = m_Rm.GetString("groupLabel");
        }

        /// <summary>
        /// 显示标签列表表头
        /// </summary>
        public void GetListViewHeader()
        {
            listLabel.Columns.Clear();
            //标签名，标签时间
            listLabel.Columns.Add(m_Rm.GetString("LbName"), 120, HorizontalAlignment.Left);
            // The time column takes the rest of the list width: with the designer width of 548 it
            // gets 548 - 120 = 428.
            listLabel.Columns.Add(m_Rm.GetString("LbTime"), listLabel.Width - 120, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 标签删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (listLabel.CheckedItems.Count == 0)
                {
                    MessageBox.Show(m_Rm.GetString("msgSelect"), m_Rm.GetString("msgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    if (MessageBox.Show(m_Rm.GetString("msgDel1"), m_Rm.GetString("msgTip"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information) == DialogResult.No)
                    {
                        return;
                    }
                }

                //删除标签信息
                for (int i = 0; i < listLabel.CheckedItems.Count; i++)
                {
                    // Each checked item is deleted one at a time; if parsing or a delete throws,
                    // the catch shows a message, and rows deleted before that point stay deleted.
                    BllMeDataTag.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + MainMod.RectPath + HIS_DB.METER_CONFIG_PATH, int.Parse(this.listLabel.CheckedItems[i].Tag.ToString()), manage.GetMainID()[0]);
                }

                //重新加载计量表标签列表
                GetListView();
                //更新曲线界面标签信息
                m_Main._Curve.InitTag();
                
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The curve view reloads its tags even when nothing was deleted.
            m_Main._Curve.InitTag();

            this.Close();
            this.Dispose();
        }

        private void listLabel_ItemActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 节点项状态变化，选中时默认勾选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listLabel_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item.Selected)
            {
                // Only selecting checks an item; deselecting leaves the check, so checks build up
                // as the user clicks through rows.
                e.Item.Checked = true;
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listLabel.Items.Count; i++)
            {
                listLabel.Items[i].Checked = true;
            }
        }
        
    }
}
