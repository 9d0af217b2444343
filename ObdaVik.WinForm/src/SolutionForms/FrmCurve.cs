using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Assistant;
using Model.DB.MeterCfg;
using ObdaVik.WinForm.Class;
using UIManage;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Curves of the viewed file, one page of its records at a time: the shown channels in percent
    /// of their range on one axis (XListT), in their units with one Y axis per unit and range
    /// (YMUL), or one pane per unit and range (City). A cursor line gives each channel's value in
    /// the channel panel (FrmChInfo); labels are drawn at their times.
    /// </summary>
    public class FrmCurve : DockContent
    {
        private readonly MainForm m_Main;
        private readonly SingleRectManage Manage;
        private DataTable m_Data;
        /// <summary>Records in time order (the table comes newest first).</summary>
        private List<DataRow> m_Rows = new List<DataRow>();
        private readonly ZedGraphControl zedGraph = new ZedGraphControl();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripLabel lbPage = new ToolStripLabel();

        public FrmChInfo frmChinfo;
        /// <summary>Pane of the percent curves.</summary>
        public GraphPane myPane = new GraphPane();
        /// <summary>Pane of the curves with one Y axis per unit and range.</summary>
        public GraphPane mypaneY = new GraphPane();
        public CurveType ChartType = CurveType.XListT;
        /// <summary>First and last record (in time order) of the page.</summary>
        public int StartCount;
        public int endCount;
        /// <summary>Channel number (1-based position) → its curve in mypaneY.</summary>
        public Dictionary<int, int> V_CurveIndexMap = new Dictionary<int, int>();

        private double[] Xtemp = new double[0];
        /// <summary>Percent of range of each channel per page point.</summary>
        private double[][] m_Percent = new double[0][];
        private int Index;
        private bool boolFreezeCursor;
        /// <summary>Values this far past an end of the range still count as in range.</summary>
        private const float AboutFloat = 0.046f;

        public FrmCurve(MainForm main, SingleRectManage manage, DataTable table)
        {
            m_Main = main;
            Manage = manage;
            Name = "FrmCurve";
            Text = TabText = "曲线";
            zedGraph.Dock = DockStyle.Fill;
            zedGraph.IsShowPointValues = false;
            zedGraph.MouseMoveEvent += zedGraph_MouseMoveEvent;
            zedGraph.MouseDoubleClick += (s, e) => boolFreezeCursor = !boolFreezeCursor;
            CurveFuc.InitChart(zedGraph);
            ToolStripDropDownButton type = new ToolStripDropDownButton("曲线类型");
            type.DropDownItems.Add("百分比曲线", null, (s, e) => SetChartType(CurveType.XListT));
            type.DropDownItems.Add("多Y轴曲线", null, (s, e) => SetChartType(CurveType.YMUL));
            type.DropDownItems.Add("分屏曲线", null, (s, e) => SetChartType(CurveType.City));
            toolStrip.Items.Add("浏览设置", null, (s, e) => ViewSetting());
            toolStrip.Items.Add(type);
            toolStrip.Items.Add("首页", null, (s, e) => GoPage(0));
            toolStrip.Items.Add("上一页", null, (s, e) => GoPage(StartCount - PageSize));
            toolStrip.Items.Add("下一页", null, (s, e) => GoPage(StartCount + PageSize));
            toolStrip.Items.Add("尾页", null, (s, e) => GoPage(int.MaxValue));
            toolStrip.Items.Add(lbPage);
            toolStrip.Items.Add("光标左移", null, (s, e) => MoveCursor(Index - 1));
            toolStrip.Items.Add("光标右移", null, (s, e) => MoveCursor(Index + 1));
            toolStrip.Items.Add("文件信息", null, (s, e) => { if (new FrmFileInfo(this, Manage, ChartType == CurveType.XListT).ShowDialog() == DialogResult.OK) RefreshView(); });
            toolStrip.Items.Add("添加标签", null, (s, e) => new FrmAddLable(m_Main, Manage).ShowDialog());
            toolStrip.Items.Add("标签管理", null, (s, e) => new FrmLableManage(m_Main, Manage).ShowDialog());
            toolStrip.Items.Add("真空度", null, (s, e) => { if (new FrmZkSet(Manage).ShowDialog() == DialogResult.OK) frmChinfo.InitFlat(Manage); });
            // The preview (打印) and the right-click 打印… share ZedGraph's one PrintDocument, on which Mono's
            // preview and print dialog leave their controller: each starts again from the standard one (the
            // print from the one that draws Mono's pages in the preview's size).
            toolStrip.Items.Add("打印", null, (s, e) => { zedGraph.PrintDocument.PrintController = new StandardPrintController(); zedGraph.DoPrintPreview(); });
            zedGraph.ContextMenuBuilder += (g, menu, p, state) => g.PrintDocument.PrintController = new QuadaNix.PagePrintController();
            Controls.Add(zedGraph);
            Controls.Add(toolStrip);
            HideOnClose = true;
            DockHandler.AllowEndUserDocking = false;
            DockHandler.CloseButton = false;
            DockAreas = DockAreas.Document;

            frmChinfo = new FrmChInfo(this, Manage);
            frmChinfo.DockHandler.DockAreas |= DockAreas.DockRight;
            frmChinfo.Show(m_Main.DockPanelMain, DockState.DockRight);
            LoadData(table);
        }

        /// <summary>Records per page; all of them when the view shows one screen (ViewModel 1).</summary>
        private int PageSize
        {
            get { return Manage.ListRect[0].meDataMain.ViewModel == 1 ? Math.Max(1, m_Rows.Count) : Properties.Settings.Default.PageCount; }
        }

        /// <summary>Takes a new table of records and shows its first page.</summary>
        public void LoadData(DataTable table)
        {
            m_Data = table ?? new DataTable();
            m_Rows = new List<DataRow>();
            foreach (DataRow dr in m_Data.Rows)
            {
                m_Rows.Add(dr);
            }
            m_Rows.Sort((a, b) => DateTime.Parse(a["Time"].ToString()).CompareTo(DateTime.Parse(b["Time"].ToString())));
            GoPage(0);
        }

        /// <summary>Shows the page that starts at the given record, kept within the records.</summary>
        public void GoPage(int start)
        {
            int size = PageSize;
            int last = Math.Max(0, (m_Rows.Count - 1) / size * size);
            StartCount = Math.Max(0, Math.Min(start, last));
            endCount = Math.Min(StartCount + size, m_Rows.Count) - 1;
            lbPage.Text = "第" + (StartCount / size + 1) + "页 共" + Math.Max(1, (m_Rows.Count + size - 1) / size) + "页";
            zedGraph.GraphPane.ZoomStack.Clear();
            InitData();
            Index = 0;
            MoveCursor(0);
        }

        /// <summary>Percent of the channel's range for a raw value; breaks are NaN, values beyond the range the over-range marks.</summary>
        public static double ToPercent(double d, double low, double high)
        {
            if (d == StaticMember.BREAK || high == low)
            {
                return double.NaN;
            }
            double margin = AboutFloat * Math.Abs(high - low);
            double min = Math.Min(low, high), max = Math.Max(low, high);
            if (d > max + margin)
            {
                return high > low ? CurveFuc.OverRange.OverRangeH : CurveFuc.OverRange.OverRangeL;
            }
            if (d < min - margin)
            {
                return high > low ? CurveFuc.OverRange.OverRangeL : CurveFuc.OverRange.OverRangeH;
            }
            return 100 * (d - low) / (high - low);
        }

        /// <summary>Reads the page's times and each channel's percent values.</summary>
        private void InitData()
        {
            List<RectInfo> list = Manage.ListRect[0].mRectInfoList;
            int count = Math.Max(0, endCount - StartCount + 1);
            Xtemp = new double[count];
            m_Percent = new double[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                m_Percent[i] = new double[count];
            }
            for (int k = 0; k < count; k++)
            {
                DataRow dr = m_Rows[StartCount + k];
                Xtemp[k] = new XDate(DateTime.Parse(dr["Time"].ToString()));
                for (int i = 0; i < list.Count; i++)
                {
                    double d;
                    string column = "Data" + (i + 1);
                    m_Percent[i][k] = m_Data.Columns.Contains(column) && double.TryParse(dr[column].ToString(), out d)
                        ? ToPercent(d, list[i].ChlRangeL, list[i].ChlRangeH) : double.NaN;
                }
            }
            DrawCurve();
        }

        /// <summary>Engineering value for a percent value; the over-range marks and gaps stay NaN.</summary>
        private static double ToValue(double percent, RectInfo cfg)
        {
            if (double.IsNaN(percent) || percent == CurveFuc.OverRange.OverRangeH || percent == CurveFuc.OverRange.OverRangeL)
            {
                return double.NaN;
            }
            return percent / 100 * (cfg.ChlRangeH - cfg.ChlRangeL) + cfg.ChlRangeL;
        }

        private static Color ChlColor(RectInfo cfg)
        {
            int argb;
            return int.TryParse(cfg.ChlColor, out argb) ? Color.FromArgb(argb) : Color.Blue;
        }

        private string CurveLabel(RectInfo cfg)
        {
            return FrmData.ColumnCaption(cfg, Manage.ListRect[0].meDataMain.ShowModel);
        }

        private void SetChartType(CurveType type)
        {
            ChartType = type;
            frmChinfo.InitFlat(Manage);
            DrawCurve();
            MoveCursor(Index);
        }

        /// <summary>Builds the panes of the page in the current layout.</summary>
        private void DrawCurve()
        {
            ViewMeDataMain main = Manage.ListRect[0].meDataMain;
            List<RectInfo> list = Manage.ListRect[0].mRectInfoList;
            myPane = new GraphPane(zedGraph.MasterPane.Rect, "", "时间", "百分量(%)");
            CurveFuc.InitGraph(list, ref myPane, main);
            for (int i = 0; i < list.Count; i++)
            {
                LineItem line = myPane.AddCurve(CurveLabel(list[i]), Xtemp, m_Percent[i], ChlColor(list[i]), SymbolType.None);
                line.IsVisible = line.Label.IsVisible = list[i].Checked;
            }
            SetXRange(myPane);
            MasterPane master = zedGraph.MasterPane;
            master.PaneList.Clear();
            switch (ChartType)
            {
                case CurveType.YMUL:
                    InitMulY();
                    master.Add(mypaneY);
                    break;
                case CurveType.City:
                    H_MulYCurve();
                    return;
                default:
                    master.Add(myPane);
                    break;
            }
            InitTag();
        }

        private void SetXRange(GraphPane pane)
        {
            if (Xtemp.Length > 0)
            {
                pane.XAxis.Scale.Min = Xtemp[0];
                pane.XAxis.Scale.Max = Xtemp[Xtemp.Length - 1] > Xtemp[0] ? Xtemp[Xtemp.Length - 1] : Xtemp[0] + 1.0 / 86400;
            }
        }

        /// <summary>One pane; channels of one unit and range share a Y axis, axes alternate left and right.</summary>
        private void InitMulY()
        {
            ViewMeDataMain main = Manage.ListRect[0].meDataMain;
            List<RectInfo> list = Manage.ListRect[0].mRectInfoList;
            List<RectClassicByUnit> units = new CurveMangers(Manage).SelectCfg();
            mypaneY = new GraphPane(zedGraph.MasterPane.Rect, "", "时间", "");
            mypaneY.YAxisList.Clear();
            mypaneY.Y2AxisList.Clear();
            V_CurveIndexMap.Clear();
            for (int j = 0; j < units.Count; j++)
            {
                bool right = j % 2 == 1;
                if (right)
                {
                    CurveFuc.CreatY2(mypaneY, j, units, main);
                }
                else
                {
                    CurveFuc.CreatY1(mypaneY, j, units, main);
                }
                foreach (RectInfo cfg in units[j].Rect)
                {
                    double[] y = Array.ConvertAll(m_Percent[cfg.Index], p => ToValue(p, cfg));
                    LineItem line = mypaneY.AddCurve(CurveLabel(cfg), Xtemp, y, ChlColor(cfg), SymbolType.None);
                    line.IsY2Axis = right;
                    line.YAxisIndex = j / 2;
                    line.IsVisible = line.Label.IsVisible = cfg.Checked;
                    V_CurveIndexMap[cfg.Index + 1] = mypaneY.CurveList.Count - 1;
                }
            }
            if (mypaneY.YAxisList.Count == 0)
            {
                mypaneY.YAxisList.Add(new YAxis());
            }
            if (mypaneY.Y2AxisList.Count == 0)
            {
                mypaneY.Y2AxisList.Add(new Y2Axis { IsVisible = false });
            }
            CurveFuc.InitCurveSet(mypaneY, main);
            for (int i = 0; i < mypaneY.CurveList.Count; i++)
            {
                CurveItem c = mypaneY.CurveList[i];
                CurveMangers.CheckYAxisIsExit(c.IsY2Axis, c.YAxisIndex, c.IsVisible, mypaneY);
            }
            SetXRange(mypaneY);
        }

        /// <summary>One pane per unit and range of the shown channels, stacked on one time axis.</summary>
        public void H_MulYCurve()
        {
            ViewMeDataMain main = Manage.ListRect[0].meDataMain;
            List<RectClassicByUnit> units = new CurveMangers(Manage).UnitList();
            MasterPane master = zedGraph.MasterPane;
            CurveFuc.H_MulYCurveMasterSeting(master);
            foreach (RectClassicByUnit unit in units)
            {
                GraphPane pane = new GraphPane(zedGraph.MasterPane.Rect, "", "", unit.unit);
                CurveFuc.InitH_Mul_Y(pane, main, units);
                double pad = 0.05 * Math.Abs(unit.YMax - unit.YMin);
                pane.YAxis.Scale.Min = Math.Min(unit.YMin, unit.YMax) - pad;
                pane.YAxis.Scale.Max = Math.Max(unit.YMin, unit.YMax) + pad;
                pane.YAxis.Scale.IsReverse = unit.YMin > unit.YMax;
                foreach (RectInfo cfg in unit.Rect)
                {
                    pane.AddCurve(CurveLabel(cfg), Xtemp, Array.ConvertAll(m_Percent[cfg.Index], p => ToValue(p, cfg)), ChlColor(cfg), SymbolType.None);
                }
                SetXRange(pane);
                master.Add(pane);
            }
            if (master.PaneList.Count > 0)
            {
                // The lowest pane shows the time labels.
                master.PaneList[master.PaneList.Count - 1].XAxis.Scale.IsVisible = true;
                using (Graphics g = zedGraph.CreateGraphics())
                {
                    master.SetLayout(g, PaneLayout.SingleColumn);
                }
            }
            InitTag();
        }

        /// <summary>Draws the file's labels that fall in the page, as a line and its text, on every pane shown.</summary>
        public void InitTag()
        {
            foreach (GraphPane pane in zedGraph.MasterPane.PaneList)
            {
                pane.GraphObjList.Clear();
                if (Manage.Label == null || Xtemp.Length == 0)
                {
                    continue;
                }
                foreach (DataRow dr in Manage.Label.Rows)
                {
                    DateTime time;
                    if (!DateTime.TryParse(dr["TagTime"].ToString(), out time))
                    {
                        continue;
                    }
                    double x = new XDate(time);
                    if (x < pane.XAxis.Scale.Min || x > pane.XAxis.Scale.Max)
                    {
                        continue;
                    }
                    LineObj line = new LineObj(Color.Red, x, 0, x, 1);
                    line.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
                    line.IsClippedToChartRect = true;
                    TextObj text = new TextObj(dr["TagInfo"].ToString(), x, 0, CoordType.XScaleYChartFraction, AlignH.Left, AlignV.Top);
                    text.FontSpec.FontColor = Color.Red;
                    text.FontSpec.Border.IsVisible = false;
                    text.FontSpec.Fill.IsVisible = false;
                    text.FontSpec.Size = 9;
                    pane.GraphObjList.Add(line);
                    pane.GraphObjList.Add(text);
                }
            }
            RefreshCurve();
        }

        /// <summary>Applies the channels' shown state to the percent curves and repaints.</summary>
        public void RefreshCurve()
        {
            List<RectInfo> list = Manage.ListRect[0].mRectInfoList;
            for (int i = 0; i < list.Count && i < myPane.CurveList.Count; i++)
            {
                myPane.CurveList[i].IsVisible = myPane.CurveList[i].Label.IsVisible = list[i].Checked;
            }
            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }

        /// <summary>Puts the cursor on a page point (wrapping at the ends) and shows the values there.</summary>
        private void MoveCursor(int index)
        {
            if (Xtemp.Length == 0)
            {
                return;
            }
            Index = (index % Xtemp.Length + Xtemp.Length) % Xtemp.Length;
            double[] y = new double[m_Percent.Length];
            for (int i = 0; i < y.Length; i++)
            {
                y[i] = m_Percent[i][Index];
            }
            frmChinfo.InitFlatListView(y, XDate.XLDateToDateTime(Xtemp[Index]).ToString("yyyy-MM-dd HH:mm:ss.fff"));
            zedGraph.Invalidate();
        }

        /// <summary>Draws the cursor line over the panes.</summary>
        protected void zedGraph_Paint(object sender, PaintEventArgs e)
        {
            if (Xtemp.Length == 0 || zedGraph.MasterPane.PaneList.Count == 0)
            {
                return;
            }
            Color back = Color.FromArgb(Manage.ListRect[0].meDataMain.BackColor);
            using (Pen pen = new Pen(Color.FromArgb(255, 255 - back.R, 255 - back.G, 255 - back.B), 1))
            {
                foreach (GraphPane pane in zedGraph.MasterPane.PaneList)
                {
                    float x = pane.XAxis.Scale.Transform(Xtemp[Index]);
                    if (x >= pane.Chart.Rect.Left && x <= pane.Chart.Rect.Right)
                    {
                        e.Graphics.DrawLine(pen, x, pane.Chart.Rect.Top, x, pane.Chart.Rect.Bottom);
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            zedGraph.Paint += zedGraph_Paint;
        }

        /// <summary>The nearest page point under the mouse takes the cursor, unless a double click froze it.</summary>
        private bool zedGraph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            GraphPane pane = sender.MasterPane.FindChartRect(new PointF(e.X, e.Y));
            if (!boolFreezeCursor && pane != null && Xtemp.Length > 0)
            {
                double x, y;
                pane.ReverseTransform(new PointF(e.X, e.Y), out x, out y);
                MoveCursor(FrmMulCurve.GetIndex(Xtemp, x));
            }
            return false;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                MoveCursor(Index - 1);
            }
            else if (keyData == Keys.Right)
            {
                MoveCursor(Index + 1);
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>New range, interval or layout of the view: the records are read again for the curve and the table.</summary>
        private void ViewSetting()
        {
            FrmViewDataSetting setting = new FrmViewDataSetting(Manage.ListRect[0].meDataMain, this);
            if (setting.ShowDialog() == DialogResult.OK)
            {
                RefreshView();
            }
            setting._waitform.Hide();
        }

        /// <summary>Reads the viewed records again and shows them in the curve and the table.</summary>
        private void RefreshView()
        {
            Manage.TblReport = Bll.MeterCfg.BllPubOperate.Instance().getTblByViewMeDataMain(Manage.ListRect[0].meDataMain, 1);
            frmChinfo.InitFlat(Manage);
            LoadData(Manage.TblReport);
            if (m_Main._Data != null && !m_Main._Data.IsDisposed)
            {
                m_Main._Data.BindData(Manage.TblReport);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                zedGraph.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
