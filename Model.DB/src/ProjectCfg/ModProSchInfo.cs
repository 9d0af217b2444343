/*
 * Serializable schedule record tied to a project by ProjectMainId. It holds a name, a time-type
 * id, begin and end times, a face time value with its type id, a code type id and code, creation
 * and modification times and a state. The full constructor copies every argument unchecked. The
 * parameterless one leaves all DateTime fields at DateTime.MinValue and strings null.
 */
using System;

namespace Model.DB.ProjectCfg
{
    [Serializable]
    public class ModProSchInfo
    {
        private int  _id;
        private string  _schName;
        private int  _projectMainId;
        private short  _schTimeTypeId;
        private DateTime  _beginTime;
        private DateTime  _endTime;
        /// <summary>
        /// FaceTimeValue is a short, so it holds at most 32767, while its type id beside it is an
        /// int.
        /// </summary>
        private short  _faceTimeValue;
        private int  _faceTimeTypeId;
        private short  _schCodeTypeId;
        private string  _schCode;
        private DateTime  _createTime;
        private DateTime  _modifyTime;
        private short  _schState;

        public ModProSchInfo()
        {

        }
        /// <summary>
        /// Arguments are matched by position only. schTimeTypeId, faceTimeValue and schCodeTypeId
        /// are all short, so a swap among them compiles. Nothing checks that beginTime is not after
        /// endTime.
        /// </summary>
        public ModProSchInfo(int id, string schName, int projectMainId, short schTimeTypeId, DateTime beginTime, DateTime endTime, short faceTimeValue, int faceTimeTypeId, short schCodeTypeId, string schCode, DateTime createTime, DateTime modifyTime, short schState)
        {
            _id=id;
            _schName=schName;
            _projectMainId=projectMainId;
            _schTimeTypeId=schTimeTypeId;
            _beginTime=beginTime;
            _endTime=endTime;
            _faceTimeValue=faceTimeValue;
            _faceTimeTypeId=faceTimeTypeId;
            _schCodeTypeId=schCodeTypeId;
            _schCode=schCode;
            _createTime=createTime;
            _modifyTime=modifyTime;
            _schState=schState;
        }
        public int Id
        {
            get { return _id; }
            set {_id = value; }
        }

        public string SchName
        {
            get { return _schName; }
            set {_schName = value; }
        }
        public int ProjectMainId
        {
            get { return _projectMainId; }
            set {_projectMainId = value; }
        }
        public short SchTimeTypeId
        {
            get { return _schTimeTypeId; }
            set {_schTimeTypeId = value; }
        }
        /// <summary>
        /// BeginTime and EndTime can be set in any order and to any values; for example, a begin of
        /// 10:00 and an end of 09:00 is stored unchanged.
        /// </summary>
        public DateTime BeginTime
        {
            get { return _beginTime; }
            set {_beginTime = value; }
        }
        public DateTime EndTime
        {
            get { return _endTime; }
            set {_endTime = value; }
        }
        public short FaceTimeValue
        {
            get { return _faceTimeValue; }
            set {_faceTimeValue = value; }
        }        
        public int FaceTimeTypeId
        {
            get { return _faceTimeTypeId; }
            set {_faceTimeTypeId = value; }
        }
        public short SchCodeTypeId
        {
            get { return _schCodeTypeId; }
            set {_schCodeTypeId = value; }
        }
        public string SchCode
        {
            get { return _schCode; }
            set {_schCode = value; }
        }
        public DateTime CreateTime
        {
            get { return _createTime; }
            set {_createTime = value; }
        }
        public DateTime ModifyTime
        {
            get { return _modifyTime; }
            set {_modifyTime = value; }
        }
        /// <summary>
        /// SchState is a plain short with no defined values here.
        /// </summary>
        public short SchState
        {
            get { return _schState; }
            set {_schState = value; }
        }
    }
}
