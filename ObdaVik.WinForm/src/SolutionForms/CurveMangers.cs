/*
 * Groups channel configuration entries onto shared Y axes by engineering unit plus range, and
 * switches ZedGraph Y axis visibility as curves are checked. SelectCfg (all entries) and UnitList
 * (checked entries only) read RectInfo items from the SingleRectManage given to the constructor
 * and cast each to ModMeDataCfgDtl. They collect the distinct unit/upper/lower combinations in
 * first-seen order, then build one RectClassicByUnit per combination holding its matching entries,
 * its range and a colour taken by position from GetYaxisConfigInfo. The last grouping is kept in
 * rectList, so reSetList works only after one of those two methods has run. The static
 * CheckYAxisIsExit overloads count the visible curves sharing an axis before hiding it, and
 * MulYInfo and RectClassicByUnit are plain property holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UIManage;
using Model.DB.MeterCfg;
using System.Collections;
using System.Data;
using Model.DB;
using Bll.HisCfg;
namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    ///  实现同一单位生成同一坐标系的管理类，添加通道的同时，可选择坐标系信息根据
    ///订明选择的工程单位匹配显示对于Y轴的曲线，实例化：
    ///List<RectClassicByUnit> rectList = new List<RectClassicByUnit>();
    ///CurveMangers mang = new CurveMangers(tabRecttangle3);
    ///rectList = mang.SelectCfg();
    /// </summary>
    public class CurveMangers
    {
        /// <summary>
        /// Rebuilt from scratch on every SelectCfg or UnitList call; holds one unit/upper/lower
        /// entry per input configuration entry, in input order.
        /// </summary>
        private List<UnitAndRange> listUnitAndRange = null;

        /// <summary>
        /// Data access used by GetYaxisConfigInfo to read the Y axis colour rows through the
        /// history database connection.
        /// </summary>
        Bll.HisCfg.BllYAxisConfig BLL = new BllYAxisConfig();
        /// <summary>
        /// 根据通道列表获取配置信息类
        /// </summary>
        private SingleRectManage rerct = null;
        /// <summary>
        /// Result of the most recent SelectCfg or UnitList call; it stays null until one of them
        /// runs, and reSetList reads it.
        /// </summary>
        private List<RectClassicByUnit> rectList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mrect">配置管理类</param>
        public CurveMangers(SingleRectManage mrect)
        {
            // Only stores the manager; no configuration is read until SelectCfg or UnitList is
            // called.
            rerct = mrect;
        }
        /// <summary>
        /// 分类出相同的量程列表
        /// </summary>
        /// <returns></returns>
        public List<RectClassicByUnit> SelectCfg()
        {
            listUnitAndRange = null;

            // Every configuration entry, not only checked ones; each must be a ModMeDataCfgDtl
            // because of the casts below, otherwise the cast throws InvalidCastException.
            List<RectInfo> listr = rerct.GetcfgFileInfo();
            // Colours are read before grouping and later indexed by group number, so the colour
            // table needs at least as many rows as there are distinct groups, or yAxislist[j]
            // throws ArgumentOutOfRangeException.
            List<int> yAxislist = GetYaxisConfigInfo();


            listUnitAndRange = new List<UnitAndRange>();
            UnitAndRange uar;
            for (int i = 0; i < listr.Count; i++)
            {
                uar = new UnitAndRange();
                uar.Unit = ((ModMeDataCfgDtl)listr[i]).Unit;
                uar.YMax = ((ModMeDataCfgDtl)listr[i]).ChlRangeH;
                uar.YMin = ((ModMeDataCfgDtl)listr[i]).ChlRangeL;
                listUnitAndRange.Add(uar);
            }


            // Three parallel lists: position k in az, azMax and azMin together describes one
            // distinct group, so they are always appended together; a unit appears several times
            // in az when it occurs with different ranges.
            ArrayList az = new ArrayList();
            ArrayList azMax = new ArrayList();
            ArrayList azMin = new ArrayList();

            // Example: entries A (V, 0..10), B (V, 0..10), C (V, 0..5) and D (A, 0..10) give az =
            // [V, V, A], azMax = [10, 5, 10], azMin = [0, 0, 0]; B joins A's group, while C starts
            // a second V group.
            for (int i = 0; i < listUnitAndRange.Count; i++)
            {
                if (!az.Contains(listUnitAndRange[i].Unit))
                {
                    az.Add(listUnitAndRange[i].Unit);
                    azMax.Add(listUnitAndRange[i].YMax);
                    azMin.Add(listUnitAndRange[i].YMin);
                  
                }
                else
                {
                    // The unit is already known, so check every group with that unit and add a new
                    // group only if none has the same upper and lower limits.
                    List<int> index = GetArrayIndex(listUnitAndRange[i].Unit, az);

                    bool boolVal = false;
                   
                    foreach (int item in index)
                    {
                       
                        if (float.Parse(azMax[item].ToString()) == listUnitAndRange[i].YMax && float.Parse(azMin[item].ToString()) == listUnitAndRange[i].YMin)
                        {
                            boolVal = true;
                        }
                       
                    }
                    if (!boolVal)
                    {
                        az.Add(listUnitAndRange[i].Unit);
                        azMax.Add(listUnitAndRange[i].YMax);
                        azMin.Add(listUnitAndRange[i].YMin);
                    }

                }

            }
            rectList = new List<RectClassicByUnit>();

            RectClassicByUnit rct = null;
            List<RectInfo> rectlist = null;
            // Second pass: for each group j, scan all entries again and collect those whose unit
            // and limits equal the group's. Continuing the example, group 0 gets A and B, group 1
            // gets C and group 2 gets D, with colours yAxislist[0], [1] and [2].
            for (int j = 0; j < az.Count; j++)
            {
                rectlist = new List<RectInfo>();
                rct = new RectClassicByUnit();
                for (int i = 0; i < listr.Count; i++)
                {
                    if (az[j].ToString() == ((ModMeDataCfgDtl)listr[i]).Unit
                        && double.Parse(azMin[j].ToString()) == ((ModMeDataCfgDtl)listr[i]).ChlRangeL
                        && double.Parse(azMax[j].ToString()) == ((ModMeDataCfgDtl)listr[i]).ChlRangeH)
                    {
                        rectlist.Add(listr[i]);
                    }
                }
                rct.YColor = yAxislist[j];
                rct.unit = az[j].ToString();
                rct.Rect = rectlist;
                // The limits are parsed back to double from the string form of the values stored
                // in the ArrayLists.
                rct.YMax = double.Parse(azMax[j].ToString());
                rct.YMin = double.Parse(azMin[j].ToString());
                rectList.Add(rct);
            }

            // Groups come back in the order their unit/range first appeared in listr; an empty
            // listr gives an empty list.
            return rectList;
        }

        /// <summary>
        /// 获取相同名称的量程数组的下标
        /// </summary>
        /// <param name="unit">名称</param>
        /// <param name="Units">量程数组</param>
        /// <returns></returns>
        public List<int> GetArrayIndex(string unit, ArrayList Units)
        {
            // Compares by the string form of each element, so the result holds every position
            // whose value prints as unit, in ascending order, and is empty when there is none.
            List<int> indexs = new List<int>();
            for (int i = 0; i < Units.Count; i++)
            {
                if (Units[i].ToString() == unit)
                {
                    indexs.Add(i);
                }
            }

            return indexs;
        }


        /// <summary>
        /// Returns false when unit occurs two or more times in units (again compared by string
        /// form) and true when it occurs once or not at all; for [V, V, A], V gives false and A
        /// gives true.
        /// </summary>
        public bool boolItem(ArrayList units, string unit)
        {
            int n = 0;
            bool boolVal = true;
            for (int i = 0; i < units.Count; i++)
            {
                if (units[i].ToString() == unit)
                {
                    n++;
                }
            }
            if (n >= 2)
            {
                boolVal = false;
            }
            return boolVal;

        }


        /// <summary>
        /// Same grouping as SelectCfg, but over only the entries returned by GetCheckedCfgList and
        /// with each entry's Index copied into its UnitAndRange; colours, return order and rectList
        /// are produced the same way.
        /// </summary>
        public List<RectClassicByUnit> UnitList()
        {
            listUnitAndRange = null;

            List<RectInfo> listr = rerct.GetCheckedCfgList();
            List<int> yAxislist = GetYaxisConfigInfo();


            listUnitAndRange = new List<UnitAndRange>();
            UnitAndRange uar;
            for (int i = 0; i < listr.Count; i++)
            {
                uar = new UnitAndRange();
                uar.Unit = ((ModMeDataCfgDtl)listr[i]).Unit;
                uar.YMax = ((ModMeDataCfgDtl)listr[i]).ChlRangeH;
                uar.YMin = ((ModMeDataCfgDtl)listr[i]).ChlRangeL;
                uar.Index = listr[i].Index;
                listUnitAndRange.Add(uar);
            }


            ArrayList az = new ArrayList();
            ArrayList azMax = new ArrayList();
            ArrayList azMin = new ArrayList();

            for (int i = 0; i < listUnitAndRange.Count; i++)
            {
                if (!az.Contains(listUnitAndRange[i].Unit))
                {
                    az.Add(listUnitAndRange[i].Unit);
                    azMax.Add(listUnitAndRange[i].YMax);
                    azMin.Add(listUnitAndRange[i].YMin);

                }
                else
                {
                    List<int> index = GetArrayIndex(listUnitAndRange[i].Unit, az);

                    bool boolVal = false;

                    foreach (int item in index)
                    {

                        if (float.Parse(azMax[item].ToString()) == listUnitAndRange[i].YMax && float.Parse(azMin[item].ToString()) == listUnitAndRange[i].YMin)
                        {
                            boolVal = true;
                        }

                    }
                    if (!boolVal)
                    {
                        az.Add(listUnitAndRange[i].Unit);
                        azMax.Add(listUnitAndRange[i].YMax);
                        azMin.Add(listUnitAndRange[i].YMin);
                    }

                }

            }
            rectList = new List<RectClassicByUnit>();

            RectClassicByUnit rct = null;
            List<RectInfo> rectlist = null;
            for (int j = 0; j < az.Count; j++)
            {
                rectlist = new List<RectInfo>();
                rct = new RectClassicByUnit();
                for (int i = 0; i < listr.Count; i++)
                {
                    if (az[j].ToString() == ((ModMeDataCfgDtl)listr[i]).Unit
                        && double.Parse(azMin[j].ToString()) == ((ModMeDataCfgDtl)listr[i]).ChlRangeL
                        && double.Parse(azMax[j].ToString()) == ((ModMeDataCfgDtl)listr[i]).ChlRangeH)
                    {
                        rectlist.Add(listr[i]);
                    }
                }
                rct.YColor = yAxislist[j];
                rct.unit = az[j].ToString();
                rct.Rect = rectlist;
                rct.YMax = double.Parse(azMax[j].ToString());
                rct.YMin = double.Parse(azMin[j].ToString());
                rectList.Add(rct);
            }

            return rectList;
        }
        /// <summary>
        /// 获取Y轴显示配置信息
        /// </summary>
        /// <returns></returns>
        public List<int> GetYaxisConfigInfo()
        {
            List<int> yAxids = new List<int>();
            // Reads the Y axis configuration table with fixed arguments; a null table yields an
            // empty colour list, which makes the later yAxislist[j] lookups fail for any group.
            DataTable dt = BLL.GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // One colour per row, in table order; each Color cell must parse as an int, or
                    // int.Parse throws FormatException.
                    yAxids.Add(int.Parse(dt.Rows[i]["Color"].ToString()));
                }
            }
            return yAxids;
        }

        /// <summary>
        /// Check是否存在相同的Y轴索引
        /// </summary>
        /// <param name="isY2Axis">是否为右Y轴</param>
        /// <param name="Index">Index</param>
        /// <param name="e">当前勾选事件参数</param>
        /// <param name="pane">pane</param>
        public static void CheckYAxisIsExit(bool isY2Axis, int Index, ItemCheckedEventArgs e, ZedGraph.GraphPane pane)
        {
            // Counts curves on the same side (left or right) with the same axis index that are
            // currently visible, which tells whether another curve still needs this axis.
            int sameYIndexcount = 0;
            for (int i = 0; i < pane.CurveList.Count; i++)
            {
                if (pane.CurveList[i].YAxisIndex == Index
                    && pane.CurveList[i].IsVisible
                    && pane.CurveList[i].IsY2Axis == isY2Axis)
                    sameYIndexcount++;
            }

            if (isY2Axis)
            {
                // Checking always shows the axis, whatever the count; Index must be valid for
                // Y2AxisList, or the indexer throws.
                if (e.Item.Checked)
                {
                    pane.Y2AxisList[Index].IsVisible = e.Item.Checked;
                }
                else//根据同Index情况判断是否需要设置可见属性
                {
                    // Hide the axis only when at most one visible curve uses it. Example: two
                    // visible curves on right axis 1 give a count of 2, so unchecking one leaves
                    // the axis shown; with a single curve the count is 1 and the axis is hidden.
                    if (sameYIndexcount <= 1)
                        pane.Y2AxisList[Index].IsVisible = e.Item.Checked;
                }
            }
            else
            {
                if (e.Item.Checked)
                {
                    pane.YAxisList[Index].IsVisible = e.Item.Checked;
                }
                else
                {
                    // Left axis follows the same rule as the right axis: unchecking hides
                    // YAxisList[Index] only when the count of visible curves on it is 0 or 1.
                    if (sameYIndexcount <= 1)
                        pane.YAxisList[Index].IsVisible = e.Item.Checked;
                }
            }
        }
        /// <summary>
        /// Check是否存在相同的Y轴索引
        /// </summary>
        /// <param name="isY2Axis">是否为右Y轴</param>
        /// <param name="Index">Index</param>
        /// <param name="boolCheckSate">当前勾选状态</param>
        /// <param name="pane">pane</param>
        public static void CheckYAxisIsExit(bool isY2Axis, int Index, bool boolCheckSate, ZedGraph.GraphPane pane)
        {
            // Same rule as the overload above, but takes the new check state directly instead of
            // reading it from ItemCheckedEventArgs, so it can be called outside a list view event.
            int sameYIndexcount = 0;
            for (int i = 0; i < pane.CurveList.Count; i++)
            {
                if (pane.CurveList[i].YAxisIndex == Index
                    && pane.CurveList[i].IsVisible
                    && pane.CurveList[i].IsY2Axis == isY2Axis)
                    sameYIndexcount++;
            }

            if (isY2Axis)
            {
                if (boolCheckSate)
                {
                    pane.Y2AxisList[Index].IsVisible = boolCheckSate;
                }
                else//根据同Index情况判断是否需要设置可见属性
                {
                    if (sameYIndexcount <= 1)
                        pane.Y2AxisList[Index].IsVisible = boolCheckSate;
                }
            }
            else
            {
                if (boolCheckSate)
                {
                    pane.YAxisList[Index].IsVisible = boolCheckSate;
                }
                else
                {
                    if (sameYIndexcount <= 1)
                        pane.YAxisList[Index].IsVisible = boolCheckSate;
                }
            }
        }
        /// <summary>
        /// Flattens the groups from the last SelectCfg or UnitList call into one list, group by
        /// group, keeping the order within each group; before either has run rectList is null and
        /// the loop throws NullReferenceException.
        /// </summary>
        public List<RectInfo> reSetList()
        {
            List<RectInfo> rects = new List<RectInfo>();
            for (int i = 0; i < rectList.Count; i++)
            {
                for (int j = 0; j < rectList[i].Rect.Count; j++)
                {
                   
                    rects.Add(rectList[i].Rect[j]);
                }
            }
            return rects;
        }
    }

    /// <summary>
    /// 显示Y坐标对应信息
    /// </summary>
    public class MulYInfo
    {
        #region  字段信息
        /// <summary>
        /// Plain storage with no checks: every property only reads or writes its backing field, so
        /// values such as Index or Yvalue are not validated here.
        /// </summary>
        private bool _isY2Axis;
        /// <summary>
        /// 是否为右Y轴
        /// </summary>
        public bool IsY2Axis
        {
            get { return _isY2Axis; }
            set { _isY2Axis = value; }
        }
        private int _Index;//该通道所在Rect的Index编号
        /// <summary>
        /// 该通道所在第几个Rect的索引号
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        private int _YAsixIndex;//Y坐标系的显示索引
        /// <summary>
        /// Y坐标系的显示索引
        /// </summary>
        public int YAsixIndex
        {
            get { return _YAsixIndex; }
            set { _YAsixIndex = value; }
        }
        private double[] _Yvalue;//该通道的Y坐标关键信息，依次分别为：YMax/YMin/YGapCount/YChStep
        /// <summary>
        /// 该通道Y坐标信息
        /// </summary>
        public double[] Yvalue
        {
            get { return _Yvalue; }
            set { _Yvalue = value; }
        }

        private string _ChName;//该通道名称
        /// <summary>
        /// 该通道名称
        /// </summary>
        public string ChName
        {
            get { return _ChName; }
            set { _ChName = value; }
        }
        private bool _isVisible;//显示状态
        /// <summary>
        /// 显示状态
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
        private int _YColor;//坐标的颜色设置
        /// <summary>
        /// 如果showYaxis为TRUE,该参数代表Y坐标颜色设置
        /// </summary>
        public int YColor
        {
            get { return _YColor; }
            set { _YColor = value; }
        }

        #endregion
    }

    /// <summary>
    /// 分裂条件的RECTLIST
    /// </summary>
    public class RectClassicByUnit
    {
        /// <summary>
        /// Filled by SelectCfg or UnitList: unit and limits come from the group's key, Rect from
        /// the matching entries and YColor from the colour table by group position.
        /// </summary>
        private string _unit;
        /// <summary>
        /// 通道分类单位
        /// </summary>
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        private List<RectInfo> _rect;
        /// <summary>
        /// 分类后的列表
        /// </summary>
        public List<RectInfo> Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }
        private int _YColor;
        /// <summary>
        /// 分类后的Y轴显示颜色
        /// </summary>
        public int YColor
        {
            get { return _YColor; }
            set { _YColor = value; }
        }
        private double _YMax;
        /// <summary>
        /// 记录分类类型中Y轴量程上限
        /// </summary>
        public double YMax
        {
            get { return _YMax; }
            set { _YMax = value; }
        }

        private double _YMin;
        /// <summary>
        /// 记录分类类型中Y轴量程下限
        /// </summary>
        public double YMin
        {
            get { return _YMin; }
            set { _YMin = value; }
        }


    }
}
