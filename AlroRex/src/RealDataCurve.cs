/*
 * Plots live analog channel readings from a list of meters as percent-of-range curves, with a side
 * list showing each channel's newest percent and engineering value. The constructor sets up the
 * chart and gives every active channel one point list, pre-filled with empty points. A one-second
 * timer does the rest. On its first tick it picks the active channels (DefChl), rebuilds the point
 * lists and adds one curve per active channel. On every tick it scales each active channel's value
 * to a percent, appends it to that channel's list, trims the oldest point and refreshes the list
 * rows. InitChartData, timer1_Tick and InitListChInfo each walk the meters and then their channels
 * in the same order, and the ChlState flags decide which point list belongs to which channel.
 * Minimizing sends the form to the tray, and closing asks for confirmation and then stops the
 * communication manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Resources;
using System.Threading;
using Model.DB;
using Model.Meter;
using System.Drawing.Imaging;
using Manager;
using Bll.ProjectCfg;
using CommProc;
using Device;
using Assistant;
using Velmeto_RT;

namespace AlroRex
{
    public partial class RealDataCurve : Form
    {
        #region 变量
        /// <summary>
        /// Hands out the next line colour each time a curve is added in timer1_Tick, so successive
        /// channels get different colours.
        /// </summary>
        private ColorSymbolRotator cols = new ColorSymbolRotator();//曲线线型与颜色控制类
        private Random ran = new Random();
        /// <summary>
        /// One list per channel whose ChlState is true, in meter-then-channel order; the curves
        /// draw directly from these lists.
        /// </summary>
        private List<PointPairList> pointList = new List<PointPairList>();//点列表
        /// <summary>
        /// Filled with the very same PointPairList instances as pointList in InitChartData, so an
        /// add or remove through either list changes the same points.
        /// </summary>
        private List<PointPairList> pointList2 = new List<PointPairList>();//点列表
        /// <summary>
        /// Kept as the caller's own list object, so the ChlState flags that DefChl sets are written
        /// into the caller's meters.
        /// </summary>
        public List<Meter> meterList = null;//仪表数组
        private ResourceManager m_R = null;//资源对象
        //添加实时数据到控件
        public bool RecData = false;
        public int SelectMeterIndex = 0;//选择选项卡数
        /// <summary>
        /// Caps each curve at 720 points; one point is added per one-second tick, so a full curve
        /// covers 720 s, or 12 minutes.
        /// </summary>
        private int MaxListCount = 720;//最多点数
        /// <summary>
        /// 第一次运行
        /// </summary>
        public bool isFirst = true;
        /// <summary>
        /// Set by DefChl once any channel has been activated; DefChl stops its meter loop as soon
        /// as this is true.
        /// </summary>
        private bool MeterCount = false;

        /// <summary>
        /// The tolerance band as a fraction of the span (4.6%); a reading beyond a limit by more
        /// than this is pinned to MinRang or MaxRang.
        /// </summary>
        float AboutFloat = 0.046f;
        /// <summary>
        /// MaxRang (104.6) and MinRang (-4.6) are the pinned percent values; InitListData shows
        /// "+...." or "-...." when a point reaches them.
        /// </summary>
        float MaxRang = 104.6f;
        float MinRang = -4.6f;
        #region 界面控件声明
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStart;
        private System.Windows.Forms.ToolStripButton toolShow;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        #endregion
        #endregion
        private System.Windows.Forms.ToolStripButton toolPause;


        /// <summary>
        /// Enabled with a 1000 ms interval in InitializeComponent, so ticking starts as soon as the
        /// form's message loop runs.
        /// </summary>
        public System.Windows.Forms.Timer timer1;

        private System.Windows.Forms.ToolStripStatusLabel toolState;

        private System.Windows.Forms.NotifyIcon notifyIcon1;

        private System.Windows.Forms.ToolStripStatusLabel toolInterVal;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZedGraphControl zedGraphControl1;
        private ListViewUser listView1;
        /// <summary>
        /// Holds the most recently created point list, which is also the last element of pointList;
        /// InitCurve empties it before rebuilding.
        /// </summary>
        private PointPairList list;

        private LineItem myCurve = null;
        /// <summary>
        /// Its StopComm is called only when closing is confirmed in RealDataCurve_FormClosing.
        /// </summary>
        private Manager.CommManager _commManager;

        /// <summary>
        /// 构造函数
        /// </summary>
        public RealDataCurve(List<Meter> _CurAllMeterList)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(AlroRex.RealDataCurve));
            LoadResource();

            // The two inserts go in this order so the status strip ends up as label, separator,
            // state, separator, interval; swapping them would shift the second index.
            ToolStripSeparator ts = new ToolStripSeparator();
            this.statusStrip1.Items.Insert(1, ts);
            ToolStripSeparator ts2 = new ToolStripSeparator();
            this.statusStrip1.Items.Insert(3, ts2);
            // Fetched here so closing the form can stop communication without looking the manager
            // up again.
            _commManager = DeviceService.CommProcManager.Instance;
            meterList = _CurAllMeterList;
            toolStart.Enabled = true;
            toolStrip1.Enabled = true;
            toolState.Text = m_R.GetString("Starting");
            timer1.Tick += new EventHandler(timer1_Tick);
            RecData = false;
            // Builds the chart before the first tick; timer1_Tick calls InitCurve again once
            // DefChl has changed the ChlState flags.
            this.InitCurve();
            // The configured read interval is only shown in the status bar; the timer itself keeps
            // ticking every 1000 ms. For example, a stored value of 2 is shown as "2000ms".
            int timeInterVal = BllReadRealTask.Instance().GetReadRealInter(HIS_DB.ACCESS_DB_DEFCONN + Program.ProPath + HIS_DB.PROJECT_CONFIG_PATH);
            timer1.Interval = 1000;
            toolInterVal.Text = m_R.GetString("Inteval") + ((int)(timeInterVal * 1000)).ToString() + "ms";
            // With zoom and the context menu off, the X range stays under the timer's control
            // (MaxAuto and AxisChange on each tick).
            zedGraphControl1.IsEnableHZoom = false;
            zedGraphControl1.IsEnableVZoom = false;
            zedGraphControl1.IsShowContextMenu = false;
        }
        /// <summary>
        /// The form with its texts in the language passed on the command line.
        /// </summary>
        public RealDataCurve(List<Meter> _CurAllMeterList, string lang)
            : this(_CurAllMeterList)
        {
            // Changes the UI culture only after the chained constructor has run, so only the four
            // texts set in LoadResource are re-read in the new language.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            LoadResource();
        }
        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadResource()
        {
            // ResourceManager.GetString looks texts up by the current thread's UI culture, which
            // is why this is run again after the culture changes.
            this.toolStart.Text = m_R.GetString("toolStart");
            this.toolPause.Text = m_R.GetString("toolPause");
            this.toolShow.Text = m_R.GetString("toolShow");
            this.toolStripStatusLabel1.Text = m_R.GetString("toolStripStatusLabel1");
        }
        #region 列表项以及列表头
        /// <summary>
        /// 初始化右边列表项
        /// </summary>
        public void InitListChInfo()
        {
            // Rebuilt from scratch on every call, so each row's "--" placeholders come back until
            // InitListData overwrites them.
            listView1.Items.Clear();
            // Indexed by the channel's position in AIData, not by row, so rows from several meters
            // reuse the same slots.
            ListViewItem[] items = new ListViewItem[32];//控制通道数
            foreach (Meter me in meterList)
            {
                if (me.AIData == null) continue;
                for (int i = 0; i < me.AIData.Length; i++)//控制通道数
                {
                    if (me.AIData[i].ChlState == true)
                    {
                        // Once the list holds 16 rows this leaves the channel loop of the current
                        // meter; every later meter also stops at its first active channel, so at
                        // most 16 rows are shown.
                        if (listView1.Items.Count >= 16) break;
                        // Only active channels with a nonzero channel number inside the meter's
                        // combined analog and on/off channel count get a row. InitListData pairs
                        // row k with point list k, so the rows match the curves only while every
                        // active channel passes this test.
                        if (me.AIData[i].Chl != 0 && i < (me.viewModMeterInfo).ChNumber + (me.viewModMeterInfo).OnOffChNumber)
                        {
                            if (i < (me.viewModMeterInfo).ChNumber)
                            {
                                items[i] = new ListViewItem(new string[] {me.viewModMeterInfo.MeterName + "_" + me.viewModMeterInfo.CommPortNoName + "_"
                                + me.viewModMeterInfo.RecAddress, "通道" + me.AIData[i].Chl, "--","--"});
                            }
                            else
                            {
                                items[i] = new ListViewItem(new string[] {me.viewModMeterInfo.MeterName + "_" + me.viewModMeterInfo.CommPortNoName + "_"
                                + me.viewModMeterInfo.RecAddress, "通道" + me.AIData[i].Chl, "--","--"});
                            }                            
                            // The limits are stored as text and the decimal count as ImageIndex,
                            // so InitListData can convert a percent without going back to the
                            // meter.
                            items[i].Tag = me.AIData[i].HighLimit.ToString();
                            items[i].Name = me.AIData[i].LowLimit.ToString();
                            items[i].ImageIndex = me.AIData[i].DecimalPoint;
                            listView1.Items.Add(items[i]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 初始化右边列表头
        /// </summary>
        public void InitChListHead()
        {
            listView1.Columns.Clear();
            listView1.Columns.Add("所属仪表", 70, System.Windows.Forms.HorizontalAlignment.Left);
            listView1.Columns.Add("通道", 60, System.Windows.Forms.HorizontalAlignment.Left);
            listView1.Columns.Add("百分量", 80, System.Windows.Forms.HorizontalAlignment.Left);
            listView1.Columns.Add("工程量", 80, System.Windows.Forms.HorizontalAlignment.Left);
        }
        /// <summary>
        /// Fills the list's percent and engineering columns from the newest point of each curve.
        /// The rows follow the curves' order; a row carries its high limit in Tag, its low limit
        /// in Name and its decimals in ImageIndex. A point pinned at a clamp shows "+...."/"-....".
        /// </summary>
        public void InitListData(List<PointPairList> lists)
        {
            // Stops at the shorter of the rows and the point lists, so an extra list or an extra
            // row is simply left unchanged.
            for (int k = 0; k < listView1.Items.Count && k < lists.Count; k++)
            {
                ListViewItem item = listView1.Items[k];
                // An empty list or a NaN newest point (a break, an empty value, or the initial
                // padding) leaves the row's "--" untouched.
                if (lists[k].Count == 0 || double.IsNaN(lists[k][lists[k].Count - 1].Y))
                {
                    continue;
                }
                double percent = lists[k][lists[k].Count - 1].Y;
                // The tick code writes exactly 104.6 or -4.6 for pinned readings, so reaching
                // either bound marks a reading outside the band, not a measurable value.
                if (percent >= MaxRang || percent <= MinRang)
                {
                    item.SubItems[2].Text = item.SubItems[3].Text = percent >= MaxRang ? "+...." : "-....";
                    continue;
                }
                // The limits are parsed back from the text written in InitListChInfo under the
                // same culture.
                double high = double.Parse(item.Tag.ToString());
                double low = double.Parse(item.Name);
                item.SubItems[2].Text = percent.ToString("F2") + "%";
                // Maps the percent back onto the limits. With low 0, high 200, a percent of 25 and
                // ImageIndex 1, this gives 0 + 0.25 × 200 = "50.0", and the percent column shows
                // "25.00%".
                item.SubItems[3].Text = (low + percent / 100 * (high - low)).ToString("F" + item.ImageIndex);
            }
        }
        #endregion
        #region 曲线的初始化
        /// <summary>
        /// 清除点
        /// </summary>
        public void Clear()
        {
            // Removes the curves and overlay objects from the pane only; pointList and its points
            // stay as they are.
            zedGraphControl1.GraphPane.GraphObjList.Clear();
            zedGraphControl1.GraphPane.CurveList.Clear();
        }
        /// <summary>
        /// 初始化曲线图表
        /// </summary>
        public void InitCurve()
        {
            #region 初始化
            // Empties the last created list and then drops every list from pointList and
            // pointList2, so InitChartData can rebuild them to match the current ChlState flags.
            if (list != null)
            {
                list.Clear();
            }
            if (pointList != null)
            {
                pointList.Clear();
                pointList2.Clear();
            }
            #endregion
            GraphPane myPane = zedGraphControl1.GraphPane;//设置曲线图表的设备参数
            // The range -5 to 105 just contains the pinned values -4.6 and 104.6, so pinned
            // readings are still drawn at the chart's edges.
            myPane.YAxis.Scale.Min = -5;
            myPane.YAxis.Scale.Max = 105;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.Scale.MajorStep = 10;
            myPane.XAxis.Scale.MajorStepAuto = true;
            myPane.XAxis.Scale.MinorStepAuto = true;
            myPane.Chart.Fill = new Fill(Color.Black, Color.Black, 45.0F);
            myPane.XAxis.Title.FontSpec.Size = 7;
            myPane.YAxis.Title.FontSpec.Size = 7;
            myPane.XAxis.Scale.Format = "yyyy-MM-dd HH:mm:ss";
            myPane.XAxis.Type = AxisType.Date;
            myPane.XAxis.MajorGrid.Color = Color.Green;
            myPane.YAxis.MajorGrid.Color = Color.Green;
            myPane.YAxis.MinSpace = 60;
            myPane.Y2Axis.MinSpace = 60;
            myPane.XAxis.Title.FontSpec.Size = 7;
            myPane.YAxis.Title.FontSpec.Size = 7;
            myPane.XAxis.Scale.FontSpec.Size = 7;
            myPane.YAxis.Scale.FontSpec.Size = 7;
            myPane.Title.IsVisible = false;//设置是否可视
            myPane.Legend.FontSpec.Size = 7;
            myPane.IsBoundedRanges = true;
            myPane.IsIgnoreInitial = true;
            // With missing points ignored, the NaN padding added in InitChartData takes up slots
            // on the X axis without drawing anything.
            myPane.IsIgnoreMissing = true;
            myPane.IsAlignGrids = true;
            myPane.IsAlignGrids = true;
            myPane.YAxis.MajorGrid.IsZeroLine = false;
            myPane.XAxis.Scale.IsSkipFirstLabel = false;
            myPane.XAxis.Scale.IsSkipLastLabel = false;
            this.zedGraphControl1.GraphPane.XAxis.Title.Text = m_R.GetString("XAxisTile");
            this.zedGraphControl1.GraphPane.YAxis.Title.Text = m_R.GetString("YAxisTile");
            #region
            // Replaces the Date type set above. As an ordinal axis, points are spaced by their
            // position in the list and labelled with their time, so the width always stays at the
            // point count.
            zedGraphControl1.GraphPane.XAxis.Type = AxisType.DateAsOrdinal;
            #endregion
            // Runs last because it relies on the lists emptied at the start of this method.
            this.InitChartData();
        }
        /// <summary>
        /// 初始化chart数据
        /// </summary>
        public void InitChartData()
        {
            // The column header is reset here; the rows themselves are built later by
            // InitListChInfo on each tick.
            InitChListHead();
            ///创建点列表
            try
            {
                for (int i = 0; i < meterList.Count; i++)
                {
                    if (meterList[i].AIData == null) continue;
                    for (int j = 0; j < meterList[i].AIData.Length; j++)
                    {
                        if (meterList[i].AIData[j].ChlState == true)
                        {
                            // The same instance goes into both lists, so index m refers to one
                            // shared list in pointList and pointList2.
                            list = new PointPairList();
                            pointList.Add(list);
                            pointList2.Add(list);
                        }
                    }
                }
                // Each pass adds a NaN point to both lists, which are the same object, so a list
                // grows by two per pass. Once it goes over 720 it loses two from the front, so
                // every list ends with exactly 720 NaN points.
                for (int i = 0; i < MaxListCount; i++)
                {
                    double dataValue = 0;
                    double XValue = new XDate(DateTime.Now.AddSeconds(-MaxListCount + i));
                    int m = 0;
                    for (int j = 0; j < meterList.Count; j++)
                    {
                        if (meterList[j].AIData == null) continue;
                        for (int k = 0; k < meterList[j].AIData.Length; k++)
                        {
                            if (meterList[j].AIData[k].ChlState == true)
                            {
                                // m advances only for active channels, the same order the lists
                                // were created in above, so list m belongs to the m-th active
                                // channel.
                                pointList2[m].Add(double.NaN, double.NaN);//对需要图表固定宽度
                                pointList[m].Add(double.NaN, double.NaN);//对需要图表固定宽度
                                if (pointList[m].Count > MaxListCount)
                                {
                                    pointList[m].RemoveAt(0);
                                    pointList2[m].RemoveAt(0);
                                }
                                m++;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
        #region 定时器事件处理函数
        private void timer1_Tick(object sender, EventArgs e)
        {
            // index advances once per active channel, in the order InitChartData created the
            // lists, so pointList[index] is that channel's series.
            int index = 0;
            try
            {
                // Lets the X axis end at the newest point each tick; AxisChange then recomputes
                // the scale from the current data.
                zedGraphControl1.GraphPane.XAxis.Scale.MaxAuto = true;
                zedGraphControl1.AxisChange();
                DateTime dt = DateTime.Now;
                // RecData false means the curves must be built again; once any curve has been
                // added this block is skipped on later ticks.
                if (RecData == false)
                {
                    zedGraphControl1.GraphPane.CurveList.Clear();
                    zedGraphControl1.GraphPane.GraphObjList.Clear();
                    for (int j = 0; j < meterList.Count; j++)
                    {
                        if (meterList[j].AIData == null) continue;
                        // On the first tick DefChl picks the active channels, then InitCurve
                        // rebuilds one point list for each of them before any curve uses those
                        // lists.
                        if (isFirst == true)
                        {
                            DefChl();
                            RecData = false;
                            this.InitCurve();
                            isFirst = false;
                        }

                        for (int i = 0; i < meterList[j].AIData.Length; i++)
                        {
                            if (meterList[j].AIData[i].Chl != 0)
                            {
                                toolStrip1.Enabled = true;
                                toolState.Text = m_R.GetString("Reading");
                                // Rebuilds and refills the side list for every channel with a
                                // channel number, so it shows the newest points by the time curves
                                // are added.
                                this.InitListChInfo();
                                this.InitListData(pointList);
                                if (meterList[j].AIData[i].ChlState == true)
                                {
                                    string strAbout = string.Empty;

                                    // A meter with communication type 0 is labelled by its port
                                    // name; any other type is labelled by the part of its IP
                                    // address after the last dot.
                                    if (meterList[j].controlerInfo.viewModMeterInfo.CommTypeId == 0)
                                    {
                                        strAbout = meterList[j].controlerInfo.viewModMeterInfo.MeterName + "_" + meterList[j].controlerInfo.viewModMeterInfo.CommPortNoName + "_"
                                          + meterList[j].controlerInfo.viewModMeterInfo.RecAddress;
                                    }
                                    else
                                    {
                                        strAbout = meterList[j].controlerInfo.viewModMeterInfo.MeterName + "_" + meterList[j].controlerInfo.viewModMeterInfo.IPAddress.Substring(meterList[j].controlerInfo.viewModMeterInfo.IPAddress.LastIndexOf(".") + 1) + "_"
                                          + meterList[j].controlerInfo.viewModMeterInfo.RecAddress;
                                    }
                                    // The curve uses the channel's existing list object, so later
                                    // Adds in this method appear on the chart without adding the
                                    // curve again.
                                    myCurve = zedGraphControl1.GraphPane.AddCurve(m_R.GetString("RectInfo") + strAbout + '\n' + m_R.GetString("Chl") + meterList[j].AIData[i].Chl.ToString(), pointList[index], cols.NextColor, SymbolType.None);
                                    index++;
                                    // Set as soon as one curve exists, so later ticks only append
                                    // points.
                                    RecData = true;
                                    zedGraphControl1.AxisChange();
                                }
                            }
                            else if (meterList[j].AIData[i].ChlState == true)
                            {
                                // An active channel without data still owns a point list.
                                index++;
                            }
                        }
                    }
                }
                // Runs on every tick. It turns each active channel's value into a percent of its
                // range and appends it to that channel's list.
                for (int j = 0; j < meterList.Count; j++)
                {
                    if (meterList[j].AIData == null) continue;
                    for (int i = 0; i < meterList[j].AIData.Length; i++)
                    {
                        #region 输出值变量声明定义
                        double sourceValue = meterList[j].AIData[i].value;
                        double HighLimit = meterList[j].AIData[i].HighLimit;
                        double LowLimit = meterList[j].AIData[i].LowLimit;

                        #endregion
                        #region 相关运算
                        double dValue;
                        if (meterList[j].AIData[i].ChlState == true)
                        {
                            // A value whose text is empty is stored as NaN, which draws nothing
                            // and leaves the list row showing "--".
                            if (meterList[j].AIData[i].value.ToString() == "")
                            {
                                dValue = Double.NaN;
                            }
                            else
                            {
                                // With the limits reversed (HighLimit below LowLimit), the percent
                                // is measured from LowLimit down toward HighLimit.
                                if (HighLimit < LowLimit)
                                {
                                    // Example: LowLimit 100, HighLimit 0, value 25 gives 100 × 75
                                    // / 100 = 75%.
                                    dValue = ((100 * (LowLimit - sourceValue)) / Math.Abs(HighLimit - LowLimit));
                                    // Above LowLimit by more than 4.6% of the span pins the
                                    // reading at -4.6. Example: with LowLimit 100 and HighLimit 0,
                                    // a value of 110 exceeds 104.6, so the reading becomes -4.6.
                                    // The BREAK value is excluded here because it is turned into
                                    // NaN below.
                                    if ((sourceValue > LowLimit + AboutFloat * Math.Abs(HighLimit - LowLimit)) && sourceValue != StaticMember.BREAK)
                                    {
                                        dValue = -4.6;
                                    }

                                    if ((sourceValue < HighLimit - AboutFloat * Math.Abs(HighLimit - LowLimit)) && sourceValue != StaticMember.BREAK)
                                    {
                                        dValue = 104.6;
                                    }
                                    if (sourceValue == StaticMember.BREAK)
                                    {
                                        dValue = Double.NaN;
                                    }
                                }
                                else
                                {
                                    // Normal order. Example: LowLimit 0, HighLimit 200, value 50
                                    // gives 25%, and a value of 205 gives 102.5%, which stays as
                                    // it is because it lies inside the band.
                                    dValue = ((100 * (sourceValue - LowLimit)) / Math.Abs(HighLimit - LowLimit));
                                    // With LowLimit 0 and HighLimit 200 the band is 9.2, so a
                                    // value of -10 (below -9.2) is pinned at -4.6 rather than
                                    // plotted as -5.
                                    if ((sourceValue < LowLimit - AboutFloat * Math.Abs(HighLimit - LowLimit)) && sourceValue != StaticMember.BREAK)
                                    {
                                        dValue = -4.6;
                                    }

                                    // In the same example, any value above 209.2 is pinned at
                                    // 104.6. If the limits are equal the span is 0, so the value
                                    // is pinned whenever it differs from the limit, and 0/0 gives
                                    // NaN when it equals the limit.
                                    if ((sourceValue > HighLimit + AboutFloat * Math.Abs(HighLimit - LowLimit)) && sourceValue != StaticMember.BREAK)
                                    {
                                        dValue = 104.6;
                                    }
                                    // The BREAK marker always becomes NaN, whatever its position
                                    // against the limits, so a break draws as a gap.
                                    if (sourceValue == StaticMember.BREAK)
                                    {
                                        dValue = Double.NaN;
                                    }
                                }
                            }

                            #endregion 相关运算
                            // Each point's X value is the tick time; with the ordinal axis, the
                            // points are spaced by their position in the list and their times are
                            // shown as labels.
                            pointList[index].Add(new XDate(DateTime.Now), dValue);
                            this.InitListChInfo();
                            this.InitListData(pointList);
                            // Dropping the oldest point keeps each list at 720 entries, so the
                            // curve scrolls to the left at a fixed width.
                            if (pointList[index].Count > MaxListCount) //MaxListCount是当前显示的点列数量
                            {
                                pointList[index].RemoveAt(0);
                            }
                            index++;
                        }
                    }
                    // Redraws after each meter's channels have been appended.
                    zedGraphControl1.Refresh();
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// 定义添加通道
        /// </summary>
        public void DefChl()
        {
            // Changes ChlState on the shared meters, and that state decides which point lists,
            // curves and list rows exist on the next rebuild.
            foreach (Meter me in meterList)
            {
                if (me.AIData == null) continue;
                for (int i = 0; i < me.AIData.Length; i++)
                {
                    // The first 16 channels within the meter's combined analog and on/off channel
                    // count are switched on; all other channels are switched off.
                    if (i < (me.viewModMeterInfo).ChNumber + (me.viewModMeterInfo).OnOffChNumber && i < 16)
                    {
                        me.AIData[i].ChlState = true;
                        MeterCount = true;
                    }
                    else
                    {
                        me.AIData[i].ChlState = false;
                    }
                }
                // Stops after the first meter that gets an active channel, so later meters keep
                // whatever ChlState they already had.
                if (MeterCount == true)
                {
                    break;
                }
            }
        }
        #region 开始采集，暂停采集
        private void toolStart_Click(object sender, EventArgs e)
        {
            // Start and pause only switch the timer; the point lists and curves are kept, so
            // sampling resumes on the existing curves.
            toolPause.Enabled = true;
            toolStart.Enabled = false;
            timer1.Enabled = true;
            toolState.Text = m_R.GetString("Reading");
        }
        private void toolPause_Click(object sender, EventArgs e)
        {
            toolStart.Enabled = true;
            toolPause.Enabled = false;
            // With the timer stopped, no points are appended and the side list is not refreshed
            // until start is clicked.
            timer1.Enabled = false;
            toolState.Text = m_R.GetString("Pause");
        }
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Passes this form so the settings dialog can act on it. Because ShowDialog runs its
            // own message loop, the timer keeps sampling while the dialog is open.
            ParaSet paraSet = new ParaSet(Program.ProPath, meterList, this);
            paraSet.ShowDialog();
        }
        #endregion
        #region 最小化托盘事件函数
        /// <summary>
        /// 最小化托盘
        /// </summary>
        private void RealDataCurve_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the form from the taskbar and shows the tray icon;
            // notifyIcon1_Click undoes both.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                this.notifyIcon1.Visible = true; //设置图标可见
                // The first argument is the balloon timeout in milliseconds; the title and text
                // come from the current culture's resources.
                notifyIcon1.ShowBalloonTip(3, m_R.GetString("MsgTip"), m_R.GetString("MsgInfo"), System.Windows.Forms.ToolTipIcon.Info);//气泡提示
            }
        }

        #endregion

        private void RealDataCurve_Load(object sender, EventArgs e)
        {
            // Connects each route process's RemoveMeter event to the route manager, so a meter
            // removed by a communication process is also removed from the manager's list.
            foreach (DeviceService.RouteCommProc proc in DeviceService.CommProcManager.Instance.routeCommProcList)
            {
                proc.RemoveMeter += new DeCommProc.RemoveMeterFromList(Manager.RouteManager.Instance.RemoveMeter);
            }
            // The icon is shown only while the form is minimized.
            notifyIcon1.Visible = false;          //开启窗体时托盘不可见
            notifyIcon1.Click += new EventHandler(notifyIcon1_Click);
            this.SizeChanged += new EventHandler(RealDataCurve_SizeChanged);
        }


        #region 单击托盘事件函数
        /// <summary>
        /// 单击托盘打开窗体
        /// </summary>
        private void notifyIcon1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Restores a minimized window before Activate, so the form comes back at its
                // normal size.
                if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                Activate();
                notifyIcon1.Visible = false;
                // Reverses what RealDataCurve_SizeChanged did on minimize.
                ShowInTaskbar = true;
            }
            catch
            {

            }
        }

        #endregion

        #region 关闭窗体后事件处理函数
        private void RealDataCurve_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        #endregion

        #region 窗体Close事件处理函数
        private void RealDataCurve_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing goes ahead only after a Yes; any other answer cancels it.
                if (MessageBox.Show("确认退出实时采集软件?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = false;
                    // Communication is stopped before the form closes; if StopComm throws, the
                    // exception is swallowed and closing still proceeds, because Cancel is already
                    // false.
                    this._commManager.StopComm();
                }
                else
                {
                    // Cancelling keeps the form open, and the timer and communication keep
                    // running.
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
