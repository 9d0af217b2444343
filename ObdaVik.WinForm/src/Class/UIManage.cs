using System;
using System.Collections.Generic;
using System.Data;
using Model.DB;
using Model.DB.HisCfg;
using Model.DB.MeterCfg;

namespace UIManage
{
    /// <summary>A channel of a viewed file: its configuration row and how it is shown.</summary>
    public class RectInfo : ModMeDataCfgDtl
    {
        /// <summary>Shown in the curve and the table.</summary>
        public bool Checked;
        /// <summary>Position in the file's channel list.</summary>
        public int Index;
        /// <summary>The vacuum (VAC) value is shown, computed with VacMod.</summary>
        public bool VACChecked;
        public VACDLL2._0.VACMod VacMod;
        /// <summary>The channel's vacuum (ZK) file and the values read from it.</summary>
        public string ZkPath = string.Empty;
        public double[] ZKvalue = new double[1024];
    }

    /// <summary>A viewed file (single mode): its main row and its channels.</summary>
    public class MangeInfo
    {
        public ViewMeDataMain meDataMain;
        public List<RectInfo> mRectInfoList;
    }

    /// <summary>A file of the compare view and the channels taken from it.</summary>
    public class MulRect
    {
        public ViewMeDataMain MeDataMain;
        public List<ModMeGroupDtl> RectInfoList = new List<ModMeGroupDtl>();
    }

    /// <summary>Settings of the compare view.</summary>
    public class MulInfo
    {
        /// <summary>Channel name shown (ObdaVik.WinForm.ShowModel).</summary>
        public int ShowModel;
        /// <summary>Hours shown from each file's start.</summary>
        public int TimeSpan = 1;
        /// <summary>Step of the rows, in IntervalTimeTypeId units (1 s, 2 min, 3 h).</summary>
        public int IntervalTime = 1;
        public int IntervalTimeTypeId = 1;
        /// <summary>0 all rows on one screen, 1 paged.</summary>
        public int ViewModel;
    }

    /// <summary>
    /// What the views of the open data share: the file (single mode) or the files (compare mode)
    /// with their channels, the data read, the labels and the settings.
    /// </summary>
    public class SingleRectManage
    {
        public List<MangeInfo> ListRect = new List<MangeInfo>();
        public List<MulRect> ListMulRect = new List<MulRect>();
        public MulInfo MulInfo = new MulInfo();
        /// <summary>The files listed beside the viewed one.</summary>
        public List<ViewMeDataMain> ListModMeDataMain = new List<ViewMeDataMain>();
        /// <summary>Rows of the viewed file: ID, Time, Data1..DataN (newest first).</summary>
        public DataTable TblReport;
        /// <summary>Compare data: column 0 seconds from each file's start, then one column per channel.</summary>
        public DataTable TblCurve;
        /// <summary>Labels (MeDataTag rows) of the viewed file.</summary>
        public DataTable Label;
        /// <summary>List index of the viewed file, -1 when none.</summary>
        public int SelectFileIndex = -1;

        public void Clear()
        {
            ListRect.Clear();
            TblReport = null;
            Label = null;
        }

        /// <summary>Adds a viewed file; each channel learns its position.</summary>
        public void rAddMangeInfo(ViewMeDataMain meDataMain, List<RectInfo> rectInfoList)
        {
            for (int i = 0; i < rectInfoList.Count; i++)
            {
                rectInfoList[i].Index = i;
            }
            ListRect.Add(new MangeInfo { meDataMain = meDataMain, mRectInfoList = rectInfoList });
        }

        /// <summary>MeDataMain ids of the viewed files.</summary>
        public List<int> GetMainID()
        {
            return ListRect.ConvertAll(r => r.meDataMain.Id);
        }

        private string MeterConfigConn()
        {
            return HIS_DB.ACCESS_DB_DEFCONN + ListRect[0].meDataMain.ProPath + HIS_DB.METER_CONFIG_PATH;
        }

        /// <summary>The viewed file's main row as stored now, with the meter folder as RectPath; null if it cannot be read.</summary>
        public ModMeDataMain GetfileConfig()
        {
            ModMeDataMain mod = Bll.MeterCfg.BllMeDataMain.Instance().GetModel(MeterConfigConn(), ListRect[0].meDataMain.Id);
            if (mod != null)
            {
                mod.RectPath = ListRect[0].meDataMain.ProPath;
            }
            return mod;
        }

        /// <summary>All channels of the viewed file.</summary>
        public List<RectInfo> GetcfgFileInfo()
        {
            return ListRect[0].mRectInfoList;
        }

        /// <summary>The shown channels of the viewed file.</summary>
        public List<RectInfo> GetCheckedCfgList()
        {
            return ListRect[0].mRectInfoList.FindAll(r => r.Checked);
        }

        /// <summary>Labels of a file, with an optional further condition, in time order.</summary>
        public DataTable GetDataTag(string conn, int meDataMainId, string where)
        {
            string condition = "MeDataMainId=" + meDataMainId + (string.IsNullOrEmpty(where) ? "" : " and " + where);
            return Bll.MeterCfg.BllMeDataTag.Instance().GetSelectList(conn, 0, "", condition, "TagTime");
        }

        /// <summary>Writes the channels' settings to the meter configuration database at path.</summary>
        public bool UpdateCfg(List<RectInfo> list, string path)
        {
            bool ok = true;
            foreach (RectInfo cfg in list)
            {
                ok &= Bll.MeterCfg.BllMeDataCfgDtl.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + path, cfg);
            }
            return ok;
        }

        /// <summary>Writes the file's chart settings and takes them (with the Y range) into the view.</summary>
        public bool updateMeDataYcfg(ModMeDataMain mod, string path)
        {
            ViewMeDataMain view = ListRect[0].meDataMain;
            mod.YMin = view.YMin;
            mod.YMax = view.YMax;
            if (!Bll.MeterCfg.BllMeDataMain.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + path, mod))
            {
                return false;
            }
            view.GridColor = mod.GridColor;
            view.BackColor = mod.BackColor;
            view.XGrid = mod.XGrid;
            view.YGrid = mod.YGrid;
            view.ShowGrid = mod.ShowGrid;
            return true;
        }

        #region compare mode
        /// <summary>Tag of the next compare file: its 1-based place in ListMulRect.</summary>
        public int CreateMulRectTag()
        {
            return ListMulRect.Count + 1;
        }

        public void AddMulRectInfo(ViewMeDataMain meDataMain, List<ModMeGroupDtl> dtlList)
        {
            ListMulRect.Add(new MulRect { MeDataMain = meDataMain, RectInfoList = dtlList });
        }

        public MulRect GetMulRectByTag(int tag)
        {
            return ListMulRect.Find(r => r.MeDataMain.Tag == tag);
        }

        /// <summary>The compare channels in column order of TblCurve.</summary>
        public List<ModMeGroupDtl> GetMulFilecfgFileInfo()
        {
            List<ModMeGroupDtl> list = new List<ModMeGroupDtl>();
            foreach (MulRect rect in ListMulRect)
            {
                list.AddRange(rect.RectInfoList);
            }
            return list;
        }

        public int GetMulListCfgCount()
        {
            return GetMulFilecfgFileInfo().Count;
        }

        /// <summary>Chart settings of the compare view (MulYConfig of HisConfig).</summary>
        public ModMulYConfig GetMulFileConfig()
        {
            DataTable dt = Bll.HisCfg.BllMulYConfig.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 1, "", "", "");
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            ModMulYConfig mod = new ModMulYConfig();
            mod.ShowGrid = Convert.ToInt32(row["ShowGrid"]);
            mod.BackColor = Convert.ToInt32(row["BackColor"]);
            mod.GridColor = Convert.ToInt32(row["GridColor"]);
            mod.XGrid = Convert.ToInt32(row["XGrid"]);
            mod.YGrid = Convert.ToInt32(row["YGrid"]);
            return mod;
        }

        /// <summary>Row step of the compare data in seconds.</summary>
        private int StepSeconds()
        {
            return Math.Max(1, MulInfo.IntervalTime * (int)Math.Pow(Assistant.TIME_PARA.TIME_WALK, Math.Max(0, MulInfo.IntervalTimeTypeId - 1)));
        }

        /// <summary>Columns of TblCurve: the seconds, then one per compare channel.</summary>
        public void InitMulRectTblField()
        {
            TblCurve = new DataTable();
            TblCurve.Columns.Add("Time", typeof(double));
            for (int i = 0; i < ListMulRect.Count; i++)
            {
                foreach (ModMeGroupDtl dtl in ListMulRect[i].RectInfoList)
                {
                    TblCurve.Columns.Add(i + "_" + dtl.HisChlNum, typeof(string));
                }
            }
        }

        /// <summary>One row per step over the time span, the channel cells empty.</summary>
        public void InitAddMulRectTblRecord()
        {
            int step = StepSeconds();
            for (int t = 0; t <= MulInfo.TimeSpan * 3600; t += step)
            {
                DataRow row = TblCurve.NewRow();
                row[0] = (double)t;
                for (int c = 1; c < TblCurve.Columns.Count; c++)
                {
                    row[c] = string.Empty;
                }
                TblCurve.Rows.Add(row);
            }
        }

        /// <summary>
        /// Fills each channel's column with the values of its file: a sample goes to the step at or
        /// before its seconds from the file's start, the first sample of a step is kept, and samples
        /// before the start or past the span are left out.
        /// </summary>
        public void AssembledMulRectTblData()
        {
            int step = StepSeconds();
            int column = 1;
            foreach (MulRect rect in ListMulRect)
            {
                if (rect.RectInfoList.Count == 0)
                {
                    continue;
                }
                ViewMeDataMain main = rect.MeDataMain;
                DataTable data = Bll.MeterCfg.BllPubOperate.Instance().GetTblByMulRect(HIS_DB.GetSqlConn(main.DBAbsPath), main, rect.RectInfoList);
                foreach (DataRow dr in data.Rows)
                {
                    double seconds = (DateTime.Parse(dr["Time"].ToString()) - main.SchBeginTime).TotalSeconds;
                    int index = (int)Math.Floor(seconds / step);
                    if (seconds < 0 || index >= TblCurve.Rows.Count || TblCurve.Rows[index][column].ToString().Length > 0)
                    {
                        continue;
                    }
                    for (int k = 0; k < rect.RectInfoList.Count; k++)
                    {
                        TblCurve.Rows[index][column + k] = dr[k].ToString();
                    }
                }
                column += rect.RectInfoList.Count;
            }
        }
        #endregion
    }
}
