/*
 * Shows the display groups stored in a project's configuration database as a list, and lets the
 * user open or delete one. The constructor takes the project path, shows its last segment as the
 * name, and loads the group rows into the list, each item tagged with its row Id. Opening reads
 * the selected group's data rows and their detail rows, feeds them into manger, then shows
 * FrmCompareInfo modally and closes this form. Deleting removes the main, detail and data rows for
 * that Id, then the list item. The read-only path text box is the shared source of every
 * connection string, so it must be set before any loading.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Model.DB;
using Model.DB.MeterCfg;
using Bll.MeterCfg;
using ObdaVik.WinForm.SolutionForms;
using System.Resources;
using UIManage;
namespace ObdaVik.WinForm
{
    /// <summary>
    /// 显示组信息窗体
    /// </summary>
    public partial class Group : System.Windows.Forms.Form
    {
        #region =================全局变量定义==================

        /// <summary>
        /// Owner form passed in by the constructor and handed on to FrmCompareInfo when a group is
        /// opened.
        /// </summary>
        public MainForm m_mmain = null;/// 工程主窗体
       
        public DataTable m_RecList = null;/// 录波记录表
        
        public DataTable m_dtCache = null;
        
        /// <summary>
        /// Reads localized strings from the resources of Group; the constructor creates it before
        /// LoadResource, which needs it.
        /// </summary>
        private ResourceManager m_R = null;
      

        /// <summary>
        /// Replaced with a new object for every data row in OpenGroupInfo, so after a load it
        /// refers to the last row's object.
        /// </summary>
        private ViewMeDataMain m_viewMeDataMain = null;/// 记录基本信息解析对象
    
        /// <summary>
        /// Created once per form; OpenGroupInfo fills it with each data row and its channels, then
        /// passes it to FrmCompareInfo.
        /// </summary>
        public SingleRectManage manger = new SingleRectManage();/// 通道管理子类对象

        public ModQueryCondition m_ModQueryCondition = new ModQueryCondition();/// 通道数据查询对象
        #endregion
        /// <summary>
        /// 显示组窗体
        /// </summary>
        /// <param name="ff">工程主窗体对象</param>
        /// <param name="ProNamePath">工程名称</param>
        public Group(MainForm ff, string ProNamePath)
        {
            // Controls must exist before LoadResource and GroupListViewHead touch them, and the
            // localized texts then replace the designer texts.
            InitializeComponent();
            m_R = new ResourceManager(typeof(Group));
            LoadResource();
            this.m_mmain = ff;
            // Keeps the part after the last backslash: "D:\Proj\A" gives "A"; with no backslash
            // LastIndexOf gives -1, so the whole string is kept.
            this.tbProName.Text = ProNamePath.Substring(ProNamePath.LastIndexOf("\\") + 1);
            // The full path stays in this box and is read back by every database call in this
            // form.
            this.tbProLocation.Text = ProNamePath;
            // Columns are added first so each item's three strings fall into the name, span and
            // unit columns.
            GroupListViewHead();
            GetGroupList();
        }

        #region =================自定义方法==================
        /// <summary>
        /// 获取显示组信息列表
        /// </summary>
        public void GetGroupList()
        {
            // The connection string joins the default prefix, the project path and the config
            // suffix; only groups whose ShowYModel equals Globle._ShowModel are returned.
            DataTable dt = BllMeGroupMain.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + tbProLocation.Text + HIS_DB.PROJECT_CONFIG_PATH, 0, "", "ShowYModel="+Globle._ShowModel, "");
            if (dt.Rows.Count > 0)
            {
                // The list is cleared only when rows came back; with no rows it is left as it was.
                GroupListView.Items.Clear();
                string[] strInfo = new string[3];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        strInfo[0] = dr["GroupName"].ToString();
                        // SpanTime fills the second column; OpenGroupInfo later int-parses that
                        // column's text, so it must hold a whole number.
                        strInfo[1] = dr["SpanTime"].ToString();
                        strInfo[2] = "小时";

                        // Image index 0 is the single image loaded into imageList1.
                        ListViewItem ll = new ListViewItem(strInfo, 0);                      
                        // The Id is kept as a string; DelInfo and OpenGroupInfo parse it back with
                        // int.Parse.
                        ll.Tag = dr["Id"].ToString();
                      
                        GroupListView.Items.Add(ll);
                    }
                }
            }
        }

        /// <summary>
        /// 资源加载
        /// </summary>
        public void LoadResource()
        {
            // These override texts set in InitializeComponent; the button texts and the group box
            // title keep their designer values.
            this.Text = m_R.GetString("Group");
            this.lbProName.Text = m_R.GetString("lbProName");;
            this.lbProPath.Text = m_R.GetString("lbProPath");
            this.删除ToolStripMenuItem.Text = m_R.GetString("删除ToolStripMenuItem");
        }

        /// <summary>
        /// 显示组信息列表头
        /// </summary>
        public void GroupListViewHead()
        {
            GroupListView.Columns.Clear();
            // Widths are 150, 120 and 120 pixels; the column order must match the strInfo order in
            // GetGroupList.
            GroupListView.Columns.Add(m_R.GetString("ListGroupName"), 150, HorizontalAlignment.Left);
            GroupListView.Columns.Add(m_R.GetString("ListTimespan"), 120, HorizontalAlignment.Left);
            GroupListView.Columns.Add(m_R.GetString("ListInterVal"), 120, HorizontalAlignment.Left);
        }
        #endregion


        #region =================菜单栏方法==================
        /// <summary>
        /// 删除显示组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same path as the delete button.
            DelInfo();
        }
        #endregion

        #region =================事件方法==================
        /// <summary>
        /// 删除显示组框中的显示组名称
        /// </summary>
        private void DelInfo()
        {
            try
            {
                // MultiSelect is off, so at most one item is selected and index 0 is that item.
                if (this.GroupListView.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show(m_R.GetString("MsgDelInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Tag holds the Id string set in GetGroupList.
                        int id = int.Parse(this.GroupListView.SelectedItems[0].Tag.ToString());//获取主键id
                        // The main group row goes first through the default connection; when it
                        // reports failure nothing else is deleted and the item stays in the list.
                        if (BllMeGroupMain.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + tbProLocation.Text + HIS_DB.PROJECT_CONFIG_PATH, id) == true)
                        {
                            // Detail rows use the Globle.ConstrTemp prefix with the same project
                            // path; the item is removed only if this also reports true.
                            if (BllMeGroupDtl.Instance().Delete(Globle.ConstrTemp + tbProLocation.Text + HIS_DB.PROJECT_CONFIG_PATH, id) == true)
                            {
                                // The result of the data-row delete is not checked; once the first
                                // two deletes succeeded, the list item is removed either way.
                                BllMeGroupDataMain.Instance().Delete(Globle.ConstrTemp + tbProLocation.Text + HIS_DB.PROJECT_CONFIG_PATH, id);
                                this.GroupListView.SelectedItems[0].Remove();//删除
                            }                           
                        }

                    }
                }
                else
                {
                    MessageBox.Show(m_R.GetString("MsgSelectGroup2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch ( Exception ex)
            {
                // Any exception, such as a Tag that does not parse, ends here with a generic
                // message.
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 显示组信息列表双击打开显示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupListView_DoubleClick(object sender, EventArgs e)
        {
            if (GroupListView.SelectedItems.Count > 0)
            {
                // Column 1 holds the span text taken from SpanTime.
                OpenGroupInfo(GroupListView.SelectedItems[0].SubItems[1].Text);
            }
        }

        public void OpenGroupInfo(string timespan)
        {
            try
            {
                List<ModMeGroupDtl> listLMeGroupDtl = null;
                ModMeGroupDtl modMeGroupDtl = null;
                if (GroupListView.SelectedItems.Count > 0)
                {
                    // Loads the data rows of the selected group, filtered by its Id.
                    DataTable dt = BllMeGroupDataMain.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + tbProLocation.Text + HIS_DB.PROJECT_CONFIG_PATH, 0, "", "GroupMainId=" + int.Parse(GroupListView.SelectedItems[0].Tag.ToString()), "");
                    // The same span text is parsed here and also passed on as the timespan string;
                    // text that is not an integer throws and lands in the catch.
                    manger.MulInfo.TimeSpan = int.Parse(GroupListView.SelectedItems[0].SubItems[1].Text);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A fresh list for each data row, so channels of one row never mix with
                        // another's.
                        listLMeGroupDtl = new List<ModMeGroupDtl>();
                        m_viewMeDataMain = new ViewMeDataMain();
                        m_viewMeDataMain.Id = int.Parse(dt.Rows[i]["MeDataMainId"].ToString());
                        m_viewMeDataMain.SchBeginTime = Convert.ToDateTime(dt.Rows[i]["SchBeginTime"].ToString());
                        m_viewMeDataMain.SchEndTime = Convert.ToDateTime(dt.Rows[i]["SchEndTime"].ToString());
                        m_viewMeDataMain.ProPath = tbProLocation.Text;
                        m_viewMeDataMain.RecordName = dt.Rows[i]["RecordName"].ToString();
                        m_viewMeDataMain.RecName = dt.Rows[i]["RecName"].ToString();
                        m_viewMeDataMain.MeDataCfgMainId = short.Parse(dt.Rows[i]["MeDataCfgMainId"].ToString());
                        m_viewMeDataMain.DBAbsPath = dt.Rows[i]["DBAbsPath"].ToString();
                        m_viewMeDataMain.TableName = dt.Rows[i]["TableName"].ToString();
                        // Example: path "D:\P" and RecName "R1" give "D:\P\R1".
                        m_viewMeDataMain.RectPath = m_viewMeDataMain.ProPath + "\\" + m_viewMeDataMain.RecName;
                        // These go on the shared manger.MulInfo, so each row overwrites the
                        // previous row's values before its tag is created.
                        manger.MulInfo.IntervalTime = int.Parse(dt.Rows[i]["IntervalTime"].ToString());
                        manger.MulInfo.IntervalTimeTypeId = int.Parse(dt.Rows[i]["IntervalTimeTypeId"].ToString());
                        m_viewMeDataMain.Tag = manger.CreateMulRectTag();
                        // Channels are picked by both the group Id and this data row's Id, so each
                        // data row gets only its own detail rows.
                        DataTable dt2 = BllMeGroupDtl.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + tbProLocation.Text + HIS_DB.PROJECT_CONFIG_PATH, 0, "", "GroupMainId=" + int.Parse(GroupListView.SelectedItems[0].Tag.ToString()) + " and MeGroupDataId=" + int.Parse(dt.Rows[i]["Id"].ToString()), "");
                        for (int j = 0; j < dt2.Rows.Count; j++)
                        {
                            modMeGroupDtl = new ModMeGroupDtl();
                            modMeGroupDtl.Id = int.Parse(dt2.Rows[j]["Id"].ToString());
                            modMeGroupDtl.MeDataCfgId = int.Parse(dt2.Rows[j]["MeDataCfgId"].ToString());
                            modMeGroupDtl.GroupMainId = int.Parse(dt2.Rows[j]["GroupMainId"].ToString());
                            modMeGroupDtl.HisChlNum = int.Parse(dt2.Rows[j]["HisChlNum"].ToString());
                            modMeGroupDtl.RlyChlName = dt2.Rows[j]["RlyChlName"].ToString();
                            modMeGroupDtl.Tag = dt2.Rows[j]["Tag"].ToString();
                            modMeGroupDtl.Decimals = int.Parse(dt2.Rows[j]["Decimals"].ToString());
                            modMeGroupDtl.AISample = int.Parse(dt2.Rows[j]["AISample"].ToString());
                            modMeGroupDtl.Unit = dt2.Rows[j]["Unit"].ToString();
                            modMeGroupDtl.ChlRangeL = int.Parse(dt2.Rows[j]["ChlRangeL"].ToString());
                            modMeGroupDtl.ChlRangeH = int.Parse(dt2.Rows[j]["ChlRangeH"].ToString());
                            modMeGroupDtl.ChlDesc = dt2.Rows[j]["ChlDesc"].ToString();
                            modMeGroupDtl.ChlUserInfo = dt2.Rows[j]["ChlUserInfo"].ToString();
                            modMeGroupDtl.ChlColor = dt2.Rows[j]["ChlColor"].ToString();
                            modMeGroupDtl.Check = int.Parse(dt2.Rows[j]["Check"].ToString());
                            modMeGroupDtl.RectPath = dt2.Rows[j]["RecPath"].ToString();
                            modMeGroupDtl.TimeSpan = int.Parse(dt2.Rows[j]["TimeSpan"].ToString());
                            // Column names differ from the property names here: StrDate feeds
                            // StartTime, and RecPath feeds RectPath.
                            modMeGroupDtl.StartTime = Convert.ToDateTime(dt2.Rows[j]["StrDate"].ToString());
                            modMeGroupDtl.FileName = dt2.Rows[j]["FileName"].ToString();
                            modMeGroupDtl.RecName = dt2.Rows[j]["RecName"].ToString();
                            modMeGroupDtl.FileID = int.Parse(dt2.Rows[j]["FileID"].ToString());
                            modMeGroupDtl.ProPath = tbProLocation.Text;
                            listLMeGroupDtl.Add(modMeGroupDtl);
                        }
                        // Registers this data row and its channels in manger; a group with no data
                        // rows adds nothing, but the form below still opens.
                        manger.AddMulRectInfo(m_viewMeDataMain, listLMeGroupDtl);
                    }
                    // Receives the owner form, this form, the manger filled above, and the span
                    // text.
                    FrmCompareInfo ff = new FrmCompareInfo(m_mmain, this, manger, timespan);
                        ff.TopMost = true;
                        ff.ShowDialog();
                        // FrmCompareInfo hid this dialog; under Mono it gives its owner back only
                        // when closed.
                        Close();
                }    
            }
            catch 
            {
                // Parse or database failures before the compare form is shown end here, and no
                // compare form is opened.
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
           
        }
        #endregion

        /// <summary>
        /// 显示组列表的右击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupListView_MouseUp(object sender, MouseEventArgs e)
        {
                // The context menu is attached only while an item is selected, so a click on empty
                // space gets no menu.
                if (((ListView)sender).SelectedItems.Count > 0)
                {
                    this.GroupListView.ContextMenuStrip = this.contextMenuStrip1;
                }
                else
                {
                    this.GroupListView.ContextMenuStrip = null;
                }
        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.GroupListView.SelectedItems.Count > 0)
                {
                     // Same call as a double click; here an empty selection gets a warning instead
                     // of doing nothing.
                     OpenGroupInfo(this.GroupListView.SelectedItems[0].SubItems[1].Text);        
                
                }
                else
                {
                    // Uses MsgSelectGroup, a different key from the MsgSelectGroup2 shown by
                    // DelInfo.
                    MessageBox.Show(m_R.GetString("MsgSelectGroup"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch 
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            DelInfo();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // OpenGroupInfo also ends by closing this form after the compare form returns.
            this.Close();
        }
    }
}
