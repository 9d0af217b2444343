/*
 * Serializable record of a short Id, a key code string and a creation time.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ModDBKey
    {
        private short _id;
        private string _keyCode;
        private DateTime _createTime;

        /// <summary>
        /// Leaves CreateTime at DateTime.MinValue and KeyCode null, so a record built this way
        /// looks unset until its properties are filled.
        /// </summary>
        public ModDBKey()
        { 

        }

        public ModDBKey(short id, string keyCode, DateTime createTime)
        {
            _id = id;
            _keyCode = keyCode;
            _createTime = createTime;
        }
        public short Id
        {
            get { return _id; }
            set {_id = value; }
        }

        public string KeyCode
        {
            get { return _keyCode; }
            set {_keyCode = value; }
        }
        public DateTime CreateTime
        {
            get { return _createTime; }
            set {_createTime = value; }
        }
    }

    
}
