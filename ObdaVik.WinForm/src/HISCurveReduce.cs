/*
 * Reduces a history-curve DataTable to a limited set of rows for display. GetReduceTbl is the
 * entry point. A table with fewer than AllCount rows is passed through whole. A larger table keeps
 * its first and last rows, plus, for each channel, the rows where a sustained rise or drop turns;
 * random unused rows are then added until the count exceeds AllCount, and the chosen IDs are
 * sorted and copied into TblReduce. ListOnlyId, ListField and ListNotConsumeId are instance fields
 * that one step fills and the next reads, so the protected methods only work in the order
 * GetReduceTbl calls them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObdaVik.WinForm.Properties;
using UIManage;
using Model.DB.MeterCfg;
using Model.DB;
using Assistant;
using BasicFile;

namespace ObdaVik.WinForm
{
    /// <summary>
    /// 历史曲线抽点类
    /// </summary>
    public class HISCurveReduce : Disposable
    {
        #region 属性依赖

        /// <summary>
        /// Run-length threshold for turning points, and also the starting value of the run counter
        /// in GetApexAndValeId.
        /// </summary>
        private readonly int Amount = 2;
        /// <summary>
        /// Row limit read from the PageCount setting; it decides both whether reduction happens and
        /// when padding stops.
        /// </summary>
        private readonly int AllCount = Settings.Default.PageCount;  //总共可显示的记录数
        /// <summary>
        /// Column names of the channels being copied, filled by GetListOnlyIdReduce and read by
        /// GetReduceTbl; entries stay between calls.
        /// </summary>
        private List<string> ListField = new List<string>();
        /// <summary>
        /// IDs not yet selected, filled by GetNotConsumeId; RandomAddPoint removes each one it
        /// uses.
        /// </summary>
        private List<int> ListNotConsumeId = new List<int>();
        #endregion

        #region 字段
        /// <summary>
        /// 历史曲线搜索到的所有数据集合
        /// </summary>
        private DataTable _tblAll = null;
        /// <summary>
        /// 抽点后的表
        /// </summary>
        private DataTable _tblReduce = null;
        /// <summary>
        /// 抽取点的ID集合
        /// </summary>
        private OnlyIdList _listOnlyId = null;
        /// <summary>
        /// 多个需要展示的通道集合
        /// </summary>
        private List<RectInfo> _listRect = null;
        #endregion

        #region 属性
        /// <summary>
        /// 跟据实际情况抽取的数据集合
        /// </summary>
        public DataTable TblAll
        {
            get
            {
                return _tblAll;
            }
            set
            {
                _tblAll = value;
            }
        }
        /// <summary>
        /// 历史曲线抽点后的数据集合
        /// </summary>
        public DataTable TblReduce
        {
            get
            {
                // Created lazily, so the reduce branch adds its columns to this fresh table.
                if (_tblReduce == null)
                {
                    _tblReduce = new DataTable();
                }
                return _tblReduce;
            }
            set
            {
                _tblReduce = value;
            }
        }
        /// <summary>
        /// 需要抽到的点的id集合
        /// </summary>
        public OnlyIdList ListOnlyId
        {
            get
            {
                if (_listOnlyId == null)
                {
                    _listOnlyId = new OnlyIdList();
                }
                return _listOnlyId;
            }
            set
            {
                _listOnlyId = value;
            }
        }
        /// <summary>
        /// 多个需要展示的通道信息集合
        /// </summary>
        public List<RectInfo> ListRect
        {
            get
            {
                return _listRect;
            }
            set
            {
                _listRect = value;
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取减少后的表
        /// </summary>
        /// <param name="tblAll"></param>
        /// <param name="mlist"></param>
        public void GetReduceTbl(DataTable tblAll,List<RectInfo> mlist)
        {
            TblAll = tblAll;
            ListRect = mlist;
            // A row count equal to AllCount takes the reduce branch. In the pass-through branch
            // TblReduce is the same object as TblAll, not a copy.
            if (TblAll.Rows.Count < AllCount)
            {
                GetListOnlyId();
                TblReduce = TblAll;
            }
            else
            {
                GetListOnlyIdReduce();
                // Padding runs only when the extremes fall short of the limit; if the turning
                // points already reach AllCount, all of them are kept and the result can be larger
                // than AllCount.
                if (ListOnlyId.Count < AllCount)
                {
                    GetNotConsumeId();
                    RandomAddPoint();
                }
                
                // Sorting puts rows in ID order before they are copied.
                ListOnlyId.Sort();
                GetReduceTbl();
            }
            
        }
        #endregion

        #region 保护方法

        /// <summary>
        /// 将所有点的ID放到ListID中
        /// </summary>
        /// <returns></returns>
        protected void GetListOnlyId()
        {
            foreach(DataRow dr in TblAll.Rows)
            {
                // The ID is read as text and parsed, so a non-integer value throws
                // FormatException.
                ListOnlyId.AddValue(int.Parse(dr[FIELD_CODE.ID_TEMP].ToString()));
            }
        }

        /// <summary>
        /// 求通道的峰值并放列表中
        /// </summary>
        /// <returns></returns>
        protected void GetListOnlyIdReduce()
        {
           
            //添加首去最终点的ID
            ListOnlyId.AddValue(int.Parse(TblAll.Rows[0][FIELD_CODE.ID_TEMP].ToString()));
            ListOnlyId.AddValue(int.Parse(TblAll.Rows[TblAll.Rows.Count - 1][FIELD_CODE.ID_TEMP].ToString()));
            // Columns added by name alone are string-typed, so copied values are stored as text.
            TblReduce.Columns.Add(FIELD_CODE.ID_TEMP);
            TblReduce.Columns.Add(FIELD_CODE.TIME_TEMP);
            foreach (RectInfo rectInfo in ListRect)
            {
                // The check prevents a duplicate-column error when two RectInfo entries share a
                // channel number; ListField still gets the name again, and the channel is scanned
                // again.
                if (!TblReduce.Columns.Contains(FIELD_CODE.DB + rectInfo.HisChlNum))
                {
                    TblReduce.Columns.Add(FIELD_CODE.DB + rectInfo.HisChlNum);
                }
                ListField.Add(FIELD_CODE.DB + rectInfo.HisChlNum);
                GetApexAndValeId(rectInfo);
            }
        }

        /// <summary>
        /// 获取最大点和最小点的id
        /// </summary>
        /// <returns></returns>
        protected void GetApexAndValeId(RectInfo rectInfo)
        {
            int Dirction = DIRCETION.CALM;
            int DirctionCompare = DIRCETION.CALM;
            //表示不一样的代表只有一个
            int calmCount=Amount;
            // The first row seeds the "previous" value and ID, so the first pass compares row 0
            // with itself and sees CALM.
            int selectAfterRowID = int.Parse(TblAll.Rows[0][FIELD_CODE.ID_TEMP].ToString());
            string fieldName = FIELD_CODE.DB + rectInfo.HisChlNum;
            float afterRev = float.Parse(TblAll.Rows[0][fieldName].ToString());
            float selectBeforeRev = 0;
            foreach (DataRow dr in TblAll.Rows)
            {
                selectBeforeRev = float.Parse(dr[fieldName].ToString());
                if (selectBeforeRev > afterRev)
                {
                    DirctionCompare = DIRCETION.RISE;
                }
                else if (selectBeforeRev < afterRev)
                {
                    DirctionCompare = DIRCETION.DROP;
                }
                else
                {
                    DirctionCompare = DIRCETION.CALM;
                }
                // Worked trace for values 1,2,3,4,3. Row 0 is CALM and the counter goes to 3. At
                // row 1 the direction becomes RISE; 3 ≥ 2, so row 0's ID is added and the counter
                // resets to 0. Rows 2 and 3 are RISE and raise the counter to 2. At row 4 the
                // direction becomes DROP with the counter at 2, so row 3's ID (the peak, 4) is
                // added.
                if (Dirction == DirctionCompare)
                {
                    calmCount++;
                }
                else
                {
                    // A turn counts only after the previous direction held for at least Amount+1
                    // steps since its change, and only when the new step is not flat, so short
                    // wiggles and plateaus are skipped.
                    if (calmCount >= Amount && DirctionCompare != DIRCETION.CALM)
                    {
                        // selectAfterRowID still holds the previous row's ID here, which is the
                        // row where the direction turned.
                        ListOnlyId.AddValue(selectAfterRowID);
                    }
                    calmCount = 0;
                }
                Dirction = DirctionCompare;
                afterRev = selectBeforeRev;
                selectAfterRowID = int.Parse(dr[FIELD_CODE.ID_TEMP].ToString());
            }
        }
        /// <summary>
        /// 求不包含在所选中的点的所有ID集合
        /// </summary>
        /// <returns></returns>
        protected void GetNotConsumeId()
        {
            int Id = 0;
            bool Contains = false;
            foreach (DataRow dr in TblAll.Rows)
            {
                Contains = false;
                Id = int.Parse(dr[FIELD_CODE.ID_TEMP].ToString());
                // Linear scan of the selected IDs for every row, so the cost grows with rows times
                // selected IDs.
                foreach (int tempId in ListOnlyId.ListTblId)
                {
                    if(tempId.Equals(Id))
                    {
                        Contains = true;
                        break;
                    }
                }
                if (!Contains)
                {
                    ListNotConsumeId.Add(Id);
                }
            }
            
            
        }
        /// <summary>
        /// 随机加入点，使展示的点超过可显示的记录数
        /// </summary>
        /// <returns></returns>
        protected void RandomAddPoint()
        {
            // Picks are drawn without replacement, so no ID is offered twice and the loop ends
            // when the unused IDs run out.
            Random rd=new Random();
            int count=ListNotConsumeId.Count;
            //循环加入，直到点个数超过可显示的记录数
            while (ListOnlyId.Count <= AllCount && ListNotConsumeId.Count > 0)
            {
                // Each pass adds one candidate; the loop stops once Count is strictly greater than
                // AllCount or no unused ID is left.
                count = rd.Next(0, ListNotConsumeId.Count);
                // rd.Next's upper bound is exclusive, so the index is always inside the list.
                ListOnlyId.AddValue(ListNotConsumeId[count]);
                ListNotConsumeId.RemoveAt(count);
            }
            
        }
        /// <summary>
        /// 返回抽取点后的表
        /// </summary>
        /// <returns></returns>
        protected void GetReduceTbl()
        {
            DataRow drReduce = null;
            DataRow[] selectRows = null;
            // Walks the sorted list from its last entry back to the first, so rows come out in the
            // reverse of the Sort order.
            for (int id = ListOnlyId.Count - 1; id >= 0; id--) //将减后的数据加入新DataTable对象中       
            {        
                drReduce = TblReduce.NewRow();                
                // The filter names the column Id literally and uses only the first match; each
                // selected ID is expected to match a row.
                selectRows = TblAll.Select("Id=" + ListOnlyId.ListTblId[id]);      
                drReduce[FIELD_CODE.ID_TEMP] = selectRows[0][FIELD_CODE.ID_TEMP];        
                drReduce[FIELD_CODE.TIME_TEMP] = selectRows[0][FIELD_CODE.TIME_TEMP];        
                foreach (string str in ListField)
                {          
                           // Only the columns in ListField are copied, along with ID and time; any
                           // other column of TblAll is dropped.
                           drReduce[str] = selectRows[0][str];        
                }
                TblReduce.Rows.Add(drReduce);            
            }
        }
        #endregion
    }
   
}
