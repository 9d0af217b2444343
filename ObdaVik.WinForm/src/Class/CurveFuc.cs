/*
 * Static helpers set up ZedGraph controls and panes for plotting values against time, and prepare
 * the data those plots use. Text files are read line by line into a one-column DataTable.
 * Timestamps become XDate doubles for a date X axis, and per-channel values are looked up by
 * timestamp strings snapped to whole seconds. The axis builders add a Y or Y2 axis for each unit
 * group, padded by 5% of the span at each end and reversed when the minimum exceeds the maximum.
 * Grid visibility, grid color and background come from the ModMeDataMain settings that each setup
 * method receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZedGraph;
using System.IO;
using UIManage;
using ObdaVik.WinForm.SolutionForms;
using Model.DB.MeterCfg;

namespace ObdaVik.WinForm.Class
{
    public class CurveFuc
    {
        /// <summary>
        /// Millisecond thresholds used by GetReturnData. Below 125 ms the time is cut back to .000
        /// of the same second, and above 875 ms it moves to .000 of the next second. Between 125
        /// and 875 inclusive the caller's string is used unchanged.
        /// </summary>
        private static int MinSpec = 125;
        private static int MaxSpec = 875;
        
        //曲线显示范围控制
        public class OverRange
        {
            /// <summary>
            /// Display limits 4.6 below 0 and 4.6 above 100, giving a 109.2-wide range around a
            /// 0–100 scale.
            /// </summary>
            public static double OverRangeL = -4.6;
            public static double OverRangeH = 104.6;
        }


        /// <summary>
        /// 初始化图设置
        /// </summary>
        public static void InitChart(ZedGraphControl zgc)
        {
            // Vertical zoom, both pan directions and wheel zoom are switched off. Synchronized X
            // axes make every pane in the control share one X range.
            zgc.IsEnableVZoom = false;

            zgc.IsSynchronizeXAxes = true;

            zgc.IsEnableVPan = false;

            zgc.IsEnableHPan = false;

            zgc.IsEnableWheelZoom = false;

            // Control is set as the pan modifier key even though both pan directions are disabled
            // above.
            zgc.PanModifierKeys = System.Windows.Forms.Keys.Control;

            zgc.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 获取在线数据
        /// </summary>
        public static DataTable ReadTXT(string dirTXT)
        {
            try
            {
                // Any exception from opening or reading the file is caught below, and the method
                // then returns null, so callers must test for null.
                StreamReader sr = new StreamReader(dirTXT);
                DataTable dt = new DataTable();
                dt.Columns.Add("DN", typeof(string));
                string strLine = "";
                // strLine starts as an empty string so the loop is entered. The loop ends when
                // ReadLine returns null at end of file.
                while (strLine != null)
                {
                    strLine = sr.ReadLine();
                    // Empty lines and START/END marker lines are skipped, with the markers matched
                    // case-insensitively. Lines holding only whitespace, or a marker with padding
                    // such as " END", are kept as data rows.
                    if (strLine != null && !strLine.Equals("") && !strLine.ToUpper().Equals("START") && !strLine.ToUpper().Equals("END"))
                    {
                        DataRow dr = dt.NewRow();
                        dr["DN"] = strLine;
                        dt.Rows.Add(dr);

                    }
                }
                sr.Close();
                return dt;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 查询的是时间数组
        /// </summary>
        public static void GetXtime(DataTable dt, ref double[] Xtime)
        {
            // The caller's array is replaced by a new one sized to the row count, so an empty
            // table yields a zero-length array.
            Xtime = new double[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The first column is parsed with DateTime.Parse under the current culture, and an
                // unparsable row throws out of this method. XDate stores the time as a double day
                // count for the date axis.
                Xtime[i] = new XDate(DateTime.Parse(dt.Rows[i][0].ToString()));
            }
        }



        /// <summary>
        /// 清理曲线函数，清理统一曲线组，以及清理独立曲线
        /// </summary>
        public static void CurveClear(ZedGraphControl zgc)
        {

            // When no curves are present the method returns early, so GraphObjList items are left
            // in place in that case.
            if (zgc.GraphPane.CurveList.Count <= 0) { return; }
            zgc.GraphPane.CurveList.Clear();
            zgc.GraphPane.GraphObjList.Clear();
        }



        /// <summary>
        /// H统一曲线通道数据取值
        /// </summary>
        public static void GetReturnData(SingleRectManage Manager, List<Dictionary<string, double>> _listDicData, ref double[] returnData, string Xtime)
        {
            try
            {
                // The time is parsed, checked and rebuilt so it matches the dictionary keys, which
                // are whole seconds written with a ".000" suffix. For example, "12:00:05.090"
                // becomes "12:00:05.000" and "12:00:05.930" becomes "12:00:06.000".
                DateTime dateXtime = DateTime.Parse(Xtime);
                if (dateXtime.Millisecond < MinSpec)
                {
                    dateXtime = DateTime.Parse(Xtime);
                    Xtime = dateXtime.ToString("yyyy-MM-dd HH:mm:ss") + ".000";
                }
                // The time is parsed again because Xtime may have just been rewritten to .000, in
                // which case the round-up branch cannot also fire.
                dateXtime = DateTime.Parse(Xtime);
                if (dateXtime.Millisecond > MaxSpec)
                {
                    dateXtime = DateTime.Parse(Xtime);
                    dateXtime = dateXtime.AddSeconds(1);
                    Xtime = dateXtime.ToString("yyyy-MM-dd HH:mm:ss") + ".000";
                }
                // The index i addresses _listDicData, returnData and ListRect[0].mRectInfoList
                // together, so the last two must be at least as long as the list. Channels that
                // are not checked keep whatever value returnData already held.
                for (int i = 0; i < _listDicData.Count; i++)
                {
                    if (!Manager.ListRect[0].mRectInfoList[i].Checked)
                        continue;
                    // Lookup is by exact string, so a key only matches if it has the same text
                    // form as Xtime.
                    if (_listDicData[i].Keys.Contains(Xtime))
                    {
                        // The stored double is formatted to text and parsed back. A parse or index
                        // exception jumps to the empty catch, which leaves the remaining entries
                        // unchanged.
                        returnData[i] = double.Parse(_listDicData[i][Xtime].ToString());
                    }
                    else
                    {
                        // A missing key sets only entry i to NaN.
                        returnData[i] = double.NaN;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 创建第2坐标轴
        /// </summary>
        public static void CreatY2(GraphPane mypaneY, int Index, List<RectClassicByUnit> mListUnit, ModMeDataMain ModMeDataMain)
        {
            // The unit text becomes the axis title. The axis is appended, so its position in
            // Y2AxisList follows the call order.
            Y2Axis y2 = new Y2Axis(mListUnit[Index].unit);
            y2.IsVisible = true;
            mypaneY.Y2AxisList.Add(y2);
            y2.Scale.FontSpec.FontColor = Color.FromArgb(mListUnit[Index].YColor);
            y2.Title.FontSpec.FontColor = Color.FromArgb(mListUnit[Index].YColor);
            // Reversed configuration, where YMin > YMax. The padding 0.05*(YMax-YMin) is negative
            // here, so for YMin=100 and YMax=0 the result is Max=105 and Min=-5, drawn reversed.
            // The normal case with 0 and 100 also gives -5..105, but not reversed. If YMin equals
            // YMax, Min equals Max.
            if (mListUnit[Index].YMin > mListUnit[Index].YMax)
            {
                y2.Scale.Max = mListUnit[Index].YMin - 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
                y2.Scale.Min = mListUnit[Index].YMax + 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
                y2.Scale.IsReverse = true;
            }
            else
            {
                y2.Scale.Max = mListUnit[Index].YMax + 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
                y2.Scale.Min = mListUnit[Index].YMin - 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
            }

            y2.Color = Color.FromArgb(mListUnit[Index].YColor);
            y2.MajorGrid.IsVisible = true;
            y2.MajorGrid.IsZeroLine = false;
            y2.MinorGrid.IsVisible = false;
            y2.MajorTic.IsInside = false;
            y2.MinorTic.IsInside = false;
            y2.MajorTic.IsOpposite = false;
            y2.MinorTic.IsOpposite = false;
            // Scale labels are aligned inside, toward the chart area.
            y2.Scale.Align = AlignP.Inside;

            // This setting decides the final grid visibility, overriding the true set earlier,
            // according to the ShowGrid setting.
            y2.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;
            y2.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            y2.Scale.FontSpec.Size =7;
        }

        /// <summary>
        /// 创建第1坐标
        /// </summary>
        public static void CreatY1(GraphPane mypaneY, int Index, List<RectClassicByUnit> mListUnit, ModMeDataMain ModMeDataMain)
        {
            // Builds a primary-side axis the same way as CreatY2, including the padding and
            // reversal rules. The visibility flag is not set here.
            YAxis yt = new YAxis(mListUnit[Index].unit);
            mypaneY.YAxisList.Add(yt);
            yt.Scale.FontSpec.FontColor = Color.FromArgb(mListUnit[Index].YColor);
            yt.Title.FontSpec.FontColor = Color.FromArgb(mListUnit[Index].YColor);
            yt.Color = Color.FromArgb(mListUnit[Index].YColor);

            // Uses the same 5% padding and reversal as CreatY2. For example, YMin=20 and YMax=70
            // give a span of 50, so the range is 17.5..72.5.
            if (mListUnit[Index].YMin > mListUnit[Index].YMax)
            {
                yt.Scale.Max = mListUnit[Index].YMin - 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
                yt.Scale.Min = mListUnit[Index].YMax + 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
                yt.Scale.IsReverse = true;
            }
            else
            {
                yt.Scale.Max = mListUnit[Index].YMax + 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);
                yt.Scale.Min = mListUnit[Index].YMin - 0.05 * (mListUnit[Index].YMax - mListUnit[Index].YMin);

            }

            yt.MajorGrid.IsVisible = true;
            yt.MinorGrid.IsVisible = false;
            yt.MajorTic.IsInside = false;
            yt.MinorTic.IsInside = false;
            yt.MajorTic.IsOpposite = false;
            yt.MinorTic.IsOpposite = false;
            yt.Scale.Align = AlignP.Inside;
            yt.MajorGrid.IsZeroLine = false;
            yt.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;
            yt.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            yt.Scale.FontSpec.Size = 7;
        }


        /// <summary>
        /// 初始化曲线设置
        /// </summary>
        public static void InitCurveSet(GraphPane mypaneY, ModMeDataMain ModMeDataMain)
        {
            // The X axis shows XDate values, as produced by GetXtime, formatted to the second.
            mypaneY.XAxis.Type = AxisType.Date;
            mypaneY.XAxis.Title.Text = "时间";
            mypaneY.XAxis.Scale.Format = "yyyy-MM-dd HH:mm:ss";
            mypaneY.XAxis.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;
            mypaneY.XAxis.MinorGrid.IsVisible = false;
            mypaneY.XAxis.Scale.MajorStepAuto = true;
            mypaneY.XAxis.Scale.MinorStepAuto = true;

            mypaneY.Chart.Fill = new Fill(Color.FromArgb(ModMeDataMain.BackColor), Color.FromArgb(ModMeDataMain.BackColor), 45f);
            mypaneY.XAxis.Title.FontSpec.Size = 9;
            mypaneY.XAxis.Scale.Format = "yyyy-MM-dd HH:mm:ss";
            mypaneY.XAxis.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            mypaneY.XAxis.Scale.FontSpec.Size = 9;
            mypaneY.Title.IsVisible = false;
            // With bounded ranges, Y autoscaling considers only the points inside the visible X
            // range.
            mypaneY.IsBoundedRanges = true;
            mypaneY.IsAlignGrids = true;
            mypaneY.IsAlignGrids = true;
            mypaneY.XAxis.Scale.IsSkipCrossLabel = true;
            mypaneY.Chart.Fill = new Fill(Color.FromArgb(ModMeDataMain.BackColor), Color.FromArgb(ModMeDataMain.BackColor), 45f);
            mypaneY.Legend.FontSpec.Size = 9;
           
            mypaneY.Legend.Border.IsVisible = false;
            // With IsIgnoreMissing false, missing points leave gaps in the line instead of being
            // joined across.
            mypaneY.IsIgnoreMissing = false;
            mypaneY.Title.IsVisible = true;
            mypaneY.Title.Text = "";
           
            // MajorStep is applied only to axes already in the lists, so CreatY1 and CreatY2 must
            // run before this method for their axes to get the YGrid step.
            foreach (Y2Axis y2 in mypaneY.Y2AxisList)
            {
                y2.Scale.MajorStep = ModMeDataMain.YGrid;
                y2.MajorGrid.IsZeroLine = false;
            }
            foreach (YAxis y in mypaneY.YAxisList)
            {
                y.Scale.MajorStep = ModMeDataMain.YGrid;
                y.MajorGrid.IsZeroLine = false;
            }
        }



        /// <summary>
        /// Sets up a single-axis percentage chart. The Y range is widened by 5 units at each end,
        /// so YMin=0 and YMax=100 give -5..105.
        /// </summary>
        public static void InitGraph(List<RectInfo> mList, ref GraphPane myPane, ModMeDataMain ModMeDataMain)
        {
            //设置y轴的主刻度    
            myPane.YAxis.Scale.Min = ModMeDataMain.YMin - 5;
            myPane.YAxis.Scale.Max = ModMeDataMain.YMax + 5;

            myPane.YAxis.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;
            myPane.XAxis.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;

            myPane.YAxis.Scale.MajorStep = ModMeDataMain.YGrid;
            //设置X坐标轴主刻度为自动      
            myPane.XAxis.Scale.MajorStepAuto = true;
            myPane.XAxis.Scale.MinorStepAuto = true;

            myPane.XAxis.Title.Text = "时间";
            myPane.YAxis.Title.Text = "百分量(%)";

            myPane.Chart.Fill = new Fill(Color.FromArgb(ModMeDataMain.BackColor), Color.FromArgb(ModMeDataMain.BackColor), 45f);
            myPane.XAxis.Title.FontSpec.Size = 9;
            myPane.YAxis.Title.FontSpec.Size = 9;
            myPane.XAxis.Scale.Format = "yyyy-MM-dd HH:mm:ss";
            myPane.XAxis.Type = AxisType.Date;
            myPane.XAxis.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            myPane.YAxis.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            myPane.XAxis.Scale.FontSpec.Size = 9;
            myPane.YAxis.Scale.FontSpec.Size = 9;
            myPane.Title.IsVisible = false;
            myPane.Legend.FontSpec.Size = 9;

            myPane.IsIgnoreMissing = false;

            myPane.Legend.Border.IsVisible = false;

            myPane.YAxis.MajorGrid.IsZeroLine = false;

            
            myPane.Title.IsVisible = true;
            myPane.Title.Text = "";
        }

        /// <summary>
        /// 初始化两坐标曲线窗体
        /// </summary>

        public static void H_MulYCurveMasterSeting(MasterPane master)
        {
            // All existing panes are removed, so panes must be added after this call. A zero gap
            // makes stacked panes touch.
            master.InnerPaneGap = 0f;
            master.PaneList.Clear();
            master.Title.IsVisible = true;
            master.Margin.All = 5f;
        }




        /// <summary>
        /// 还回最小曲线长度
        /// </summary>
        public static void InitYtemValue(DataTable dt, ref double[] Ytemp, int endCount, int StartCount)
        {
            // The length is the smaller of the row count and the inclusive window
            // endCount-StartCount+1. For example, 50 rows with StartCount=10 and endCount=99 give
            // a window of 90, so the length is 50. A window below zero makes the array allocation
            // throw OverflowException.
            if (dt.Rows.Count < (endCount - StartCount + 1))
            {
                Ytemp = new double[dt.Rows.Count];
            }
            else
            {
                Ytemp = new double[(endCount - StartCount + 1)];
            }
        }

        public static void InitXtempTime(DataTable dt, SingleRectManage Manage, ref double[] Xtemp, int endCount, int StartCount)
        {
            // When ViewModel is 1, the window is ignored and every table row gets a slot.
            // Otherwise the same min rule as InitYtemValue applies.
            if (Manage.ListRect[0].meDataMain.ViewModel == 1)
            {
                Xtemp = new double[dt.Rows.Count];
                return;
            }
            if (dt.Rows.Count < (endCount - StartCount + 1))
            {
                Xtemp = new double[dt.Rows.Count];
            }
            else
            {
                Xtemp = new double[(endCount - StartCount + 1)];
            }
        }


        /// <summary>
        /// 初始化H曲线分布窗口
        /// </summary>
        public static void InitH_Mul_Y(GraphPane myPaneT, ModMeDataMain ModMeDataMain, List<RectClassicByUnit> mListUnit)
        {
            // This black fill is replaced further down by the BackColor setting.
            myPaneT.Chart.Fill = new Fill(Color.Black, Color.Black, 45f);
            myPaneT.IsBoundedRanges = true;
            myPaneT.XAxis.Scale.IsSkipLastLabel = true;
            myPaneT.XAxis.Scale.IsSkipFirstLabel = true;
            myPaneT.XAxis.Scale.IsSkipCrossLabel = true;
            myPaneT.XAxis.Title.IsVisible = false;
            // The X scale labels and X title are hidden on this pane.
            myPaneT.XAxis.Scale.IsVisible = false;
            myPaneT.Legend.IsVisible = false;
            myPaneT.Border.IsVisible = false;
            myPaneT.Title.IsVisible = false;
            myPaneT.YAxis.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;
            myPaneT.XAxis.Scale.MajorStepAuto = true;
            myPaneT.XAxis.Scale.MinorStepAuto = true;
            myPaneT.XAxis.MajorGrid.IsVisible = ModMeDataMain.ShowGrid == (int)ShowGrid.YesGrid ? true : false;
            myPaneT.Chart.Fill = new Fill(Color.FromArgb(ModMeDataMain.BackColor), Color.FromArgb(ModMeDataMain.BackColor), 45f);

            myPaneT.XAxis.Scale.Format = "yyyy-MM-dd HH:mm:ss";
            myPaneT.XAxis.Type = AxisType.Date;
            myPaneT.XAxis.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            myPaneT.YAxis.MajorGrid.Color = Color.FromArgb(ModMeDataMain.GridColor);
            myPaneT.Title.IsVisible = true;
            myPaneT.Legend.Border.IsVisible = false;
            myPaneT.Title.Text = "";
            myPaneT.XAxis.Scale.IsPreventLabelOverlap = true;

            // Font sizes and the minimum axis space grow with the number of unit groups, for
            // counts from 1 to 6. Any other count leaves these properties as they were.
            if (mListUnit.Count == 1)
            {
                myPaneT.YAxis.Scale.FontSpec.Size = 10;
                myPaneT.Legend.FontSpec.Size = 10;
                myPaneT.YAxis.Title.FontSpec.Size = 20;
                myPaneT.YAxis.MinSpace = 60;
                myPaneT.Y2Axis.MinSpace = 40;
                myPaneT.XAxis.MinSpace = 20;
            }
            if (mListUnit.Count == 2)
            {
                myPaneT.YAxis.Scale.FontSpec.Size = 15;
                myPaneT.Legend.FontSpec.Size = 15;
                myPaneT.YAxis.Title.FontSpec.Size = 30;

                myPaneT.YAxis.MinSpace = 60;
                myPaneT.Y2Axis.MinSpace = 40;
                myPaneT.XAxis.MinSpace = 20;
            }
            if (mListUnit.Count == 3)
            {
                myPaneT.YAxis.Scale.FontSpec.Size = 20;
                myPaneT.Legend.FontSpec.Size = 20;
                myPaneT.YAxis.Title.FontSpec.Size = 40;
                myPaneT.YAxis.MinSpace = 100;
                myPaneT.Y2Axis.MinSpace = 40;
                myPaneT.XAxis.MinSpace = 20;
            }
            if (mListUnit.Count == 4)
            {
                myPaneT.YAxis.Scale.FontSpec.Size = 25;
                myPaneT.Legend.FontSpec.Size = 25;
                myPaneT.YAxis.Title.FontSpec.Size = 40;
                myPaneT.YAxis.MinSpace = 200;
                myPaneT.Y2Axis.MinSpace = 60;
                myPaneT.XAxis.MinSpace = 20;
            }
            if (mListUnit.Count == 5)
            {
                myPaneT.YAxis.Scale.FontSpec.Size = 30;
                myPaneT.Legend.FontSpec.Size = 30;
                myPaneT.YAxis.Title.FontSpec.Size = 50;
                myPaneT.YAxis.MinSpace = 300;
                myPaneT.Y2Axis.MinSpace = 100;
                myPaneT.XAxis.MinSpace = 20;
            }
            if (mListUnit.Count == 6)
            {
                myPaneT.YAxis.Scale.FontSpec.Size = 35;
                myPaneT.Legend.FontSpec.Size = 35;
                myPaneT.YAxis.Title.FontSpec.Size = 60;
                myPaneT.YAxis.MinSpace = 400;
                myPaneT.Y2Axis.MinSpace = 200;
                myPaneT.XAxis.MinSpace = 20;
            }
        }
    }
}
