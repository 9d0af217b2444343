/*
 * Holds one set of channel readings: a timestamp string, a channel count, a float value per
 * channel and a uint per value in ArrayDecimals, with no check that the count and the two array
 * lengths agree.
 */
using System;

namespace Model.DB
{
    public class DataSave
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _hISDate;

        public string HISDate
        {
            get { return _hISDate; }
            set { _hISDate = value; }
        }
        private uint _chanCount;

        public uint ChanCount
        {
            get { return _chanCount; }
            set { _chanCount = value; }
        }

        private float[] _values;

        public float[] Values
        {
            get { return _values; }
            set { _values = value; }
        }

        private uint[] _arrayDecimals;

        public uint[] ArrayDecimals
        {
            get { return _arrayDecimals; }
            set { _arrayDecimals = value; }
        }
        public DataSave()
        {
            // new DateTime() equals DateTime.MinValue, so a fresh object carries "0001-01-01
            // 00:00:00" (with a colon time separator) until HISDate is set.
            _hISDate = new DateTime().ToString("yyyy-MM-dd HH:mm:ss");
        }

    }
}
