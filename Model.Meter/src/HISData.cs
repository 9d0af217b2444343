/*
 * Collects history records into an in-memory DataTable with one row per record time: an id column,
 * a RecTime column and one ChanN column per channel. Channel 0 creates the rows, and every other
 * channel fills its column in the row with the same time, found through a row cursor that each
 * channel 0 call resets to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Assistant;
using Model.DB.MeterCfg;

namespace Model.Meter
{
    public class HISData
    {
        /// <summary>
        /// Set by GetRowIndex and read by SaveHISData right after: false means the time matched an
        /// existing row, true means a later row was hit first; the whole-table fallback leaves it
        /// unchanged.
        /// </summary>
        private bool dataState;             //以前有此Rec记录还是新增 ture:新增 false:重复

        private Int32 _recCount;
        private DataTable _HISDataTable = null;
        private List<HISChannelInfo> _chanConfigList = new List<HISChannelInfo>();
        private Int32 _lastChanNO = -1;     //最后一个添加的通道号

        public Int32 LastChanNO
        {
            get { return _lastChanNO; }
            set { _lastChanNO = value; }
        }
        private Int32 _lastRowIndex = 0;
        private DateTime dtLastTime = DateTime.MinValue;

        private bool _finishedRead = false;
        private bool _isSavingData = false;

        public HISData(Int32 recCount)
        {
            _recCount = recCount;
            InitDataTable();

            for (int i = 0; i < _recCount; i++)
            {
                _chanConfigList.Add(new HISChannelInfo());
            }
        }

        /// <summary>
        /// Also clears dtLastTime, so after a reset channel 0 accepts any time again; the
        /// channel-info list is kept.
        /// </summary>
        public void InitDataTable()
        {
            _HISDataTable = null;
            dtLastTime = DateTime.MinValue;
            _HISDataTable = new DataTable();
            _HISDataTable.Columns.Add("id");
            _HISDataTable.Columns.Add("RecTime");
            for (int i = 0; i < _recCount; i++)
            {
                _HISDataTable.Columns.Add("Chan" + (i + 1).ToString());
            }
        }

        public DataTable HISDataTable
        {
            get { return _HISDataTable; }
            set { _HISDataTable = value; }
        }

        public bool finishedRead
        {
            get { return _finishedRead; }
            set { _finishedRead = value; }
        }

        public bool isSavingData
        {
            get { return _isSavingData; }
            set { _isSavingData = value; }
        }

        public HISChannelInfo GetHISChanInfo(Int32 chanNO)
        {
            return _chanConfigList[chanNO];
        }

        /// <summary>
        /// Scans forward from lastIndex: a row whose time is later than dtTime ends the search and
        /// returns lastIndex with dataState true, while an equal text returns that row with
        /// dataState false. Example: with rows at 10:00 and 10:05, dtTime 10:05 from index 0 gives
        /// 1.
        /// </summary>
        private Int32 GetRowIndex(String dtTime, Int32 lastIndex)
        {
            Int32 i;
            DataRow tempRow = null;

            i = lastIndex;
            while (i < _HISDataTable.Rows.Count)
            {
                tempRow = _HISDataTable.Rows[i];
                if (Convert.ToDateTime(tempRow["RecTime"]) > Convert.ToDateTime(dtTime))
                {
                    dataState = true;       //新增
                    return lastIndex++;              //退出
                }
                if (tempRow["RecTime"].ToString().Equals(dtTime.ToString()))
                {
                    dataState = false;      //重复
                    break;
                }
                i++;
            }

            // Reached when the forward scan found no match; the whole table is then searched by
            // exact text, and the id (1-based) is turned back into a 0-based row index. If no row
            // matches, i stays at the row count.
            if (i == _HISDataTable.Rows.Count)
            {
                DataRow[] dataRows = _HISDataTable.Select("RecTime='" + dtTime.Replace("'", "''") + "'");       //查找RecTime相同的行
                if (dataRows.Length > 0)
                    i = Convert.ToInt32(dataRows[0].ItemArray[0]) - 1;                           // 带入保存点
            }
            return i;
        }

        /// <summary>
        /// Returns true on every path. Example: channel 0 at 10:00 adds row 0 with id 1 and Chan1
        /// set; channel 1 at 10:00 then finds row 0, writes column 3 (Chan2) and moves the cursor
        /// to 1.
        /// </summary>
        public bool SaveHISData(Int32 chanNO, String dtTime, float value)
        {
            if (chanNO == 0)
            {
                // Records older than the last appended one are dropped, so appended rows never go
                // back in time.
                if (Convert.ToDateTime(dtTime) < dtLastTime) return true;

                _lastRowIndex = 0;
                object[] dataItems = new object[_HISDataTable.Columns.Count];
                dataItems[0] = _HISDataTable.Rows.Count + 1;
                dataItems[1] = dtTime;
                dataItems[2] = value;
                _HISDataTable.Rows.Add(dataItems);
                dtLastTime = Convert.ToDateTime(dtTime);
            }
            else
            {
                if (_lastChanNO != chanNO)              //不连续保存,这是同一记录
                {
                    _lastChanNO = chanNO;
                }

                _lastRowIndex = GetRowIndex(dtTime, _lastRowIndex);
                if (!dataState)
                {
                    if (_lastRowIndex < _HISDataTable.Rows.Count)
                    {
                        // The post-increment moves the cursor past the written row, so the next
                        // search starts after it until channel 0 resets it.
                        _HISDataTable.Rows[_lastRowIndex++][chanNO + 2] = value;
                    }
                    else
                    {
                        Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.LOG_LEVEL_ERROR,"第二通道历史记录比第一通道记录数多");
                    }
                }
            }
            return true;
        }

    }
}
