/*
 * Serializable header for a recorded data set. It holds the name, the owning configuration id, the
 * overall begin and end times, grid and back colours, grid counts, a show-grid flag, a Y range, a
 * recording interval, a state, a delete time, paths and a channel count. YMin and YMax start at 0
 * and 100 through field initializers, which run before either constructor body. ViewMeDataMain
 * extends it with search and storage details.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ModMeDataMain
    {
        private int _id;
        private string _recordName;
        private short _meDataCfgMainId;
        private DateTime _allBeginTime;
        private DateTime _allEndTime;
        private int _gridColor;
        private int _backColor;
        private int _xGrid;//Ｘ轴
        private int _yGrid;//Ｙ轴
        private int _showGrid;
        private int _interVal;//记录间隔（记录）
        private short _aMState;//状态
        /// <summary>
        /// The delete time is kept as a string, unlike the DateTime begin and end times, so no date
        /// check applies to it.
        /// </summary>
        private string _delTime;//删除
        private string _rectPath;
        private int _readChlNum;
        private string _ProPath;
        public int ReadChlNum
        {
            get { return _readChlNum; }
            set { _readChlNum = value; }
        }

        /// <summary>
        /// With either constructor, the Y range is 0 to 100 until set, since neither one takes a
        /// range.
        /// </summary>
        private double _YMin = 0;
        public double YMin
        {
            get { return _YMin; }
            set { _YMin = value; }
        }

        private double _YMax = 100;
        public double YMax
        {
            get { return _YMax; }
            set { _YMax = value; }
        }

        public ModMeDataMain()
        {

        }

        /// <summary>
        /// gridColor and backColor arrive as short and widen to the int fields, so through this
        /// constructor they are limited to -32768..32767, while the properties accept any int.
        /// RectPath, ProPath, YMin and YMax are not parameters and keep their defaults: null, null,
        /// 0 and 100.
        /// </summary>
        public ModMeDataMain(int id, string recordName, short meDataCfgMainId, DateTime allBeginTime, DateTime allEndTime, short gridColor, short backColor, int xGrid, int yGrid, int showGrid, int interVal, short aMState, string delTime,int readChlNum)
        {
            _id = id;
            _recordName = recordName;
            _meDataCfgMainId = meDataCfgMainId;
            _allBeginTime = allBeginTime;
            _allEndTime = allEndTime;
            _gridColor = gridColor;
            _backColor = backColor;
            _xGrid = xGrid;
            _yGrid = yGrid;
            _showGrid = showGrid;
            _interVal = interVal;
            _aMState = aMState;
            _delTime = delTime;
            _readChlNum = readChlNum;
        }

        public string ProPath
        {
            get { return _ProPath; }
            set { _ProPath = value; }
        }

        public int Id
        {
            get { return _id; }
            set {_id = value; }
        }

        public string RecordName
        {
            get { return _recordName; }
            set {_recordName = value; }
        }
        public short MeDataCfgMainId
        {
            get { return _meDataCfgMainId; }
            set {_meDataCfgMainId = value; }
        }
        public DateTime AllBeginTime
        {
            get { return _allBeginTime; }
            set {_allBeginTime = value; }
        }
        public DateTime AllEndTime
        {
            get { return _allEndTime; }
            set {_allEndTime = value; }
        }
        public int GridColor
        {
            get { return _gridColor; }
            set {_gridColor = value; }
        }
        public int BackColor
        {
            get { return _backColor; }
            set {_backColor = value; }
        }
        public int XGrid
        {
            get { return _xGrid; }
            set {_xGrid = value; }
        }
        public int YGrid
        {
            get { return _yGrid; }
            set {_yGrid = value; }
        }
        public int ShowGrid
        {
            get { return _showGrid; }
            set {_showGrid = value; }
        }
        public int InterVal
        {
            get { return _interVal; }
            set {_interVal = value; }
        }
        public short AMState
        {
            get { return _aMState; }
            set {_aMState = value; }
        }
        public string DelTime
        {
            get { return _delTime; }
            set {_delTime = value; }
        }
        public string RectPath
        {
            get { return _rectPath; }
            set {_rectPath = value; }
        }
    }
}
