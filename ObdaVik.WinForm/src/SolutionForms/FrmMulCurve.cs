/*
 * Shows several recorded channels from one DataTable as percentage-of-range curves on a single
 * ZedGraph pane, one page of rows at a time, with a vertical cursor whose readings go to a docked
 * FrmMulCurveChl panel. Column 0 of the table holds the X values, and columns 1..cfgCount each
 * hold one channel, matched by position to the configuration list from Manage. The constructor
 * sets up paging, opens the panel, styles the pane and then calls InitData, which slices the
 * current page and fills the per-channel lookup dictionaries. Page buttons change StartCount and
 * endCount before calling InitData again. Cursor buttons, arrow keys and mouse events move Index
 * within Xtemp and read those dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObdaVik.WinForm.Class;
using UIManage;
using ZedGraph;
using System.Drawing.Printing;
using WeifenLuo.WinFormsUI.Docking;
using Assistant;
using System.Resources;
using Model.DB.MeterCfg;
using static ObdaVik.WinForm.Class.CurveFuc;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Dockable document window that hosts the multi-channel chart; it keeps all paging, cursor and
    /// converted-data state in its own fields.
    /// </summary>
    public class FrmMulCurve : DockContent
    {
        private ToolTip toolTip1;
        private Panel panel2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStaTip;
        private ToolStrip toolStrip1;
        private ToolStripButton toolFirstPage;
        private ToolStripButton toolLeft;
        private ToolStripButton toolRight;
        private ToolStripButton toolEnd;
        private ToolStripButton toolPrint;
        private ToolStripButton toolCurveSetting;
        private ToolStripButton toolShowSet;
        private ToolStripButton toolLeftCursor;
        private ToolStripButton toolRightCorsor;
        private ToolStripLabel toolStripLabel1;
        public ZedGraphControl zedGraphSingelY;
        private SingleRectManage Manage = null;
        private GraphPane m_myPane = null;
        public string DefaultPrintT = "历史曲线趋势图";
        /// <summary>
        /// Readings at the cursor, refreshed by every cursor move and passed to the side panel's
        /// list view.
        /// </summary>
        private YVALUE values = null;

        /// <summary>
        /// One Ytemp array per channel for the page shown, in channel order; DrawCurve takes entry
        /// j for channel j+1.
        /// </summary>
        private List<Double[]> listData = new List<Double[]>();
        /// <summary>
        /// Each InitData pass builds a new pair of these per channel and appends them to the two
        /// lists below; the fields only hold the last pair.
        /// </summary>
        private Dictionary<double, double> DicData = null;
        private Dictionary<double, double> DicData2 = null;

        /// <summary>
        /// Parallel lists: entry i belongs to table column i+1 and is keyed by the page's X values.
        /// The first holds percentages and the second engineering values, which are NaN outside the
        /// in-range branch. RefreshFlatValue reads both.
        /// </summary>
        private List<Dictionary<double, double>> listDicData = new List<Dictionary<double, double>>();
        private List<Dictionary<double, double>> listDicData2 = new List<Dictionary<double, double>>();
        public MainForm m_main = null;
        public DataTable m_MyData = null;
        public FrmMulCurveChl m_frmchl = null;

        /// <summary>
        /// CurrentPageIndex starts at 1; StartCount and endCount are inclusive row indexes of the
        /// page shown. With 250 rows and a PageSize of 100, PageCount is 3 and page 3 covers rows
        /// 200..249.
        /// </summary>
        public int CurrentPageIndex = 1;
        public int StartCount = 0;
        public int endCount = Properties.Settings.Default.PageCount - 1;
        public int PageSize = Properties.Settings.Default.PageCount;
        public int PageCount = 0;
        public int PageTotalCount = 0;
        /// <summary>
        /// Channel configurations; entries are cast to ModMeDataCfgDtl for range, colour and
        /// channel number, and entry i-1 must describe table column i.
        /// </summary>
        private List<ModMeGroupDtl> m_mListcFG = null;
        private CurveMangers CurveMangers = null;
        private ResourceManager m_R = null;
        private Model.DB.HisCfg.ModMulYConfig mod = null;
        public bool CurveEventClick = true;
        public bool boolCursorLeft = false;
        /// <summary>
        /// Xtemp holds the page's X values, and Index points into it. Xtime holds column 0 for
        /// every row. Y is the whole converted column of the channel being processed, and Ytemp and
        /// Yseg are its page slices.
        /// </summary>
        private double[] Xtemp = null;
        private double[] Y = null;
        private double[] Ytemp = null;
        private double[] Yseg = null;
        private double[] Xtime = null;
        /// <summary>
        /// Cursor position in Xtemp; CursorLeft and CursorRight wrap it around at both ends.
        /// </summary>
        private int Index = 0;
        /// <summary>
        /// Number of channels drawn. InitData reads columns 1..cfgCount and mList[0..cfgCount-1],
        /// so both the table and the list need at least that many.
        /// </summary>
        private int cfgCount = 0;
        /// <summary>
        /// Toggled by each double click; while true, mouse moves no longer drag the cursor.
        /// </summary>
        private bool boolMouseDoubleClick = false;
        /// <summary>
        /// Tolerance as a fraction of the range span. With DL = 0 and DH = 200 it is 9.2, so 209.2
        /// still converts to a percentage but 209.3 becomes OverRangeH.
        /// </summary>
        private float AboutFloat = 0.046f;
        private PointF lastPoint = new PointF();
        /// <summary>
        /// Replaced in the constructor and in InitCurve by the inverse of the chart fill colour, so
        /// the cursor line contrasts with the background; a black fill gives a white line.
        /// </summary>
        Pen pen = new Pen(Color.White, 2);
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters. Controls must exist before LoadResource sets their text, and Manage
        /// and m_MyData before InitPageSet. InitCurve fills m_mListcFG and cfgCount before InitData
        /// reads them. The CursorRight call inside InitCurve returns at once here, because Xtemp
        /// stays null until InitData runs.
        /// </summary>
        public FrmMulCurve(MainForm mf, SingleRectManage _Manage, DataTable dt)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmMulCurve));
            LoadResource();

            Manage = _Manage;
            m_main = mf;
            m_MyData = dt;
            
            InitPageSet();
            this.CurveMangers = new CurveMangers(Manage);

            m_myPane = zedGraphSingelY.GraphPane;
            ShowChl();
            InitCurve();
            InitData(m_mListcFG);
            Color c = zedGraphSingelY.GraphPane.Chart.Fill.Color;
            pen = new Pen(Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B), 2);

            // Closing only hides the window, and it stays in the document area without a close
            // button.
            this.HideOnClose = true;
            this.DockHandler.AllowEndUserDocking = false;
            this.DockHandler.HideOnClose = true;
            this.DockHandler.CloseButton = false;
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
       
        }
        /// <summary>
        /// Disposes any earlier panel before docking a new one on the right of the main dock panel.
        /// The cursor methods write to m_frmchl, so this must run before any cursor move.
        /// </summary>
        public void ShowChl()
        {
            if(m_frmchl!=null)
            {
                m_frmchl.Dispose();
            }
            m_frmchl = new FrmMulCurveChl(Manage, this);
            m_frmchl.Show(m_main.DockPanelMain, DockState.DockRight);
        }
        /// <summary>
        /// Reloads the channel list and count and restyles the pane. It does not rebuild the
        /// curves; InitData does that.
        /// </summary>
        public void InitCurve()
        {
            m_mListcFG = Manage.GetMulFilecfgFileInfo();//获取所有cfg信息
            cfgCount = Manage.GetMulListCfgCount();
            InitGraph();
            InitChart();
            Color c = zedGraphSingelY.GraphPane.Chart.Fill.Color;
            pen = new Pen(Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B), 2);
            // Advances Index by one and draws the cursor, but only once Xtemp exists.
            CursorRight();
        }
        /// <summary>
        /// 初始化分页属性
        /// </summary>
        public void InitPageSet()
        {
            // Computes page bounds and page count from the row count; it must run before InitData,
            // whose array sizes depend on StartCount and endCount.
            StartCount = 0;
            endCount = ObdaVik.WinForm.Properties.Settings.Default.PageCount - 1;
            // One screen (FrmMulSet's ViewModel 1) shows all records on one page.
            if (Manage.MulInfo.ViewModel == 1)
            {
                // Math.Max keeps PageSize at least 1, so the division and modulo below never
                // divide by zero when the table is empty.
                PageSize = Math.Max(1, m_MyData.Rows.Count);
                endCount = PageSize - 1;
            }
            PageTotalCount = m_MyData.Rows.Count;           //总记录数
            // Integer division plus one for a remainder gives the ceiling: 250 / 100 = 2,
            // remainder 50, so PageCount is 3. An empty table gives 0.
            PageCount = PageTotalCount / PageSize;          //总页数
            if (PageTotalCount % PageSize > 0)            //如果有余数，则＋1作为总页数
                PageCount++;
            // A single page disables all four page buttons. In the multi-page case, next and end
            // keep whatever state they already had.
            if (PageCount == 1)                           //如果只有一页，则禁用按钮
            {
                this.toolFirstPage.Enabled = false;
                this.toolLeft.Enabled = false;
                this.toolRight.Enabled = false;
                this.toolEnd.Enabled = false;
            }
            this.CurrentPageIndex = 1;                      //当前页等于第一页
            // On the first page, first and previous are disabled whatever the count.
            this.toolFirstPage.Enabled = false;
            this.toolLeft.Enabled = false;
            this.toolStripLabel1.Text = "第1页 共" + this.PageCount + "页";        //显示当前页码
          
        }
        /// <summary>
        /// Replaces the designer's texts with strings from this form's resources.
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_R.GetString("MulCurve");//曲线
            this.toolEnd.Text = m_R.GetString("toolEnd");//尾页
            this.toolFirstPage.Text = m_R.GetString("toolFirstPage");//首页
            this.toolLeft.Text = m_R.GetString("toolLeft");//上一页
            this.toolRight.Text = m_R.GetString("toolRight");//下一页
            this.toolPrint.Text = m_R.GetString("toolPrint");
            this.toolCurveSetting.Text = m_R.GetString("toolCurveSetting");
            this.toolStaTip.Text = m_R.GetString("toolStaTip");
            this.toolLeftCursor.Text = m_R.GetString("toolLeftCursor");
            this.toolRightCorsor.Text = m_R.GetString("toolRightCorsor");

        }
       /// <summary>
       /// Styles the pane from the multi-file configuration. The Y scale is fixed at -5..105
       /// because every curve is a percentage of its channel range.
       /// </summary>
       public void InitGraph()
       {
           mod = Manage.GetMulFileConfig();
           m_myPane.YAxis.Scale.Min = -5;//设置百分比值
           m_myPane.YAxis.Scale.Max = 100 + 5;
           // ShowGrid equal to 0 turns the major grid on for both axes.
           m_myPane.YAxis.MajorGrid.IsVisible = mod.ShowGrid == 0 ? true : false;
           m_myPane.XAxis.MajorGrid.IsVisible = mod.ShowGrid == 0 ? true : false;
           // The Y major step comes from the configuration, while the X step stays automatic.
           m_myPane.YAxis.Scale.MajorStep = mod.YGrid;//设置纵坐标刻度
           m_myPane.XAxis.MinorGrid.IsVisible = false;
           m_myPane.YAxis.MinorGrid.IsVisible = false;
           m_myPane.XAxis.Scale.MajorStepAuto = true;//自动调整X轴
           m_myPane.XAxis.Title.Text = m_R.GetString("lbtime");//设置X轴
           m_myPane.YAxis.Title.Text = m_R.GetString("lbPercent");//设置Y轴
           // 设置chart的背景色
           m_myPane.Chart.Fill = new Fill(Color.FromArgb(mod.BackColor), Color.FromArgb(mod.BackColor), 45.0f);
           m_myPane.XAxis.Title.FontSpec.Size = 9;
           m_myPane.YAxis.Title.FontSpec.Size = 9;
           // X values are seconds from each file's start (the cursor reads them so): a linear axis.
           m_myPane.XAxis.Type = AxisType.Linear;//设置X坐标为时间型                  
           m_myPane.XAxis.MajorGrid.Color = Color.FromArgb(mod.GridColor); //网格线颜色
           m_myPane.YAxis.MajorGrid.Color = Color.FromArgb(mod.GridColor); //为左边 
           m_myPane.XAxis.Title.FontSpec.Size =9;//设置横坐标字体大小
           m_myPane.YAxis.Title.FontSpec.Size = 9;//设置纵坐标字体大小
           m_myPane.XAxis.Scale.FontSpec.Size =9;//设置横坐标刻度字体大小
           m_myPane.YAxis.Scale.FontSpec.Size = 9;//设置纵坐标刻度字体大小

           // The title stays visible but empty; toolPrint_Click clears it again after a preview.
           m_myPane.Title.IsVisible = true;
           m_myPane.Title.Text = "";
           m_myPane.Legend.FontSpec.Size = 9;
           m_myPane.Legend.Border.IsVisible = false;
           m_myPane.YAxis.MajorGrid.IsZeroLine = false;
           zedGraphSingelY.Refresh();
           
       }
       /// <summary>
       /// Leaves only horizontal drag-zoom active: vertical zoom, both pans and wheel zoom are
       /// switched off.
       /// </summary>
       public void InitChart()
       {
           zedGraphSingelY.IsShowContextMenu = true;
           // Each time the context menu is built, the shared PrintDocument gets this controller
           // for the menu's print command.
           zedGraphSingelY.ContextMenuBuilder += (g, menu, p, state) => g.PrintDocument.PrintController = new QuadaNix.PagePrintController();
           zedGraphSingelY.IsEnableVZoom = false;
           zedGraphSingelY.IsSynchronizeXAxes = true;
           zedGraphSingelY.IsEnableVPan = false;
           zedGraphSingelY.IsEnableHPan = false;
           zedGraphSingelY.IsEnableWheelZoom = false;
           zedGraphSingelY.PanModifierKeys = Keys.Control;
           zedGraphSingelY.Cursor = Cursors.Arrow;
       }
        /// <summary>
        /// Refresh repaints the control, which erases the previous line. The new line is then drawn
        /// straight onto the control's surface from chart bottom to top at p.X. It is not part of
        /// the pane, so any later repaint removes it. Points left or right of the chart rectangle
        /// draw nothing.
        /// </summary>
        private void DrawReversibleLine(PointF p)
        {
            zedGraphSingelY.Refresh();
            float x = p.X;
            if (x < Convert.ToInt32(zedGraphSingelY.GraphPane.Chart.Rect.Left))  //坐标轴的左边
            {
                return;
            }
            if (x > Convert.ToInt32(zedGraphSingelY.GraphPane.Chart.Rect.Right)) //坐标轴的右边                    
            {
                return;
            }
            Graphics g = this.zedGraphSingelY.CreateGraphics();          
            
            g.DrawLine(pen, new PointF(p.X, zedGraphSingelY.GraphPane.Chart.Rect.Bottom), new PointF(p.X, zedGraphSingelY.GraphPane.Chart.Rect.Top));
        }
        /// <summary>
        /// Looks up each channel's value at one X key. The lookup is an exact double match, and the
        /// callers round dtime to a whole number first. Any exception returns null, which the
        /// callers pass on to the panel.
        /// </summary>
        public YVALUE RefreshFlatValue(double Xtime)
        {
            try
            {
                YVALUE Value = new YVALUE();
                Double[] d = new double[m_mListcFG.Count];
                Double[] dseg = new double[m_mListcFG.Count];
                // When a channel lacks the key, every entry is set to NaN. Channels after it that
                // do have the key still write their own values afterwards.
                for (int i = 0; i < listDicData.Count; i++)//根据x轴数据获取每个通道的数据
                {
                    if (listDicData[i].Keys.Contains(Xtime))
                    {
                        d[i] = Double.Parse(listDicData[i][Xtime].ToString());
                        dseg[i] = Double.Parse(listDicData2[i][Xtime].ToString());
                    }
                    else
                    {
                        for (int j = 0; j < d.Length; j++)
                        {
                            d[j] = Double.NaN;
                            dseg[j] = Double.NaN;
                        }
                    }
                }
                Value.Y = d;
                Value.Yseg = dseg;
                return Value;

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Rebuilds every curve for the rows StartCount..endCount. Each channel's column is
        /// converted to percentages with over-range markers, the page is sliced out, the lookup
        /// dictionaries are filled and the curves are drawn.
        /// </summary>
        public void InitData(List<ModMeGroupDtl> mList)
        {
            GraphClear(zedGraphSingelY);
            InitXtemp();
            listDicData.Clear();
            listDicData2.Clear();
            if (DicData != null)
            {
                DicData.Clear();
            }

            if (DicData2 != null)
            {
                DicData2.Clear();
            }
            if (listData != null)
            {
                listData.Clear();
            }
            
            // Xtemp's length is the smaller of the row count and the page length. With 250 rows on
            // page 3 (StartCount 200, endCount 249), it copies 50 values from rows 200..249.
            Array.Copy(Xtime, StartCount, Xtemp, 0, Xtemp.Length);
            // The X axis spans exactly the page's first and last X value.
            m_myPane.XAxis.Scale.Min = Xtemp[0];//横坐标最小值
            m_myPane.XAxis.Scale.Max = Xtemp[Xtemp.Length - 1];//横坐标最大值
            // Allocated once and reused across channels; every row is written again on each
            // channel pass.
            Double[] Yseg1 = new Double[m_MyData.Rows.Count];
            Double d;
            double DH, DL;
            // i is both the table column and the 1-based position in mList.
            for (int i = 1; i <= cfgCount; i++)//遍历每一个通道总数
            {
                InitY();
                DicData = new Dictionary<double, double>();
                DicData2 = new Dictionary<double, double>();
                for (int k = 0; k < m_MyData.Rows.Count; k++)
                {
                    // An empty cell gives NaN in both arrays.
                    if (m_MyData.Rows[k][i].ToString() == "")
                    {
                        Y[k] = Double.NaN;
                        Yseg1[k] = Double.NaN;
                    }
                    else
                    {
                        Yseg1[k] = Double.NaN;
                        // Parsing uses the current culture, and a non-numeric cell throws out of
                        // InitData.
                        d = Double.Parse(m_MyData.Rows[k][i].ToString());
                        DH = ((ModMeDataCfgDtl)mList[i - 1]).ChlRangeH;
                        DL = ((ModMeDataCfgDtl)mList[i - 1]).ChlRangeL;
                        // With an inverted range (DH below DL), the comparisons swap, so values
                        // beyond DH on its side get OverRangeH. The same formula still maps DL to
                        // 0 and DH to 100.
                        if (DH < DL)
                        {
                            // Values beyond a bound by more than the tolerance become the
                            // OverRange markers. BREAK values are excluded here and handled below.
                            if (d < DH - AboutFloat * Math.Abs(DH - DL) && d != StaticMember.BREAK)
                            {
                                Y[k] = OverRange.OverRangeH;
                            }
                            else if (d > DL + AboutFloat * Math.Abs(DH - DL) && d != StaticMember.BREAK)
                            {
                                Y[k] = OverRange.OverRangeL;
                            }
                            else if (d == StaticMember.BREAK)//switch状态不计入上下限判断
                            {
                                Y[k] = Double.NaN;
                            }
                            else
                            {
                                // Percentage of range, e.g. DL = 0, DH = 200, d = 50 gives 25.
                                // Yseg1 holds the value converted back to engineering units and is
                                // NaN unless this in-range branch sets it.
                                Y[k] = 100 * (d - DL) / (DH - DL);
                                Yseg1[k] = Y[k] * (DH - DL) / 100 + DL;
                            }
                        }
                        else
                        {
                            // With DH equal to DL the tolerance is 0. Any other value is then over
                            // range, and d equal to both gives 0/0, which is NaN.
                            if (d > DH + AboutFloat * Math.Abs(DH - DL) && d != StaticMember.BREAK)
                            {
                                Y[k] = OverRange.OverRangeH;
                            }
                            else if (d < DL - AboutFloat * Math.Abs(DH - DL) && d != StaticMember.BREAK)
                            {
                                Y[k] = OverRange.OverRangeL;
                            }
                            else if (d == StaticMember.BREAK)//switch状态不计入上下限判断
                            {
                                Y[k] = Double.NaN;
                            }
                            else
                            {
                                Y[k] = 100 * (d - DL) / (DH - DL);
                                Yseg1[k] = Y[k] * (DH - DL) / 100 + DL;
                            }
                        }
                    }
                }

                // Slices the page out of the whole-column arrays, starting at StartCount.
                Array.Copy(Y, StartCount, Ytemp, 0, Ytemp.Length);//复制数组
                Array.Copy(Yseg1, StartCount, Yseg, 0, Yseg.Length);//复制数组
                for (int k = 0; k < Ytemp.Length; k++)
                {
                    // Dictionary.Add throws if two rows on the page share an X value.
                    DicData.Add(Xtemp[k], Ytemp[k]);
                    DicData2.Add(Xtemp[k], Yseg[k]);
                }
                // InitY allocates new arrays for every channel, so the entries added here do not
                // share storage.
                listData.Add(Ytemp);
                listDicData2.Add(DicData2);
                listDicData.Add(DicData);
            }
            DrawCurve(mList, listData);
            zedGraphSingelY.Refresh();
        }
        
        /// <summary>
        /// Adds one curve per channel, taking mList[j] for the label and colour and listData[j] for
        /// the values. ChlColor is parsed as an integer ARGB value.
        /// </summary>
        public void DrawCurve(List<ModMeGroupDtl> mList, List<Double[]> listData)
        {
            LineItem[] myCurves = new LineItem[cfgCount];
            for (int j = 0; j < cfgCount; j++)
            {
                myCurves[j] = m_myPane.AddCurve(mList[j].RecName + "，" + mList[j].FileName + "，" + m_R.GetString("ListChl") + ((ModMeDataCfgDtl)mList[j]).HisChlNum + "，" + mList[j].StartTime.ToString() + "~" + mList[j].StartTime.AddHours(Manage.MulInfo.TimeSpan),
                  Xtemp, listData[j], Color.FromArgb(int.Parse(((ModMeDataCfgDtl)mList[j]).ChlColor)), SymbolType.Square);//e.g. "d013@Line_1.cfg，通道号：12，2014-09-04 12:01:01~2014-09-04 13:01:01"
                myCurves[j].Symbol.Fill = new Fill(Color.White);
                myCurves[j].Symbol.Size = 5;
                myCurves[j].Line.Width = 1;
                myCurves[j].Line.IsSmooth = false;
                zedGraphSingelY.Refresh();
                zedGraphSingelY.AxisChange();
            }
        }
        /// <summary>
        /// The page length is capped at the row count; with 30 rows and a PageSize of 100, Xtemp
        /// gets 30 slots. Xtime parses column 0 of every row.
        /// </summary>
        public void InitXtemp()
        {
            if (m_MyData.Rows.Count < endCount - StartCount + 1)
            {
                Xtemp = new double[m_MyData.Rows.Count];//复制横坐标数值
            }
            else
            {
                Xtemp = new double[endCount - StartCount + 1];//复制横坐标数值
            }
            
            Xtime = new double[m_MyData.Rows.Count];
            for (int i = 0; i < m_MyData.Rows.Count; i++)//x轴数据源
            {
                Xtime[i] = Double.Parse(m_MyData.Rows[i][0].ToString());
            }
        }
        /// <summary>
        /// Removes all curves and drawn objects from the pane before InitData adds the new ones.
        /// </summary>
        public void GraphClear(ZedGraphControl zgc)
        {
           
            zgc.GraphPane.CurveList.Clear();
            zgc.GraphPane.GraphObjList.Clear();
        }
        /// <summary>
        /// Sizes Y for all rows and Ytemp/Yseg for the page, using the same cap as InitXtemp, so
        /// the copies in InitData line up.
        /// </summary>
        public void InitY()
        {
            Y = new double[m_MyData.Rows.Count];
            if (m_MyData.Rows.Count < endCount - StartCount + 1)
            {

                Ytemp = new double[m_MyData.Rows.Count];
                Yseg = new double[m_MyData.Rows.Count];
            }
            else
            {

                Ytemp = new double[endCount - StartCount + 1];//复制纵坐标数值
                Yseg = new double[endCount - StartCount + 1];//复制纵坐标数值
            }
        }

        /// <summary>
        /// Keeps the panel filling the form below the tool strip.
        /// </summary>
        private void Curve_Resize(object sender, EventArgs e)
        {
            panel2.Height = this.Height - toolStrip1.Height;//图形显示控件大小
            panel2.Width = this.Width;
            Invalidate();      
        }
        /// <summary>
        /// Sizes the chart to the panel minus the heights of the tool strip and status strip.
        /// </summary>
        private void panel2_Resize(object sender, EventArgs e)
        {
            Invalidate(); 
            this.zedGraphSingelY.Height = panel2.Height - toolStrip1.Height - statusStrip1.Height;//参见面板大小
            this.zedGraphSingelY.Width = panel2.Width;
        }
      
       
        /// <summary>
        /// Drops ZedGraph's zoom history, so zooming out on a new page cannot restore the axis
        /// ranges of the old one.
        /// </summary>
        private void ClearCurveState()
        {
            zedGraphSingelY.GraphPane.ZoomStack.Clear();
        }

        /// <summary>
        /// Refuses when no printer is installed. Otherwise it opens FrmSetCurveT with this form and
        /// shows ZedGraph's print preview only if that dialog returns OK.
        /// </summary>
        private void toolPrint_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count <= 0)
            {
                MessageBox.Show("请检查打印机是否安装。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FrmSetCurveT ft = new FrmSetCurveT(this);
            if (ft.ShowDialog() == DialogResult.OK)
            {
                // As in FrmCurve: the preview and the right-click 打印… share ZedGraph's one PrintDocument,
                // on which Mono leaves the last controller, so the preview starts again from the standard
                // one (the print from the one that draws Mono's pages in the preview's size).
                zedGraphSingelY.PrintDocument.PrintController = new StandardPrintController();
                zedGraphSingelY.DoPrintPreview();
            }
            // The title is cleared whether or not the dialog was confirmed.
            zedGraphSingelY.GraphPane.Title.Text = "";
            zedGraphSingelY.Refresh();
        }
    
        /// <summary>
        /// Returns to rows 0..PageSize-1, or to all rows when there are fewer; with no rows the
        /// bounds stay unchanged.
        /// </summary>
        private void toolFirstPage_Click(object sender, EventArgs e)
        {
            if (PageTotalCount > 0)
            {
                this.CurrentPageIndex = 1;
                this.StartCount = 0;
                if (PageTotalCount < PageSize)
                    this.endCount = PageTotalCount - 1;
                else
                    this.endCount = PageSize - 1;
            }

            toolFirstPage.Enabled = false;
            toolLeft.Enabled = false;
            toolRight.Enabled = true;
            toolEnd.Enabled = true;
            ClearCurveState();
            this.toolStripLabel1.Text = "第1页 共" + this.PageCount + "页";         //显示当前页码
            InitData(m_mListcFG);
        }
        /// <summary>
        /// Going from page 3 to page 2 with a PageSize of 100 gives rows 100..199. If the index
        /// drops to 0, the bounds stay as they were and the label shows page 0.
        /// </summary>
        private void toolLeft_Click(object sender, EventArgs e)
        {
            this.CurrentPageIndex--;

            if (CurrentPageIndex > 0)
            {
                this.StartCount = (CurrentPageIndex - 1) * PageSize;
                this.endCount = StartCount + PageSize - 1;
                if (CurrentPageIndex == 1)
                {
                    toolFirstPage.Enabled = false;
                    toolLeft.Enabled = false;
                    toolRight.Enabled = true;
                    toolEnd.Enabled = true;
                }
            }
            else
            {
                toolFirstPage.Enabled = false;
                toolLeft.Enabled = false;
                toolRight.Enabled = true;
                toolEnd.Enabled = true;
            }
            toolRight.Enabled = true;
            toolEnd.Enabled = true;
            ClearCurveState();
            this.toolStripLabel1.Text = "第" + CurrentPageIndex + "页 共" + PageCount + "页";
            InitData(m_mListcFG);
        }
        /// <summary>
        /// With 250 rows, going from page 2 to page 3 fails the check against PageCount 3, so the
        /// last-page branch gives rows 200..249 and disables next and end.
        /// </summary>
        private void toolRight_Click(object sender, EventArgs e)
        {
            //曲线下一页
            this.CurrentPageIndex++;

            // Pages before the last always get a full PageSize of rows.
            if (CurrentPageIndex < this.PageCount)
            {
                StartCount = (CurrentPageIndex - 1) * PageSize;
                endCount = StartCount + PageSize - 1;                
            }
            else
            {
                toolRight.Enabled = false;
                toolEnd.Enabled = false;
                StartCount = (CurrentPageIndex - 1) * PageSize;
                endCount = PageTotalCount - 1;
            }
            toolFirstPage.Enabled = true;
            toolLeft.Enabled = true;
            ClearCurveState();
            this.toolStripLabel1.Text = "第" + CurrentPageIndex + "页 共" + PageCount + "页";
            InitData(m_mListcFG);
        }
        /// <summary>
        /// Jumps to the last page, which ends at the final row however short it is.
        /// </summary>
        private void toolEnd_Click(object sender, EventArgs e)
        {
            this.CurrentPageIndex = this.PageCount;

            StartCount = (CurrentPageIndex - 1) * PageSize;
            endCount = PageTotalCount - 1;
          
            toolFirstPage.Enabled = true;
            toolLeft.Enabled = true;
            toolRight.Enabled = false;
            toolEnd.Enabled = false;
            ClearCurveState();
            this.toolStripLabel1.Text = "第" + PageCount + "页 共" + PageCount + "页";//显示当前页码
            InitData(m_mListcFG);
        }

        /// <summary>
        /// Opens FrmMulFileInfo modally with this form and Manage, as toolCurveSetting_Click does.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FrmMulFileInfo ff = new FrmMulFileInfo(this, Manage);
            ff.ShowDialog();
        }

        private void toolCurveSetting_Click(object sender, EventArgs e)
        {
            FrmMulFileInfo ff = new FrmMulFileInfo(this, Manage);
            ff.ShowDialog();
        }

        /// <summary>
        /// After OK, InitCurve reloads the channel list and restyles the pane. InitPageSet is not
        /// run here, so PageSize and the page bounds stay as they were.
        /// </summary>
        private void toolShowSet_Click(object sender, EventArgs e)
        {
            FrmMulSet fms = new FrmMulSet(Manage);
            if (fms.ShowDialog() == DialogResult.OK)
            {
                InitCurve();
            }
        }

        private void toolLeftCursor_Click(object sender, EventArgs e)
        {
            CursorLeft();
        }
        /// <summary>
        /// Moves the cursor one sample left, wrapping from the first sample to the last.
        /// </summary>
        private void CursorLeft()
        {
            //光标左移
            Index--;
            if (Index < 0)
            {
                Index = Xtemp.Length - 1;
            }

            if (lastPoint.X >= 0)
                DrawReversibleLine(lastPoint);           

            // Only the pixel X is used by DrawReversibleLine; the Y argument is a fixed value.
            PointF p = m_myPane.GeneralTransform(Xtemp[Index], 402.3456115722656f, CoordType.AxisXYScale);
            DrawReversibleLine(p);
            if (m_myPane != null)
            {
                double x, y;
                // Converts the pixel back to an X value, then rounds it to a whole number by
                // formatting with f0 and parsing the result, so it can match a dictionary key.
                m_myPane.ReverseTransform(p, out x, out y);
                double dtime = Convert.ToDouble(x.ToString("f0"));
                // When the sample lies outside the current axis range, for example after a zoom,
                // the panel is not updated.
                if (dtime > m_myPane.XAxis.Scale.Max || dtime < m_myPane.XAxis.Scale.Min)
                {
                    return;
                }
                values = RefreshFlatValue(dtime);
                // The label shows the rounded X value between the lbSpan and lbSecond resource
                // strings.
                m_frmchl.lbTime.Text = m_R.GetString("lbSpan") + dtime + m_R.GetString("lbSecond");
                m_frmchl.InitFlatListView(values);
                m_frmchl.splitContainer1.Refresh();
            }
        }
        /// <summary>
        /// Moves the cursor one sample right, wrapping from the last sample to the first. It does
        /// nothing before InitData has filled Xtemp.
        /// </summary>
        private void CursorRight()
        {
            if (Xtemp == null)
            {
                return;
            }
            Index++;
            if (Index > Xtemp.Length - 1)
            {
                Index = 0;
            }

            if (lastPoint.X >= 0)
                DrawReversibleLine(lastPoint);           

            PointF p = m_myPane.GeneralTransform(Xtemp[Index], 402.3456115722656f, CoordType.AxisXYScale);
            DrawReversibleLine(p);
            if (m_myPane != null)
            {
                double x, y;
                m_myPane.ReverseTransform(p, out x, out y);
                double dtime = Convert.ToDouble(x.ToString("f0"));
                if (dtime > m_myPane.XAxis.Scale.Max || dtime < m_myPane.XAxis.Scale.Min)
                {          
                    return;
                }
                values = RefreshFlatValue(dtime);
                m_frmchl.lbTime.Text = m_R.GetString("lbSpan") + dtime + m_R.GetString("lbSecond");
                m_frmchl.InitFlatListView(values);
                m_frmchl.splitContainer1.Refresh();
            }
        }
        private void toolRightCorsor_Click(object sender, EventArgs e)
        {
            CursorRight();        
        }
        /// <summary>
        /// Left and Right move the cursor, and the key still goes to the base method, so its usual
        /// handling runs as well.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)//左右方向键
        {
            switch (keyData)
            {
                //光标左移
                case Keys.Left:
                    CursorLeft();
                    break;

                //光标右移
                case Keys.Right:
                    CursorRight();
                    break;
            
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// 获取鼠标所在的坐标轴点
        /// </summary>
        /// <param name="Xtemp"></param>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public static int GetIndex(double[] Xtemp, double xValue)
        {
            int index = 0;
            double dispValue = Math.Abs(xValue - Xtemp[0]);
            for (int i = 1; i < Xtemp.Length; i++)
            {
                if (Math.Abs(xValue - Xtemp[i]) < dispValue)
                {
                    dispValue = Math.Abs(xValue - Xtemp[i]);
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Each double click flips the freeze flag that zedGraphSingelY_MouseMoveEvent checks.
        /// </summary>
        private void zedGraphSingelY_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (boolMouseDoubleClick)
            {
                boolMouseDoubleClick = false;
            }
            else
            {
                boolMouseDoubleClick = true;
            }
        }      
        /// <summary>
        /// Unless frozen by a double click, snaps the cursor to the sample nearest the mouse and
        /// updates the panel. Returning false lets ZedGraph carry on with its own mouse handling,
        /// such as drag-zoom.
        /// </summary>
        private bool zedGraphSingelY_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (!boolMouseDoubleClick)
            {
                PointF p = new PointF(float.Parse(e.X.ToString()), float.Parse(e.Y.ToString()));
                double x, y;
                m_myPane.ReverseTransform(p, out x, out y);
                Index = GetIndex(Xtemp, x);
                PointF TempP = m_myPane.GeneralTransform(Xtemp[Index], 402.3456115722656f, CoordType.AxisXYScale);
                DrawReversibleLine(TempP);
                if (m_myPane != null)
                {
                    m_myPane.ReverseTransform(TempP, out x, out y);
                    double dtime = Convert.ToDouble(x.ToString("f0"));
                    values = RefreshFlatValue(dtime);
                    m_frmchl.lbTime.Text = m_R.GetString("lbSpan")+ dtime + m_R.GetString("lbSecond");
                    m_frmchl.InitFlatListView(values);
                    m_frmchl.splitContainer1.Refresh();
                }
            }
            return false;
        }
        /// <summary>
        /// Snaps the cursor to the nearest sample as a move does, but without the freeze check or
        /// the axis-range check.
        /// </summary>
        private bool zedGraphSingelY_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            PointF p = new PointF(float.Parse(e.X.ToString()), float.Parse(e.Y.ToString()));
            double x, y;
            m_myPane.ReverseTransform(p, out x, out y);
            Index = GetIndex(Xtemp, x);
            PointF TempP = m_myPane.GeneralTransform(Xtemp[Index], 402.3456115722656f, CoordType.AxisXYScale);
            DrawReversibleLine(TempP);
            if (m_myPane != null)
            {
                m_myPane.ReverseTransform(TempP, out x, out y);
                double dtime = Convert.ToDouble(x.ToString("f0"));
                values = RefreshFlatValue(dtime);
                m_frmchl.lbTime.Text = m_R.GetString("lbSpan") + dtime + m_R.GetString("lbSecond");
                m_frmchl.InitFlatListView(values);
                m_frmchl.splitContainer1.Refresh();
            }
            return false ;
        }
        /// <summary>
        /// After repainting, CursorLeft moves Index one sample left of where the mouse down or move
        /// left it.
        /// </summary>
        private bool zedGraphSingelY_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            zedGraphSingelY.Refresh();
            CursorLeft();
            return false;
        }

        /// <summary>
        /// Disposes the object returned by toopTip() when focus or the mouse leaves the chart.
        /// </summary>
        private void zedGraphSingelY_Leave(object sender, EventArgs e)
        {
            zedGraphSingelY.toopTip().Dispose();
        }

        private void zedGraphSingelY_MouseLeave(object sender, EventArgs e)
        {
            zedGraphSingelY.toopTip().Dispose();
        }

        /// <summary>
        /// Releases the designer's component container, which owns toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. toolShowSet, toolLeftCursor and toolRightCorsor are created hidden. The
        /// chart's mouse events and the two resize handlers are wired here, and the resource images
        /// are loaded by control name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMulCurve));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.zedGraphSingelY = new ZedGraph.ZedGraphControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolShowSet = new System.Windows.Forms.ToolStripButton();
            this.toolCurveSetting = new System.Windows.Forms.ToolStripButton();
            this.toolFirstPage = new System.Windows.Forms.ToolStripButton();
            this.toolLeft = new System.Windows.Forms.ToolStripButton();
            this.toolRight = new System.Windows.Forms.ToolStripButton();
            this.toolEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolLeftCursor = new System.Windows.Forms.ToolStripButton();
            this.toolRightCorsor = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStaTip = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.zedGraphSingelY);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Controls.Add(this.statusStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1162, 615);
            this.panel2.TabIndex = 7;
            this.panel2.Resize += new System.EventHandler(this.panel2_Resize);
            // 
            // zedGraphSingelY
            // 
            this.zedGraphSingelY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphSingelY.Location = new System.Drawing.Point(0, 25);
            this.zedGraphSingelY.Name = "zedGraphSingelY";
            this.zedGraphSingelY.ScrollGrace = 0D;
            this.zedGraphSingelY.ScrollMaxX = 0D;
            this.zedGraphSingelY.ScrollMaxY = 0D;
            this.zedGraphSingelY.ScrollMaxY2 = 0D;
            this.zedGraphSingelY.ScrollMinX = 0D;
            this.zedGraphSingelY.ScrollMinY = 0D;
            this.zedGraphSingelY.ScrollMinY2 = 0D;
            this.zedGraphSingelY.Size = new System.Drawing.Size(1158, 564);
            this.zedGraphSingelY.TabIndex = 11;
            this.zedGraphSingelY.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphSingelY_MouseDownEvent);
            this.zedGraphSingelY.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphSingelY_MouseUpEvent);
            this.zedGraphSingelY.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphSingelY_MouseMoveEvent);
            this.zedGraphSingelY.Leave += new System.EventHandler(this.zedGraphSingelY_Leave);
            this.zedGraphSingelY.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.zedGraphSingelY_MouseDoubleClick);
            this.zedGraphSingelY.MouseLeave += new System.EventHandler(this.zedGraphSingelY_MouseLeave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolShowSet,
            this.toolCurveSetting,
            this.toolFirstPage,
            this.toolLeft,
            this.toolRight,
            this.toolEnd,
            this.toolStripLabel1,
            this.toolPrint,
            this.toolLeftCursor,
            this.toolRightCorsor});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1158, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolShowSet
            // 
            this.toolShowSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolShowSet.Image = ((System.Drawing.Image)(resources.GetObject("toolShowSet.Image")));
            this.toolShowSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolShowSet.Name = "toolShowSet";
            this.toolShowSet.Size = new System.Drawing.Size(23, 22);
            this.toolShowSet.Text = "显示设置";
            this.toolShowSet.Visible = false;
            this.toolShowSet.Click += new System.EventHandler(this.toolShowSet_Click);
            // 
            // toolCurveSetting
            // 
            this.toolCurveSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCurveSetting.Image = ((System.Drawing.Image)(resources.GetObject("toolCurveSetting.Image")));
            this.toolCurveSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCurveSetting.Name = "toolCurveSetting";
            this.toolCurveSetting.Size = new System.Drawing.Size(23, 22);
            this.toolCurveSetting.Text = "曲线设置";
            this.toolCurveSetting.Click += new System.EventHandler(this.toolCurveSetting_Click);
            // 
            // toolFirstPage
            // 
            this.toolFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("toolFirstPage.Image")));
            this.toolFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFirstPage.Name = "toolFirstPage";
            this.toolFirstPage.Size = new System.Drawing.Size(23, 22);
            this.toolFirstPage.Text = "首页";
            this.toolFirstPage.Click += new System.EventHandler(this.toolFirstPage_Click);
            // 
            // toolLeft
            // 
            this.toolLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLeft.Image = ((System.Drawing.Image)(resources.GetObject("toolLeft.Image")));
            this.toolLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLeft.Name = "toolLeft";
            this.toolLeft.Size = new System.Drawing.Size(23, 22);
            this.toolLeft.Text = "上一页";
            this.toolLeft.Click += new System.EventHandler(this.toolLeft_Click);
            // 
            // toolRight
            // 
            this.toolRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRight.Image = ((System.Drawing.Image)(resources.GetObject("toolRight.Image")));
            this.toolRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRight.Name = "toolRight";
            this.toolRight.Size = new System.Drawing.Size(23, 22);
            this.toolRight.Text = "下一页";
            this.toolRight.Click += new System.EventHandler(this.toolRight_Click);
            // 
            // toolEnd
            // 
            this.toolEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEnd.Image = ((System.Drawing.Image)(resources.GetObject("toolEnd.Image")));
            this.toolEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEnd.Name = "toolEnd";
            this.toolEnd.Size = new System.Drawing.Size(23, 22);
            this.toolEnd.Text = "尾页";
            this.toolEnd.Click += new System.EventHandler(this.toolEnd_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabel1.Text = "第1页 共1页";
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(23, 22);
            this.toolPrint.Text = "打印";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolLeftCursor
            // 
            this.toolLeftCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLeftCursor.Image = ((System.Drawing.Image)(resources.GetObject("toolLeftCursor.Image")));
            this.toolLeftCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLeftCursor.Name = "toolLeftCursor";
            this.toolLeftCursor.Size = new System.Drawing.Size(23, 22);
            this.toolLeftCursor.Text = "光标左移";
            this.toolLeftCursor.Visible = false;
            this.toolLeftCursor.Click += new System.EventHandler(this.toolLeftCursor_Click);
            // 
            // toolRightCorsor
            // 
            this.toolRightCorsor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRightCorsor.Image = ((System.Drawing.Image)(resources.GetObject("toolRightCorsor.Image")));
            this.toolRightCorsor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRightCorsor.Name = "toolRightCorsor";
            this.toolRightCorsor.Size = new System.Drawing.Size(23, 22);
            this.toolRightCorsor.Text = "光标线右移动";
            this.toolRightCorsor.Visible = false;
            this.toolRightCorsor.Click += new System.EventHandler(this.toolRightCorsor_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStaTip});
            this.statusStrip1.Location = new System.Drawing.Point(0, 589);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1158, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStaTip
            // 
            this.toolStaTip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStaTip.Name = "toolStaTip";
            this.toolStaTip.Size = new System.Drawing.Size(320, 17);
            this.toolStaTip.Text = "按下鼠标左键拖动，可以放大曲线，右击可以弹出快捷菜单";
            // 
            // FrmMulCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1162, 615);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMulCurve";
            this.ShowInTaskbar = false;
            this.TabText = "历史曲线";
            this.Text = "历史曲线";
            this.Resize += new System.EventHandler(this.Curve_Resize);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
