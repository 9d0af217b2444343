/*
 * Lets the user review the compare areas held by a shared SingleRectManage and set how they are
 * viewed: the time span in hours, and a display interval with its unit. Both constructors fill the
 * compare list from m_RManger.ListMulRect. Clicking a row sets m_MulRect and fills the channel
 * list, and the hidden start-time picker only acts on that row. Save copies the chosen values into
 * every rect and into MulInfo, then opens SaveGroup. View copies them into MulInfo, lets FrmMulSet
 * confirm, builds the curve tables and shows FrmMulCurve. Cancel empties the shared rect list, so
 * the caller sees it empty afterwards.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Model.DB.MeterCfg;
using ObdaVik.WinForm;
using System.Resources;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmCompareInfo : Form
    {
        /// <summary>
        /// Index into cmbTimeSpan, so item 0 is the "1" hour entry.
        /// </summary>
        private static int DEF_HOUR_SPAN = 0;        //默认选择第一项
        /// <summary>
        /// Offset between the unit combo index and IntervalTimeTypeId: index 0 maps to type 1 and
        /// index 1 maps to type 2.
        /// </summary>
        private static int DEF_TIME_UNIT = 1;
        public MainForm m_Main = null;                  //主界面指针
        public UIManage.MulRect m_MulRect = null;       //当前所选择的文件
        public UIManage.SingleRectManage m_RManger = null;    //对比信息管理
        /// <summary>
        /// Looked up by this form's type; it supplies every message text and the channel list
        /// headers.
        /// </summary>
        private ResourceManager m_Rm = null;
        /// <summary>
        /// One wait window per form, shown and hidden by btnView_Click rather than recreated.
        /// </summary>
        private WaitForm _wait = new WaitForm();
        public FrmCompareInfo(FrmFileInfoMange infos, UIManage.SingleRectManage manage, MainForm mf)
        {
            InitializeComponent();
            m_Rm = new ResourceManager(typeof(FrmCompareInfo));        //资源文件
            m_Main = mf;
            m_RManger = manage;

            //添加对比列表
            AddCompareListHead();
            // AddMeDataMainViewList calls AddCompareListHead again, which is harmless because the
            // header method clears the columns first.
            AddMeDataMainViewList();
            // Must run after m_RManger is set, because InitValue loops over its ListMulRect.
            InitValue();
            
            btnView.Focus();
        }
        public void clearList()
        {
            MeDataMainView.Items.Clear();
        }

        public FrmCompareInfo(MainForm mf, Group mgroup, UIManage.SingleRectManage manage, string Spans)
        {
            InitializeComponent();
            m_Rm = new ResourceManager(typeof(FrmCompareInfo));        //资源文件

            // The passed group is hidden before this form takes over.
            mgroup.Hide();
            //添加到对比信息表
            m_RManger = manage;

            m_Main = mf;

            //添加对比列表
            AddCompareListHead();
            AddMeDataMainViewList();

            // cmbTimeSpan is a DropDownList, so this selects the matching "1" to "24" item.
            cmbTimeSpan.Text = manage.MulInfo.TimeSpan.ToString();
            // IntervalTimeTypeId must be 1 or 2; any other value gives an index outside the two
            // unit items, and setting SelectedIndex throws.
            cmbSpanUnit.SelectedIndex = manage.MulInfo.IntervalTimeTypeId - FrmCompareInfo.DEF_TIME_UNIT;
            txtSpaceValue.Text = manage.MulInfo.IntervalTime.ToString();

            btnView.Focus();
        }
        /// <summary>
        /// 初始化时间跨度、数据间隔栏值
        /// </summary>
        protected void InitValue()
        {
            // Sets the default span of 1 hour.
            cmbTimeSpan.SelectedIndex = FrmCompareInfo.DEF_HOUR_SPAN;

            // m_MulRect is still null here, so dtSchStart_ValueChanged ignores this assignment.
            dtSchStart.Value = DateTime.Now;

            int maxspace = Assistant.TIME_PARA.MAX_INTERVAL;
            int mulspace = 0; // 数据间隔
            int spaceunit = 1;

            // mulspace is overwritten on each pass, so only the last rect's value remains after
            // the loop.
            foreach (UIManage.MulRect tmprect in m_RManger.ListMulRect)
            {
                // 数据显示间隔
                mulspace = tmprect.MeDataMain.IntervalTime *
                           Convert.ToInt32(Math.Pow(Assistant.TIME_PARA.TIME_WALK, 
                                                   (tmprect.MeDataMain.IntervalTimeTypeId - FrmCompareInfo.DEF_TIME_UNIT))
                                          / Assistant.TIME_PARA.MSEC_TO_SEC); // 数据间隔 转化为间隔单位为秒
                
                // The first mulspace is IntervalTime times Pow(TIME_WALK, typeId - 1) /
                // MSEC_TO_SEC, rounded by Convert.ToInt32; for type 1 the power is 1, so the
                // factor is 1.0 / MSEC_TO_SEC rounded to the nearest integer.
                if (mulspace < maxspace)//间隔小于最大间隔时使用当前记录的间隔
                {
                    mulspace = tmprect.MeDataMain.IntervalTime / Assistant.TIME_PARA.MSEC_TO_SEC;
                    spaceunit = tmprect.MeDataMain.IntervalTimeTypeId;
                }
                
            }

            // Maps a value equal to the maximum, or any value of zero or less, to 1.
            if (mulspace == Assistant.TIME_PARA.MAX_INTERVAL || mulspace <=0)
            {
                mulspace = 1;
            }
            //缺省显示间隔添加为1
            txtSpaceValue.Text = "1";
            // The defaults shown are an interval of 1 with the first unit, whatever mulspace ends
            // at.
            cmbSpanUnit.SelectedIndex = 0;
        }
        /// <summary>
        /// 列表列头
        /// </summary>
        public void AddMeDataMainViewList()
        {
            AddCompareListHead();

            foreach (UIManage.MulRect tmprect in m_RManger.ListMulRect)
            {
                // Rects with no channels get no row in the list.
                if (tmprect.RectInfoList.Count > 0)
                {
                    // The four strings fill the four header columns; MeDataMain must be a
                    // ModMeDataMain, or the casts below throw InvalidCastException.
                    string[] col_1 = new string[] { tmprect.MeDataMain.RecName, ((ModMeDataMain)tmprect.MeDataMain).RecordName, tmprect.MeDataMain.SchBeginTime.ToString(), tmprect.MeDataMain.RectPath };      //列表
                    ListViewItem viewmain = new ListViewItem(col_1, 0);
                    // This fifth subitem has no column header, so it is stored on the row but not
                    // displayed.
                    viewmain.SubItems.Add(((ModMeDataMain)tmprect.MeDataMain).Id.ToString());       //保存ID
                    viewmain.Name = ((ModMeDataMain)tmprect.MeDataMain).MeDataCfgMainId.ToString(); //配置信息ID
                    // MeDataMainView_Click parses this Tag back to an int to find the rect, so it
                    // must be an integer string.
                    viewmain.Tag = (tmprect.MeDataMain).Tag.ToString();                             //通道区域的表示（例如某矩形对比区）
                    MeDataMainView.Items.Add(viewmain);
                }
            }

            //通道列表信息
            AddChCfgListViewHead();
        }


        /// <summary>
        /// 对比列表表头
        /// </summary>
        public void AddCompareListHead()
        {
            MeDataMainView.Columns.Clear();
            MeDataMainView.Columns.Add("仪表名称", 80, HorizontalAlignment.Left);
            MeDataMainView.Columns.Add("文件名称", 80, HorizontalAlignment.Left);
            MeDataMainView.Columns.Add("起始时间", 100, HorizontalAlignment.Left);
            MeDataMainView.Columns.Add("仪表路径", 400, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 通道列表表头
        /// </summary>
        public void AddChCfgListViewHead()
        {
            // Seven columns, matching the seven-element row array built in MeDataMainView_Click.
            ChCfgListView.Columns.Clear();
            ChCfgListView.Columns.Add(m_Rm.GetString("ListChNo"), 80, HorizontalAlignment.Left);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListChTag"), 50, HorizontalAlignment.Left);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListUnit"), 80, HorizontalAlignment.Left);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListHigh"), 50, HorizontalAlignment.Left);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListLow"), 50, HorizontalAlignment.Left);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListDesc"), 100, HorizontalAlignment.Left);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListUserDef"), 80, HorizontalAlignment.Left);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int tmpPage = 0;
                int tmpRect = 0;

                //保存配置信息
                for (tmpPage = 0; tmpPage < m_RManger.ListMulRect.Count; tmpPage++)
                {
                    for (tmpRect = 0; tmpRect < m_RManger.ListMulRect[tmpPage].RectInfoList.Count; tmpRect++)
                    {
                        // Every channel row in every rect gets the same span.
                        m_RManger.ListMulRect[tmpPage].RectInfoList[tmpRect].TimeSpan = int.Parse(cmbTimeSpan.Text);
                    }
                }

                m_RManger.MulInfo.IntervalTime = int.Parse( txtSpaceValue.Text );
                // Converts the unit combo index back to a type id, the reverse of the mapping in
                // the second constructor.
                m_RManger.MulInfo.IntervalTimeTypeId = cmbSpanUnit.SelectedIndex + FrmCompareInfo.DEF_TIME_UNIT;
                m_RManger.MulInfo.TimeSpan = int.Parse(cmbTimeSpan.Text);

                // The save dialog gets the shared rect list and MulInfo that were just updated.
                SaveGroup saveGroup = new SaveGroup(m_RManger.ListMulRect, m_RManger.MulInfo);
                saveGroup.TopMost = true;
                saveGroup.ShowDialog();
            }
            catch
            {
                // Any parse failure lands here, for example an empty txtSpaceValue.
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Empties the list the caller passed in through the shared manager.
            m_RManger.ListMulRect.Clear();
            this.Close();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                _wait.Show("正在加载中...");
                //清空以前的控件
                m_Main._FirstForm.m_instru.DisposeResource();

                m_RManger.MulInfo.TimeSpan = int.Parse(cmbTimeSpan.Text.Trim());    //时间跨度
                m_RManger.MulInfo.IntervalTime = int.Parse(txtSpaceValue.Text.Trim());    //时间间隔时间长度
                m_RManger.MulInfo.IntervalTimeTypeId = cmbSpanUnit.SelectedIndex+FrmCompareInfo.DEF_TIME_UNIT; //时间间隔时间单位
                foreach (UIManage.MulRect rectTmp in m_RManger.ListMulRect)
                {
                    // Each rect's end time is its begin time plus the span, so a begin of 08:00
                    // with span 3 gives 11:00.
                    rectTmp.MeDataMain.SchEndTime = rectTmp.MeDataMain.SchBeginTime.AddHours(m_RManger.MulInfo.TimeSpan);
                }
                FrmMulSet setMul = new FrmMulSet(m_RManger);
                setMul.TopMost = true;
                // Any result other than OK stops here and leaves this form open.
                if (setMul.ShowDialog() != DialogResult.OK)
                {
                    _wait.Hide();
                    return;
                }

                MainForm.boolViewMulCurve = true;

                // These three build the curve table in this order: fields, then records, then
                // assembly of the data source.
                m_RManger.InitMulRectTblField();            //字段添加
                m_RManger.InitAddMulRectTblRecord();         //记录添加
                m_RManger.AssembledMulRectTblData();        //装配数据源表

                // An open curve window is reused; a new one is built from TblCurve only when none
                // exists or it was disposed.
                if (m_Main._mulCurve == null || m_Main._mulCurve.IsDisposed)
                {
                    m_Main._mulCurve = new FrmMulCurve(m_Main, m_RManger, m_RManger.TblCurve);
                }
                m_Main._mulCurve.Show(m_Main.DockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                m_Main.SetMenuAndToolMenuEnable(true);

                _wait.Hide();
                Close();
            }
            catch
            {
                // Any failure hides the wait window and closes this form before the message is
                // shown.
                _wait.Hide();
                Close();
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void MeDataMainView_Click(object sender, EventArgs e)   
        {
            // MultiSelect is off, so at most one row is selected and index 0 is that row.
            if (MeDataMainView.SelectedItems.Count == 0)
            {
                return;
            }
            ChCfgListView.Items.Clear();
            //统计矩形框中的通道
            m_MulRect = m_RManger.GetMulRectByTag(int.Parse(MeDataMainView.SelectedItems[0].Tag.ToString()));
            if (m_MulRect == null)
            {
                return;
            }
            // The array is reused for each channel, because ListViewItem takes its text from the
            // strings when it is built.
            string[] col_1 = new string[7];
            foreach (ModMeGroupDtl item1 in m_MulRect.RectInfoList)
            {
                col_1[0] = item1.HisChlNum.ToString();
                col_1[1] = item1.Tag;
                col_1[2] = item1.Unit;
                col_1[3] = item1.ChlRangeH.ToString();
                col_1[4] = item1.ChlRangeL.ToString();
                col_1[5] = item1.ChlDesc;   
                col_1[6] = item1.ChlUserInfo;

                ListViewItem item_1 = new ListViewItem(col_1, 0);
                item_1.Name = item1.Id.ToString();
                // Each channel row inherits the Tag of the selected compare row.
                item_1.Tag = MeDataMainView.SelectedItems[0].Tag.ToString();
                item_1.ImageKey = MeDataMainView.SelectedItems[0].ImageKey.ToString();  //指定通道所在画面通道区域的名称
                ChCfgListView.Items.Add(item_1);
            }
        }

        private void dtSchStart_ValueChanged(object sender, EventArgs e)
        {
            // Until a compare row is clicked, m_MulRect is null and changes are ignored.
            if (m_MulRect != null)
            {
                // The accepted range is AllBeginTime inclusive to AllEndTime exclusive: with 08:00
                // to 12:00, 10:00 is stored, while 07:59 and 12:00 are rejected.
                if (((ModMeDataMain)m_MulRect.MeDataMain).AllBeginTime > dtSchStart.Value)
                {
                    MessageBox.Show(m_Rm.GetString("MsgRange1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting Value raises this handler again, this time with SchBeginTime.
                    dtSchStart.Value = m_MulRect.MeDataMain.SchBeginTime;
                }
                else if (((ModMeDataMain)m_MulRect.MeDataMain).AllEndTime <= dtSchStart.Value)
                {
                    MessageBox.Show(m_Rm.GetString("MsgRange2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtSchStart.Value = m_MulRect.MeDataMain.SchBeginTime;
                }
                else
                    m_MulRect.MeDataMain.SchBeginTime = dtSchStart.Value;
            }
        }

        private void txtSpaceValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Input filtering is left to HISCurrFun.CheckNumber.
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtSpaceValue_Leave(object sender, EventArgs e)
        {
            try
            {
                //限定间隔在1到10之间
                if (txtSpaceValue.Text == string.Empty)
                {
                    MessageBox.Show(m_Rm.GetString("MsgRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtSpaceValue.Text = "1";
                    return;
                }
                // Accepts 1 to 10 inclusive: "0" and "11" are reset to "1", while "10" is kept.
                if (int.Parse(txtSpaceValue.Text.Trim()) <= 0 || int.Parse(txtSpaceValue.Text.Trim()) > 10)
                {
                    MessageBox.Show(m_Rm.GetString("MsgRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtSpaceValue.Text = "1";
                    return;
                }

            }
            catch
            {
                // Text that int.Parse cannot read, such as an overflowing number, is also reset to
                // "1".
                MessageBox.Show(m_Rm.GetString("MsgRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtSpaceValue.Text = "1";
            }
        }

        private void FrmCompareInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Close();
        }


        private void FrmCompareInfo_Activated(object sender, EventArgs e)
        {
            // Both Activated and Load put focus on the View button.
            btnView.Focus();
        }

        private void FrmCompareInfo_Load(object sender, EventArgs e)
        {
            btnView.Focus();
        }
    }
}
