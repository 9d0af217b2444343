/*
 * Shows one row per channel of the first rectangle in Manager: a checkbox, a colour swatch, the
 * channel number, a display name, a percent value, an engineering value and a unit. InitFlat
 * builds the static rows, and InitFlatListView later fills the time label and the two value
 * columns from a percent array. Checking a row goes through ItemCheck, then ItemChecked (which
 * enforces 1 to 16 checked rows), then RefreshChl, which stores the flag in the model and updates
 * curve visibility in frmCurve. Row index, model index in Manager.ListRect[0].mRectInfoList and
 * the index into Y all refer to the same channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using WeifenLuo.WinFormsUI.Docking;
using Model.DB.MeterCfg;
using UIManage;
using ZedGraph;
using ObdaVik.WinForm.Class;
using Model.DB;
using static ObdaVik.WinForm.Class.CurveFuc;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 通道信息窗口
    /// </summary>
    public partial class FrmChInfo : DockContent
    {
       /// <summary>
       /// 单个矩形显示
       /// </summary>
        public SingleRectManage Manager = null;

        /// <summary>
        /// 曲线窗口
        /// </summary>
        private FrmCurve frmCurve = null;
        /// <summary>
        /// 曲线修改操作
        /// </summary>
        private CurveMangers cManage = null;
        /// <summary>
        /// 资源管理
        /// </summary>
        System.Resources.ResourceManager m_R = null;

        /// <summary>
        /// 多通道时最多显示数目
        /// </summary>
        private static int MaxShowChl = 16;

        /// <summary>
        /// 多Y 轴最大值
        /// </summary>
        private static int MaxMulYChl = 6;
        //毫秒时间规格化
        private static int MinSpec = 125;
        /// <summary>
        /// Together with MinSpec, this snaps times lying within 125 ms of a whole second onto that
        /// second in InitFlatListView; times in between are shown as passed in.
        /// </summary>
        private static int MaxSpec = 875;

        /// <summary>
        /// 通道示例，主窗体加载时显示数据
        /// </summary>
        /// <param name="_FrmCuve">曲线类</param>
        /// <param name="_manager">管理类</param>
        public FrmChInfo(FrmCurve _FrmCuve, SingleRectManage _manager)
        {
            InitializeComponent();
            // The resource manager must exist before InitListHeader runs, because InitFlat reads
            // m_R.GetString("chl") for every row.
            m_R = new ResourceManager(typeof(FrmChInfo));
            this.Text = m_R.GetString("FrmChInfo");

            // Both references must be set before InitListHeader, since InitFlat reads Manager's
            // info list and frmCurve.ChartType.
            this.Manager = _manager;
            this.frmCurve = _FrmCuve;
            InitListHeader(this.Manager);
            //锁定
            this.DockHandler.DockAreas = DockAreas.Document;
            // The window stays in the document area, cannot be moved by the user, has no close
            // button, and is hidden rather than disposed if closed.
            this.HideOnClose = true;
            this.DockHandler.AllowEndUserDocking = false;
            this.DockHandler.HideOnClose = true;
            this.DockHandler.CloseButton = false;
        }
        /// <summary>
        /// 初始化列头
        /// </summary>
        /// <param name="Manager"></param>
        public void InitListHeader(SingleRectManage Manager)
        {
            // Column order matters: InitFlat colours SubItems[1], and InitFlatListView writes
            // percent into SubItems[4] and engineering value into SubItems[5] by position.
            this.listView1.Columns.Clear();
            this.listView1.Columns.Add("", 20);
            this.listView1.Columns.Add("", 15);//颜色
            this.listView1.Columns.Add("", 50);//Tag
            this.listView1.Columns.Add("显示名称", 60);
            this.listView1.Columns.Add("百分量", 50);
            this.listView1.Columns.Add("工程量", 50);
            this.listView1.Columns.Add("单位", this.listView1.Width - 300);
            InitFlat(Manager);

        }

        /// <summary>
        /// 设定颜色
        /// </summary>
        private void SetColor()
        { }

        /// <summary>
        /// 静态绘制列表
        /// </summary>
        public void InitFlat(SingleRectManage Manager)
        {
            // Any exception while building rows is swallowed, so the list keeps whatever rows were
            // added before the failure.
            try
            {
                // The time label stays blank until the first InitFlatListView call.
                this.lbTime.Text = "";
                this.listView1.Items.Clear();
                ListViewItem[] lv = new ListViewItem[Manager.ListRect[0].mRectInfoList.Count];
                for (int i = 0; i < Manager.ListRect[0].mRectInfoList.Count; i++)
                {
                    // ShowModel chooses the display-name column: 3 uses ChlUserInfo, 2 uses
                    // ChlDesc and 0 uses Tag; only these three values produce a row.
                    switch (Manager.ListRect[0].meDataMain.ShowModel)
                    {
                        case 3:
                            lv[i] = new ListViewItem(new string[] { "", "", m_R.GetString("chl") + ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).HisChlNum, ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).ChlUserInfo, "--", "--", ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).Unit });
                            break;
                        case 2:
                            lv[i] = new ListViewItem(new string[] { "", "", m_R.GetString("chl") + ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).HisChlNum, ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).ChlDesc, "--", "--", ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).Unit });
                            break;
                        case 0:
                            lv[i] = new ListViewItem(new string[] { "", "", m_R.GetString("chl") + ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).HisChlNum, ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).Tag, "--", "--", ((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).Unit });
                            break;
                    }
                    // Without this, per-subitem BackColor is ignored and the colour swatch would
                    // not show.
                    lv[i].UseItemStyleForSubItems = false;
                    // Multi-Y charts hide the colour column by giving it zero width; otherwise
                    // ChlColor is parsed as a signed ARGB integer, e.g. "-65536" is 0xFFFF0000,
                    // opaque red.
                    if (frmCurve.ChartType==CurveType.YMUL)//多Y轴曲线时隐藏颜色列
                    {
                        this.listView1.Columns[1].Width = 0;
                    }
                    else
                    {
                        this.listView1.Columns[1].Width = 15;
                        lv[i].SubItems[1].BackColor = Color.FromArgb(int.Parse(((ModMeDataCfgDtl)Manager.ListRect[0].mRectInfoList[i]).ChlColor));
                    }
                    // Restores the saved check state; the check handlers are attached only in
                    // Load, so building rows in the constructor does not reach RefreshChl.
                    if (Manager.ListRect[0].mRectInfoList[i].Checked)
                    {
                        lv[i].Checked = true;
                    }
                    this.listView1.Items.Add(lv[i]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 更新listview数值
        /// </summary>
        /// <param name="Y"></param>
        /// <param name="xTime"></param>
        public void InitFlatListView(double[] Y, string xTime)
        {
            this.splitContainer1.Refresh();
            // xTime must be parseable by DateTime.Parse; a bad string throws here before anything
            // is updated.
            DateTime tmptime = DateTime.Parse(xTime);
            // Example: 12:00:05.080 becomes "…12:00:05.000" and 12:00:05.900 becomes
            // "…12:00:06.000", while 12:00:05.500 keeps the caller's string unchanged.
            if (tmptime.Millisecond < MinSpec)//毫秒规格化
            {
                tmptime = DateTime.Parse(xTime);
                xTime = tmptime.ToString("yyyy-MM-dd HH:mm:ss") + ".000";
            }
            // Re-parsed because xTime may have just been rewritten; after the first rewrite the
            // milliseconds are 0, so the second branch cannot also apply.
            tmptime = DateTime.Parse(xTime);
            if (tmptime.Millisecond > MaxSpec)//毫秒规格化
            {
                tmptime = DateTime.Parse(xTime);
                tmptime = tmptime.AddSeconds(1);
                xTime = tmptime.ToString("yyyy-MM-dd HH:mm:ss") + ".000";
            }
            this.lbTime.Text = xTime;
            // A null array updates only the time label; rows keep their previous values.
            if (Y == null)
            {
                return;
            }
            // Y is read at the row index, so it must have at least as many entries as there are
            // rows.
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                if (!this.listView1.Items[i].Checked)
                {
                    this.listView1.Items[i].SubItems[5].Text = "--";
                    this.listView1.Items[i].SubItems[4].Text = "--";
                    continue;
                }
                else if (double.IsNaN(Y[i]))
                {
                    this.listView1.Items[i].SubItems[5].Text = "--";
                    this.listView1.Items[i].SubItems[4].Text = "--";
                    continue;
                }
                else
                {
                    // Channels with VAC enabled get their engineering value from the VAC table
                    // using the fraction Y/100 and VacMod, with no over-range markers in that
                    // column.
                    if (this.Manager.ListRect[0].mRectInfoList[i].VACChecked)
                    {
                        this.listView1.Items[i].SubItems[5].Text = ObdaVik.WinForm.Class.VAC.CalTableVAC((Y[i] / 100), this.Manager.ListRect[0].mRectInfoList[i].VacMod);
                    }
                    else
                    {
                        // The OverRange sentinel values are shown as "+...." for high and "-...."
                        // for low instead of a number.
                        if (Y[i] == OverRange.OverRangeL || Y[i] == OverRange.OverRangeH)
                        {
                            if (Y[i] == OverRange.OverRangeH)
                            {
                                this.listView1.Items[i].SubItems[5].Text = "+....";
                            }
                            else
                            {
                                this.listView1.Items[i].SubItems[5].Text = "-....";
                            }
                        }
                        else
                        {
                            // Linear scaling from percent to the channel range: Y=25, RangeL=0,
                            // RangeH=200 and Decimals=1 give 0.25*200+0 = 50, shown as "50.0".
                            this.listView1.Items[i].SubItems[5].Text = ((Y[i] / 100) * (((ModMeDataCfgDtl)this.Manager.ListRect[0].mRectInfoList[i]).ChlRangeH - ((ModMeDataCfgDtl)this.Manager.ListRect[0].mRectInfoList[i]).ChlRangeL) + ((ModMeDataCfgDtl)this.Manager.ListRect[0].mRectInfoList[i]).ChlRangeL).ToString("F" + ((ModMeDataCfgDtl)this.Manager.ListRect[0].mRectInfoList[i]).Decimals.ToString());
                        }
                    }
                    // The percent column is handled independently of VAC, so it shows the same
                    // markers or number in both cases.
                    if (Y[i] == OverRange.OverRangeH || Y[i] == OverRange.OverRangeL)
                    {
                        if (Y[i] == OverRange.OverRangeH)
                        {
                            this.listView1.Items[i].SubItems[4].Text = "+....";
                        }
                        else
                        {
                            this.listView1.Items[i].SubItems[4].Text = "-....";
                        }
                    }
                    else
                    {
                        // For example, Y=25 is shown as "25.00%".
                        this.listView1.Items[i].SubItems[4].Text = Y[i].ToString("F2") + "%";
                    }
                }

            }
        }
        /// <summary>
        /// 取得索引值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected int GetKeyValue(int key)
        {
            // Looks up frmCurve.V_CurveIndexMap by key and converts the entry through its string
            // form to an int; RefreshChl passes row index + 1, so keys are 1-based.
            return int.Parse(this.frmCurve.V_CurveIndexMap[key].ToString());
        }
        /// <summary>
        /// 刷新通道
        /// </summary>
        /// <param name="e"></param>
        public void RefreshChl(ItemCheckedEventArgs e)
        {
            int i;
            int j;

            switch (frmCurve.ChartType)
            {
                case CurveType.XListT:
                    // In XListT mode, curve list positions match row indices directly, so the row
                    // index addresses the curve.
                    this.Manager.ListRect[0].mRectInfoList[e.Item.Index].Checked = e.Item.Checked;
                    this.frmCurve.myPane.CurveList[e.Item.Index].IsVisible = e.Item.Checked;
                    this.frmCurve.myPane.CurveList[e.Item.Index].Label.IsVisible = e.Item.Checked;
                    break;
                case CurveType.YMUL:
                    this.Manager.ListRect[0].mRectInfoList[e.Item.Index].Checked = e.Item.Checked;
                     // The flag is written first so that a CurveMangers built from the updated
                     // model counts the distinct units with this channel included; more than
                     // MaxMulYChl (6) units reverts the check.
                     this.cManage = new CurveMangers(this.Manager);
                    if (this.cManage.UnitList().Count > ObdaVik.WinForm.SolutionForms.FrmChInfo.MaxMulYChl)
                    {
                        e.Item.Checked = false;
                        MessageBox.Show(this.m_R.GetString("MsgMaxCurveByMUL"), this.m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The mapped index locates the curve in the multi-Y pane, and its axis index
                    // and Y2 side are passed to CheckYAxisIsExit before visibility is changed.
                    i = this.GetKeyValue(e.Item.Index + 1);
                    j = this.frmCurve.mypaneY.CurveList[i].YAxisIndex;
                    bool isY2Axis = this.frmCurve.mypaneY.CurveList[i].IsY2Axis;
                    CurveMangers.CheckYAxisIsExit(isY2Axis, j, e, this.frmCurve.mypaneY);
                    this.frmCurve.mypaneY.CurveList[i].Label.IsVisible = e.Item.Checked;
                    this.frmCurve.mypaneY.CurveList[i].IsVisible = e.Item.Checked;
                    break;
                case CurveType.City:
                    this.Manager.ListRect[0].mRectInfoList[e.Item.Index].Checked = e.Item.Checked;
                    this.cManage = new CurveMangers(this.Manager);
                    if (this.cManage.UnitList().Count > ObdaVik.WinForm.SolutionForms.FrmChInfo.MaxMulYChl)
                    {
                        e.Item.Checked = false;
                        MessageBox.Show(this.m_R.GetString("MsgMaxCurveByMUL"), this.m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // City mode rebuilds the multi-Y curves from the model instead of toggling a
                    // single curve.
                    frmCurve.H_MulYCurve();
                    break;
            }
            // Every path that did not return early redraws, including chart types not handled
            // above.
            frmCurve.RefreshCurve();
        }
        /// <summary>
        /// 通道确认回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Each check event sets the new state to the opposite of the current one.
            if (e.CurrentValue == CheckState.Unchecked)
            {
                e.NewValue = CheckState.Checked;
            }
            else
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 启动窗体事件绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmChInfo_Load(object sender, EventArgs e)
        {
            // Handlers are attached here, after the constructor has already set the initial check
            // states.
            this.listView1.ItemCheck += new ItemCheckEventHandler(listView1_ItemCheck);
            this.listView1.ItemChecked += new ItemCheckedEventHandler(listView1_ItemChecked);
        }
        /// <summary>
        /// 响应选项框选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // CheckedItems already includes the change, so checking a 17th row is reverted; the
            // revert raises ItemChecked again and that pass is within limits.
            if (this.listView1.CheckedItems.Count > ObdaVik.WinForm.SolutionForms.FrmChInfo.MaxShowChl)
            {
                e.Item.Checked = false;
                MessageBox.Show(this.m_R.GetString("MaxCurve"), this.m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Unchecking the last checked row is reverted the same way, so at least one channel
            // stays checked.
            if (this.listView1.CheckedItems.Count < 1)
            {//至少保留一个选中的通道
                e.Item.Checked = true;
                MessageBox.Show(this.m_R.GetString("MinCurve"), this.m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Only changes that pass both limits reach RefreshChl and the model.
            this.RefreshChl(e);
        }



    }
}
