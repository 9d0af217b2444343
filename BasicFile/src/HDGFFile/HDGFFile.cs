/*
 * Reads a binary history-data file into memory. The file header is parsed first, and then each
 * data block found through the index table is decoded into a DataHeader that carries its channel
 * list and a DataTable of timed records. HDGF.BeginRead drives this path. The helper methods share
 * the parsed _fHeader, whose time unit, size unit, item type, text encoding and field lengths
 * shape every later step, so the header must be parsed before any block. The extension methods
 * walk a byte array with a ref cursor, and when requested each block's channel settings are also
 * written out as a CSV file under the save path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime;
using System.ComponentModel;
using System.Data;
namespace BasicFile.HDGFFile
{
    /// <summary>
    /// Parsed fields of the file header, filled in order by ParseFileHeader. Size sits at byte 16,
    /// which is why GetHeadSize can read it before the whole header is loaded. The fixed part spans
    /// 48 bytes and is followed by ID_LEN bytes of DevTag, CUSTOM_LEN bytes of custom data and a
    /// 2-byte check.
    /// </summary>
    public struct FileHeader
    {
        public string FileTag;
        public UInt32 FileSize;
        public Byte[] TypeVersion;
        public UInt16 BaseTimeUnit;
        public UInt16 BaseSizeUnit;
        public DataType ItemType;
        public CharType UnitCharType;
        public UInt16 Size;
        public UInt16 IndexItemSize;
        public UInt16 CHN_LEN;
        public UInt16 CUSTOM_LEN;
        public Byte ID_LEN;
        public Byte TAG_LEN;
        public Byte UNIT_LEN;
        public Byte DESC_LEN;
        public UInt16 DataBlockCount;
        public UInt16 IndexTableAddr;
        public DateTime BaseTime;
        public DateTime SaveTime;
        public Byte[] DevTag;
        public Byte[] SelfDefineData;
        public Byte[] HeadCheckData;
    }
    /// <summary>
    /// Item encodings named by the header's ItemType byte. Only Three changes behaviour here: it
    /// gives 4-byte entries in DataLenth and scaled values in ParseData, while every other value is
    /// read as a 2-byte raw integer.
    /// </summary>
    public enum DataType {
        [Description("0～65535表示0～100% ，2字节")]
        Zero = 0,
        [Description("-30000～30000表示0～100% ，2字节")]
        One = 1,
        [Description("单精度浮点数")]
        Two = 2,
        [Description("质量码+百分量(-30000~30000)，4字节")]
        Three = 3,
        [Description("其它未定义")]
        Other = 4
    }
    /// <summary>
    /// Text encoding of channel strings, chosen in FileCoding; Num is decoded as Unicode, the same
    /// as values outside the enum.
    /// </summary>
    public enum CharType
    {

        ASCII=0,
        Num=1,
        Unicode=2
    }
    /// <summary>
    /// One index entry locating a data block; ParseIndexTable has already converted StartTime and
    /// TimeRange to milliseconds from the base time.
    /// </summary>
    public struct IndexTable
    {
        public DateTime StartTime;
        /// <summary>
        /// End of the block's span; for example, StartTime 10:00:00 with TimeRange 60000 gives
        /// 10:01:00.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return StartTime.AddMilliseconds(TimeRange);
            }
        }
        public UInt32 TimeRange;
        public UInt32 DataBlockAddr;
    }
    /// <summary>
    /// A decoded data block: fixed fields from ParseDataHead, the index entry that located it, the
    /// page geometry from ParseDataHeaderItem and the filled record table.
    /// </summary>
    public struct DataHeader
    {
        public UInt64 StartTimeOffset;
        public DateTime StartTime;
        public DateTime EndTime;
        /// <summary>
        /// Total byte length of the data header; ParseDataHeader reads it at offset 16 to size the
        /// buffer before decoding.
        /// </summary>
        public UInt16 Size;
        public UInt16 Num;
        public UInt32 DataAreaSize;
        /// <summary>
        /// Offset of the record area from the block's start address; it is added to DataBlockAddr
        /// to give dataHdItem.DataAddr.
        /// </summary>
        public UInt32 DataAreaIndex;
        /// <summary>
        /// Byte offset within the first record page where the first log item begins, so the first
        /// page holds fewer items by this amount.
        /// </summary>
        public UInt16 DataIndex;
        public UInt16 REC_NUM;
        public UInt16 LogInterval;
        public Byte[] IndexItemCheck;
        /// <summary>
        /// Number of log items per group; each becomes one row of dtRecData.
        /// </summary>
        public UInt32 LogItemCount;
        public Byte DataHeadVersion;
        public Byte Source;
        public Byte LogGroupSize;
        public Byte LogGroupCount;
        public UInt32 Reserve;
        /// <summary>
        /// One entry per channel, REC_NUM in total, in stored order; the position in this array,
        /// not ChanIndex, picks the table column.
        /// </summary>
        public ChanInfo[] ChanArry;
        public Byte[] RandomNum;
        public Byte[] DataHeadCheck;
        public Byte[] ConnectiongCheck;
        public Byte[] DataAreaCheck;
        public Byte[] SubDataBlockCheck;
        public String DataFilePath;
        public String HeaderFilePath;
        public IndexTable IndexTableItem;
        public DataTable dtRecData;
        public DataHeaderItem dataHdItem;
    }

    /// <summary>
    /// Page geometry of a block's record area, derived in ParseDataHeaderItem and used by
    /// ReadRecData to locate each value.
    /// </summary>
    public struct DataHeaderItem
    {
        public UInt32 DataAddr;
        public int pagesize;
        public int loginfirstpage;
        public int maxlogiteminonepage;
        public int singlegroup_pages;
        public int pages;
    }
    /// <summary>
    /// Settings of one recorded channel; GroupID picks the group's run of pages and GroupIndex
    /// picks the entry within each log item.
    /// </summary>
    public struct ChanInfo
    {
        public Byte ChanIndex;					//编号
        public Byte ChanType;					//类型
        public Byte SignalType;					//型号类型
        public Byte SignalSubTyp;				//型号子类型
        public Byte GroupID;					//记录组号
        public Byte GroupIndex;				//记录组内编号
        /// <summary>
        /// Mode 30 from the file marks integer display limits; ParseDataHead then stores it as 0.
        /// </summary>
        public Byte DataMode;					//数据咯模式
        public String SignalName;		//型号名称
        public Double SignalMin;				//型号最小值
        public Double SignalMax;				//型号最大值
        public Decimal Min;					//显示最小值
        public Decimal Max;					//显示最大值
        public String ChanTag;			//点位
        public String ChanUnit;			//单位
        public String ChanDesc;			//描述
        public String ChanOpenDesc;		//开状态描述
        public String ChanCloseDesc;		//关状态描述
    }
    /// <summary>
    /// Helpers that read from a byte array; the ref overloads move the caller's cursor past the
    /// bytes read, so consecutive calls decode a packed record field by field.
    /// </summary>
    public static class MyExtensions
    {
        /// <summary>
        /// Copies lenth elements from startindex and moves startindex past them. When the range is
        /// negative or runs past the end, it returns null and leaves startindex unchanged; for
        /// example, 10 elements with startindex 8 and lenth 4 give null.
        /// </summary>
        public static  T[] SubArry<T>(this T[] data,ref int startindex,int lenth)
        {
            if (data.Length < startindex + lenth||startindex<0||lenth<0)
            {
                return null;
            }
            T[] rv = new T[lenth];
            for (int i = 0; i < lenth; i++)
            {
                rv[i] = data[startindex + i];
            }
            startindex = startindex + lenth;
            return rv;
        }
        /// <summary>
        /// Reads 2 bytes in the machine's byte order via BitConverter; this overload advances the
        /// cursor and the next one does not.
        /// </summary>
        public static UInt16 Getushort(this byte[] data, ref int startindex)
        {
            UInt16 rv = BitConverter.ToUInt16(data, startindex);
            startindex += 2;
            return rv;
        }
        public static UInt16 Getushort(this byte[] data, int startindex)
        {
            return BitConverter.ToUInt16(data, startindex);
        }
        public static UInt32 Getuint(this byte[] data, ref int startindex)
        {
            UInt32 rv = BitConverter.ToUInt32(data, startindex);
            startindex += 4;
            return rv;
        }
        public static UInt32 Getuint(this byte[] data, int startindex)
        {
            return BitConverter.ToUInt32(data, startindex);
        }
        /// <summary>
        /// Decodes an 8-byte time in this order: minute, hour, a count of 125 ms steps, second, a
        /// 2-byte year, day, then month. For example, a step byte of 4 adds 500 ms. Fields outside
        /// DateTime's range throw ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime GetTimeFromBytes(this byte[] data, ref int startindex)
        {
            int i = data[startindex];
            int h = data[startindex + 1];
            int x = data[startindex + 2];
            int m = data[startindex + 3];
            int year = BitConverter.ToUInt16(data, startindex + 4);
            int d = data[startindex + 6];
            int mon = data[startindex + 7];
            startindex += 8;
            return new DateTime(year, mon, d, h, i, m).AddMilliseconds(x * 125);
        }
        /// <summary>
        /// Cuts the string at its first NUL character, so "AB\0C" becomes "AB", while a string
        /// without NUL is returned whole; this trims the NUL padding of fixed-width text fields.
        /// </summary>
        public static string PLCFormat(this string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if (c != '\0')
                    sb.Append(c);
                else
                    break;
            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Reader for one file: construct it with the paths, call BeginRead, then use FHeader and
    /// DataHeaderList. Data blocks and records are read through separate FileStream instances
    /// opened on _ReadPath.
    /// </summary>
    public class HDGF:Disposable
    {
        /// <summary>
        /// Filled by BeginRead in block order; blocks decoded before a failure remain in the list.
        /// </summary>
        List<DataHeader> _DataHeaderList = new List<DataHeader>();

        public List<DataHeader> DataHeaderList
        {
            get { return _DataHeaderList; }
        }
        public FileHeader FHeader
        {
            get
            {
                return _fHeader;
            }
        }
        String _ReadPath;
        String _WritePath;
        bool _SaveConfigToFile = false;
        public bool SaveConfigToFile
        {
            get { return _SaveConfigToFile; }
        }

        public readonly int MAX_SINGLE_GROUP_PAGES = 10000;
        public readonly int MAX_GROUP_COUNT=8;

        FileHeader _fHeader;
       
        public ushort GetBaseTimeUnit
        {
            get { return _fHeader.BaseTimeUnit; }
        }
        /// <summary>
        /// Only stores the arguments; no file is touched until BeginRead.
        /// </summary>
        public HDGF(string hdgffile,string savepath,bool needsaveconfigtofile)
        {
            _ReadPath = hdgffile;
            _WritePath = savepath;
            _SaveConfigToFile = needsaveconfigtofile;
        }
        ~HDGF()
        {
            _DataHeaderList.Clear();
        }
        /// <summary>
        /// Returns false when the stream cannot seek, the header fails to parse or a block's
        /// records end early; an exception from opening or decoding propagates. The index entries
        /// are read one after another from where the header read left the stream, each
        /// IndexItemSize bytes long.
        /// </summary>
        public bool BeginRead()
        {
        
            using (FileStream fs = new FileStream(_ReadPath, FileMode.Open, FileAccess.Read))
            {
                if (!fs.CanSeek)
                {
                    return false;
                }
                _fHeader = new FileHeader();
                // The header length is stored in the file itself at byte 16, so it is read first
                // to size the buffer.
                ushort HeadSize = GetHeadSize(fs, 16);
                _fHeader.Size = HeadSize;
                byte[] data = new byte[HeadSize];
                fs.Read(data, 0, data.Length);
                if (!ParseFileHeader(data))
                {
                    return false;
                }
              
                UInt32 IndexAddr = _fHeader.IndexTableAddr;
                UInt32 DataHeadAddr = 0;
                // The order inside the loop matters. The data header must be parsed before
                // CreateFile sizes the table by REC_NUM, and ParseDataHeaderItem must set
                // dataHdItem before ReadRecData uses it.
                for (int i = 0; i < _fHeader.DataBlockCount; i++)
                {
                    DataHeader dh = new DataHeader();
                    byte[] indexdata = new byte[_fHeader.IndexItemSize];
                    fs.Read(indexdata, 0, indexdata.Length);
                    ParseIndexTable(indexdata, ref dh.IndexTableItem);
                    ParseDataHeader(ref DataHeadAddr,dh.IndexTableItem,ref dh);
                    DataTable dt = CreateFile(i, ref dh);
                    dh.dtRecData = dt;
                    ParseDataHeaderItem(ref dh);
                    if (!ReadRecData(dt, dh))
                    {
                        return false;
                    }
                    if (_SaveConfigToFile)
                    {
                        // Passed by ref so that the CSV path set there is kept in the copy added
                        // to the list next.
                        SaveConfigFile(i, ref dh);
                    }
                    _DataHeaderList.Add(dh);
                }
              
            }
            return true;
        }
      
        /// <summary>
        /// Writes a block's settings as a CSV file in a folder numbered from 1. It creates the
        /// folder if needed and overwrites any earlier file; Encoding.UTF8 writes a byte order
        /// mark.
        /// </summary>
        private void SaveConfigFile(int blockindex, ref DataHeader dh)
        {
            string folderpath = _WritePath + "\\历史数据解析\\数据块" + (blockindex + 1).ToString();
     
            if (!(Directory.Exists(folderpath)))
            {
                Directory.CreateDirectory(folderpath);
            }
            dh.HeaderFilePath = folderpath + "\\配置信息.csv";
            using (StreamWriter writer = new StreamWriter(dh.HeaderFilePath, false, Encoding.UTF8))
            {
                String strHeader = "数据头信息,,,记录源类型,信号类型,型号子类型,所在记录组,组内序号,显示模式,量程下限,量程上限,位号,单位,描述,开描述,关描述";
                writer.WriteLine(strHeader);
                writer.WriteLine("通道数量," + dh.REC_NUM.ToString() + ",");
                writer.WriteLine("记录间隔," + dh.LogInterval.ToString() + ",");
                writer.WriteLine("记录点数," + dh.LogItemCount.ToString() + ",");
                writer.WriteLine("记录组大小," + dh.LogGroupSize+",");
                writer.WriteLine("记录组数量," + dh.LogGroupCount + ",");
                for (int i = 0; i < dh.ChanArry.Length; i++)
                {
                    strHeader = "";
                    // The three empty fields after the channel label line the values up under the
                    // header columns, starting at the fourth; the label counts ChanIndex from 1.
                    strHeader += "REC_NUM" + (dh.ChanArry[i].ChanIndex + 1).ToString() + ",,,";
                    strHeader += dh.ChanArry[i].ChanType + ",";
                    strHeader += dh.ChanArry[i].SignalType + ",";
                    strHeader += dh.ChanArry[i].SignalSubTyp + ",";
                    strHeader += dh.ChanArry[i].GroupID + ",";
                    strHeader += dh.ChanArry[i].GroupIndex + ",";
                    strHeader += dh.ChanArry[i].DataMode + ",";
                    strHeader += dh.ChanArry[i].Min + ",";
                    strHeader += dh.ChanArry[i].Max + ",";
                    strHeader += dh.ChanArry[i].ChanTag + ",";
                    strHeader += dh.ChanArry[i].ChanUnit + ",";
                    strHeader += dh.ChanArry[i].ChanDesc + ",";
                    strHeader += dh.ChanArry[i].ChanOpenDesc + ",";
                    strHeader += dh.ChanArry[i].ChanCloseDesc + ",";
                    writer.WriteLine(strHeader);
                }
                writer.Flush();
                writer.Close();
                writer.Dispose();
            }
         
        }
        /// <summary>
        /// 根据数据头建立记录数据表
        /// </summary>
        /// <returns></returns>
        private DataTable CreateFile(int blockindex, ref DataHeader dh)
        {
            // One string column for the time, then REC_NUM0 up to REC_NUM(REC_NUM-1); ReadRecData
            // writes channel i into column i + 1.
            DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Time", typeof(string));
            for (int i = 0; i < dh.REC_NUM; i++)
            {
                dt.Columns.Add("REC_NUM" + i, typeof(string));
            }
            return dt;
        }

        /// <summary>
        /// 解析数据头,并在程序域上建立数据头
        /// </summary>
        /// <param name="DataHeadAddr"></param>
        /// <param name="item"></param>
        /// <param name="dh"></param>
        private void ParseDataHeader(ref UInt32 DataHeadAddr, IndexTable item,ref  DataHeader dh)
        {

            // Opens its own stream. It reads the block's 2-byte data header length at offset 16,
            // then seeks back to the block start to load the whole header.
            DataHeadAddr = item.DataBlockAddr;
            FileStream fs = new FileStream(_ReadPath, FileMode.Open, FileAccess.Read);
            fs.Seek((long)(DataHeadAddr + 16), SeekOrigin.Begin);
            Byte[] bt = new Byte[2];
            fs.Read(bt, 0, bt.Length);
            fs.Seek((long)DataHeadAddr, SeekOrigin.Begin);
            byte[] data = new Byte[bt.Getushort(0)];
            fs.Read(data, 0, data.Length);
            ParseDataHead(data, ref dh); 
            fs.Close();
            fs.Dispose();
        }
        /// <summary>
        /// Worked example: BaseSizeUnit 32 gives 4096-byte pages, and LogGroupSize 4 with 2-byte
        /// entries gives 8-byte items. DataIndex 96 then gives (4096-96)/8 = 500 items on the first
        /// page and 512 on later pages. 1524 items need 1 + (1524-500+511)/512 = 3 pages per group,
        /// and pages is that times LogGroupCount.
        /// </summary>
        public void ParseDataHeaderItem(ref DataHeader dh)
        {
            dh.dataHdItem.DataAddr = dh.IndexTableItem.DataBlockAddr+dh.DataAreaIndex;
            dh.dataHdItem.pagesize = _fHeader.BaseSizeUnit * 128;
            dh.dataHdItem.loginfirstpage = (dh.dataHdItem.pagesize - dh.DataIndex) / (dh.LogGroupSize * DataLenth());
            dh.dataHdItem.maxlogiteminonepage = dh.dataHdItem.pagesize / (dh.LogGroupSize * DataLenth());
            // Ceiling division of the items left after the first page. When LogItemCount is below
            // loginfirstpage, the quotient is 0 and the result is 1. A page smaller than one item
            // (maxlogiteminonepage 0) or LogGroupSize 0 throws DivideByZeroException.
            dh.dataHdItem.singlegroup_pages = 1 + (int)(dh.LogItemCount - dh.dataHdItem.loginfirstpage + dh.dataHdItem.maxlogiteminonepage - 1) / dh.dataHdItem.maxlogiteminonepage;
            dh.dataHdItem.pages = dh.dataHdItem.singlegroup_pages * dh.LogGroupCount;

        }
        /// <summary>
        /// Uses integer division: 3 groups give 8/3 = 2, so 20000 pages; more than 8 groups give 0,
        /// and 0 groups throw DivideByZeroException.
        /// </summary>
        public int GetMaxSingleGroupPages(int logGroupCount)
        {
            return MAX_SINGLE_GROUP_PAGES * (MAX_GROUP_COUNT / logGroupCount);
        }
        /// <summary>
        /// Reads the 2-byte value at index and rewinds to the start, so the caller's next Read
        /// begins at byte 0.
        /// </summary>
        private ushort GetHeadSize(FileStream fs, int index)
        {
            fs.Seek(index, SeekOrigin.Begin);
            byte[] dataSize = new byte[2];
            fs.Read(dataSize, 0, 2);
            fs.Seek(0, SeekOrigin.Begin);
            return BitConverter.ToUInt16(dataSize, 0);
        }

        /// <summary>
        /// Decodes a data header laid out as a 48-byte fixed part, then REC_NUM channel records
        /// each starting on a 16-byte boundary, then 8 random bytes and four 2-byte checks. A check
        /// becomes null if the buffer ends before it.
        /// </summary>
        private bool ParseDataHead(byte[] data, ref DataHeader item)
        {
            int len = 0;
            item.StartTimeOffset = BitConverter.ToUInt64(data, 0);
            len += 8;
            item.StartTime = data.GetTimeFromBytes(ref len);
            item.Size = data.Getushort(ref len);
            item.Num = data.Getushort(ref len);
            item.DataAreaSize = data.Getuint(ref len);
            item.DataAreaIndex = data.Getuint(ref len);
            item.DataIndex = data.Getushort(ref len);
            item.REC_NUM = data.Getushort(ref len);
            item.LogInterval = data.Getushort(ref len);
            item.IndexItemCheck = data.SubArry(ref len, 2);
            item.LogItemCount = data.Getuint(ref len);
            item.DataHeadVersion = data[len++];
            item.Source = data[len++];
            item.LogGroupSize = data[len++];
            item.LogGroupCount = data[len++];
            // The item interval is LogInterval times BaseTimeUnit milliseconds; for example, 10 ×
            // 100 = 1000 ms, so 3600 items span one hour.
            item.EndTime = item.StartTime.AddMilliseconds(item.LogItemCount * (item.LogInterval * _fHeader.BaseTimeUnit));
            item.Reserve = data.Getuint(ref len);
            List<ChanInfo> chanarry = new List<ChanInfo>();
            for(int i=0;i<item.REC_NUM;i++)
            {
                // Rounds the cursor up to a multiple of 16, so 42 becomes 48. With the 48-byte
                // fixed part and the 192-byte channel records produced by 32-byte text fields, it
                // never moves.
                len = ((len + 15) / 16) * 16;
                ChanInfo chan = new ChanInfo();
                chan.ChanIndex = data[len++];
                chan.ChanType = data[len++];
                chan.SignalType = data[len++];
                chan.SignalSubTyp = data[len++];
                chan.GroupID = data[len++];
                chan.GroupIndex = data[len++];
                chan.DataMode = data[len++];
                chan.SignalName = System.Text.Encoding.ASCII.GetString(data, len, 9).PLCFormat();
                len += 9;
                chan.SignalMin = System.BitConverter.ToSingle(data, len);
                len += 4;
                // SignalMax is read at the current cursor without advancing it; the first step of
                // each switch branch moves past it.
                chan.SignalMax = System.BitConverter.ToSingle(data, len);
                switch (chan.DataMode)
                {
                    // Mode 30 stores the display limits as 32-bit integers; the other modes store
                    // them as floats.
                    case 30:
                        {
                            len += 4;
                            chan.Min = System.BitConverter.ToInt32(data, len);
                            len += 4;
                            chan.Max = System.BitConverter.ToInt32(data, len);
                            chan.DataMode = 0;
                            break;
                        }
                    default:
                        {
                            len += 4;
                            chan.Min = (decimal)System.BitConverter.ToSingle(data, len);
                            len += 4;
                            chan.Max = (decimal)System.BitConverter.ToSingle(data, len);
                            break;
                        }
                }
                
                len += 4;
                // Text fields use the encoding from FileCoding and the fixed lengths set in
                // ParseFileHeader; the open and close descriptions share DESC_LEN.
                chan.ChanTag = FileCoding().GetString(data, len, (int)_fHeader.TAG_LEN).PLCFormat();
                len += _fHeader.TAG_LEN;
                chan.ChanUnit =FileCoding().GetString(data, len, (int)_fHeader.UNIT_LEN).PLCFormat();
                len += _fHeader.UNIT_LEN;
                chan.ChanDesc = FileCoding().GetString(data, len, (int)_fHeader.DESC_LEN).PLCFormat();
                len += _fHeader.DESC_LEN;
                chan.ChanOpenDesc = FileCoding().GetString(data, len, (int)_fHeader.DESC_LEN).PLCFormat();
                len += _fHeader.DESC_LEN;
                chan.ChanCloseDesc = FileCoding().GetString(data, len, (int)_fHeader.DESC_LEN).PLCFormat();
                len += _fHeader.DESC_LEN;
                chanarry.Add(chan);
            }
            item.ChanArry=chanarry.ToArray();
            item.RandomNum = data.SubArry(ref len, 8);
            item.DataHeadCheck = data.SubArry(ref len, 2);
            item.ConnectiongCheck = data.SubArry(ref len, 2);
            item.DataAreaCheck = data.SubArry(ref len, 2);
            item.SubDataBlockCheck = data.SubArry(ref len, 2);
            return true;

        }
        /// <summary>
        /// Num and any value outside the enum fall back to Encoding.Unicode, which is UTF-16
        /// little-endian.
        /// </summary>
        private Encoding FileCoding()
        {
            switch(_fHeader.UnitCharType)
            {
                case CharType.Unicode:
                    return Encoding.Unicode;
                case CharType.ASCII:
                    return Encoding.ASCII;
                default:
                    return Encoding.Unicode;
            }
          
        }
        /// <summary>
        /// Bytes per channel entry in a log item: 4 for type Three, 2 otherwise.
        /// </summary>
        private int DataLenth()
        {
            switch(_fHeader.ItemType)
            {
                case DataType.Three:
                    {
                        return 4;
                    }
                default:
                    return 2;
            }
        }
        /// <summary>
        /// For type Three, the signed value -30000..30000 maps to 0..1 (0 gives 0.5) and is then
        /// scaled to Min..Max, so Min 0 and Max 100 give 50. Equal limits leave the 0..1 fraction.
        /// Other types return the raw signed 16-bit value.
        /// </summary>
        private double ParseData(byte[] data, int startindex, DataHeader dh, ChanInfo ch)
        {
            switch(_fHeader.ItemType)
            {
                case DataType.Three:
                    {
                        Int16 v_v = BitConverter.ToInt16(data, startindex);
                        if ((double)Math.Abs(ch.Max - ch.Min) < 0.00001)
                        {
                            double vv = (v_v + 30000d) / (60000d);
                            return vv;
                        }
                        else
                        {
                            double range = (double)(ch.Max - ch.Min);
                            double vv = (v_v + 30000d) / (60000d) * range + (double)ch.Min;
                            return vv;
                        }
                    }
                default:
                    return BitConverter.ToInt16(data, startindex);
                    
            }
            
        }

        /// <summary>
        /// Fills dt with one row per log item: the time, then each channel's value from ParseData.
        /// Each group takes singlegroup_pages pages from DataAddr; its first page holds
        /// loginfirstpage items from DataIndex, later pages maxlogiteminonepage items from their
        /// start. An item holds LogGroupSize entries, one per GroupIndex; the value is the last
        /// 2 bytes of an entry (after the quality code for type Three). False if the file ends early.
        /// </summary>
        private bool ReadRecData(DataTable dt, DataHeader dh)
        {
            DataHeaderItem p = dh.dataHdItem;
            int item = dh.LogGroupSize * DataLenth();
            byte[] b = new byte[DataLenth()];
            using (FileStream fs = new FileStream(_ReadPath, FileMode.Open, FileAccess.Read))
            {
                for (int k = 0; k < dh.LogItemCount; k++)
                {
                    DataRow row = dt.NewRow();
                    // The time column is the block start plus k item intervals, formatted to
                    // milliseconds.
                    row[0] = dh.StartTime.AddMilliseconds((double)k * dh.LogInterval * _fHeader.BaseTimeUnit).ToString("yyyy-MM-dd HH:mm:ss.fff");
                    bool first = k < p.loginfirstpage;
                    int page = first ? 0 : 1 + (k - p.loginfirstpage) / p.maxlogiteminonepage;
                    // Items on the first page start after DataIndex; items on later pages start
                    // from offset 0 of their page.
                    long off = first ? dh.DataIndex + (long)k * item : (long)((k - p.loginfirstpage) % p.maxlogiteminonepage) * item;
                    for (int i = 0; i < dh.ChanArry.Length; i++)
                    {
                        ChanInfo ch = dh.ChanArry[i];
                        // Continuing the ParseDataHeaderItem example: item k = 600 lies on page 1
                        // + 100/512 = 1 at offset (100 % 512) × 8 = 800. A channel in group 2 at
                        // index 3 is then read at DataAddr + (2 × 3 + 1) × 4096 + 800 + 3 × 2.
                        fs.Seek(p.DataAddr + (long)(ch.GroupID * p.singlegroup_pages + page) * p.pagesize + off + ch.GroupIndex * b.Length, SeekOrigin.Begin);
                        if (fs.Read(b, 0, b.Length) < b.Length)
                        {
                            return false;
                        }
                        // The value is taken from the last 2 bytes of the entry, after the quality
                        // bytes when the entry is 4 bytes long.
                        row[i + 1] = ParseData(b, b.Length - 2, dh, ch).ToString();
                    }
                    dt.Rows.Add(row);
                }
            }
            return true;
        }

        /// <summary>
        /// Index entry layout: an 8-byte time count, a 4-byte range and a 4-byte block address, so
        /// the entry needs at least 16 bytes. Both counts are in BaseTimeUnit milliseconds.
        /// </summary>
        private bool ParseIndexTable(byte[] data, ref IndexTable item)
        {

            item.StartTime = _fHeader.BaseTime.AddMilliseconds(_fHeader.BaseTimeUnit * BitConverter.ToUInt64(data, 0));
            // The product is computed in 32-bit unsigned arithmetic.
            item.TimeRange = _fHeader.BaseTimeUnit * data.Getuint(8);
            item.DataBlockAddr = data.Getuint(12);
            return true;
        }
        /// <summary>
        /// Fills _fHeader field by field. Any exception, such as a buffer shorter than the fields,
        /// makes it return false, and fields read before the failure keep their values.
        /// </summary>
        private bool ParseFileHeader(byte[] data)
        {
            try
            {

                if (!HeaderCheck(data))
                {
                    return false;

                }
                int len = 0;
                _fHeader.FileTag = System.Text.Encoding.ASCII.GetString(data, len, 4).PLCFormat();
                len += 4;
                _fHeader.FileSize = data.Getuint(ref len);
                _fHeader.TypeVersion = data.SubArry(ref len, 2);
                _fHeader.BaseTimeUnit = data.Getushort(ref len);
                _fHeader.BaseSizeUnit = data.Getushort(ref len);
                _fHeader.ItemType = (DataType)data[len++];
                _fHeader.UnitCharType = (CharType)data[len++];
                // Reads the same bytes GetHeadSize read, so it stores the same Size value again.
                _fHeader.Size = data.Getushort(ref len);
                _fHeader.IndexItemSize = data.Getushort(ref len);
                _fHeader.CHN_LEN = data.Getushort(ref len);
                _fHeader.CUSTOM_LEN = data.Getushort(ref len);
                _fHeader.ID_LEN = data[len++];
                _fHeader.TAG_LEN = data[len++];
                _fHeader.UNIT_LEN = data[len++];
                _fHeader.DESC_LEN = data[len++];
                // The lengths read from the file are replaced by 32 bytes, which ParseDataHead
                // then uses for every channel.
                _fHeader.TAG_LEN = 32;
                _fHeader.UNIT_LEN = 32;
                _fHeader.DESC_LEN = 32;
                _fHeader.DataBlockCount = data.Getushort(ref len);
                _fHeader.IndexTableAddr = data.Getushort(ref len);
                _fHeader.BaseTime = data.GetTimeFromBytes(ref len);
                _fHeader.SaveTime = data.GetTimeFromBytes(ref len);
                // SubArry yields null rather than throwing when out of range, so these fields can
                // be null on a short header.
                _fHeader.DevTag = data.SubArry(ref len, _fHeader.ID_LEN);
                _fHeader.SelfDefineData = data.SubArry(ref len, _fHeader.CUSTOM_LEN);
                _fHeader.HeadCheckData = data.SubArry(ref len, 2);
               
            }
         
            catch
            {
                return false;
            }
            return true;
        }
        private bool HeaderCheck(byte[] data)
        {
            return true;

        }
    }
}
