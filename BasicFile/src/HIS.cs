/*
 * Reads a binary history recording into memory. The layout is a fixed 32-byte header, one 28-byte
 * record per channel, optional 37-byte extension records found through per-channel offsets, and
 * then one 512-byte-aligned block of 16-bit samples per channel. fnParseFileContent runs these
 * steps in order over the inherited buffer _ReadByte, and each step reads fields stored by the one
 * before. It fills FileHeader, FileChlInfo, FileChlInfo_EX and BlockData. Raw samples are scaled
 * into each channel's range, stamped with times built from the header's start time and interval,
 * and cut to an optional start/end window.
 */
using System;
using System.Linq;
using System.Text;

namespace BasicFile
{
    namespace HISFile
    {
        #region 结构

        /// <summary>
        /// Parsed form of the 32-byte header, in file order: ChlNum at byte 0, BackUp1 at 1,
        /// CfgLength at 2, STTime at 4, RecTimeInv at 10, ChlHisDataNum at 14, HisDataType at 18,
        /// UnitType at 19, SetSTTime at 20 and SetENDTime at 26.
        /// </summary>
        public struct HISFileHeader
        {
            public Byte ChlNum;
            public Byte BackUp1;
            /// <summary>
            /// Byte length of the configuration area; the sample data starts at this value rounded
            /// up to a multiple of 512.
            /// </summary>
            public UInt16 CfgLength;
            public Time STTime;
            /// <summary>
            /// Sample interval, used as seconds by AddSeconds; it is already scaled from the raw
            /// UInt32 when parsed.
            /// </summary>
            public float RecTimeInv;
            /// <summary>
            /// Number of samples stored per channel; every channel holds this same count.
            /// </summary>
            public UInt32 ChlHisDataNum;
            /// <summary>
            /// 0 selects unsigned samples scaled over 0..65535; any other value selects signed
            /// samples scaled over -30000..30000.
            /// </summary>
            public Byte HisDataType;
            /// <summary>
            /// Passed to GetUnit as its mode: 1 selects the fixed unit table, and any other value
            /// decodes the unit bytes.
            /// </summary>
            public Byte UnitType;
            /// <summary>
            /// Optional export window; all six fields zero means there is no limit on that side.
            /// </summary>
            public Time SetSTTime;
            public Time SetENDTime;
            public HISFileChlInfo[] ChlInfo;
        }

        /// <summary>
        /// Six bytes in file order: year, month, day, hour, minute, second. year holds the offset
        /// from 2000, so 24 becomes 2024 when converted.
        /// </summary>
        public struct Time
        {
            public Byte year;
            public Byte month;
            public Byte day;
            public Byte hour;
            public Byte minue;
            public Byte second;
        }

        /// <summary>
        /// One 28-byte channel record; the records follow one another from byte 32 of the file.
        /// </summary>
        public struct HISFileChlInfo
        {
            public string ChlTag;    //8 bytes
            public string ChlUnit;   //8 bytes
            public float ChlRangH;   //4 byte
            public float ChlRangL;   //4 byte
            public Byte ChlPoint;    //1 byte
            /// <summary>
            /// Absolute byte offset of this channel's extension record, or 0 when the channel has
            /// none.
            /// </summary>
            public UInt16 ChlEXCfgOffset;      //2 bytes
            public Byte BackUp;              //1 byte
        }

        /// <summary>
        /// 37-byte extension record, read at the offset given by ChlEXCfgOffset.
        /// </summary>
        public struct HISFileChlInfo_EX
        {
            public UInt16 Length;        //2 bytes
            public UInt16 NextOffSet_EX;    //2 bytes 
            public string ChlDes;     // 32 bytes
            public Byte Backup;      //1byte
        }

        /// <summary>
        /// One export window covering all channels; the parser builds exactly one.
        /// </summary>
        public struct BlockData
        {
            /// <summary>
            /// Either the set start limit or, when none is set, the recording start time.
            /// </summary>
            public DateTime StTime;
            public DateTime EndTime;
            public double HISDataInterval;
            public ChlData[] ChlData;
        }

        /// <summary>
        /// Channel output: the text and range are copied from the channel records, and only the
        /// samples inside the window are kept.
        /// </summary>
        public struct ChlData
        {
            public Int32 ChlType;
            public string Tag;
            public string Unit;
            public string Des;
            public string DesOn;
            public string DesOff;
            public float RangH;
            public float RangL;
            public Int32 DataType;
            public HISData[] HisData;
        }

        /// <summary>
        /// One scaled sample with its computed timestamp.
        /// </summary>
        public struct HISData
        {
            public DateTime Time;
            public float Value;
        }
        #endregion

        /// <summary>
        /// Parser for this history format. fnParseFileContent reads from the inherited buffer
        /// _ReadByte, so the buffer must already hold the bytes before that call.
        /// </summary>
        public class HIS : CBinaryFile
        {
            public BlockData[] BlockData
            {
                get { return _BlockData; }
                set { _BlockData = value; }
            }
            private BlockData[] _BlockData;

            public int HisDataType
            {
                get { return _HisDataType; }
                set { _HisDataType = value; }
            }
            private int _HisDataType;

            public HISFileHeader FileHeader
            {
                get { return _FileHeader; }
                set { _FileHeader = value; }
            }
            private HISFileHeader _FileHeader;

            public HISFileChlInfo[] FileChlInfo
            {
                get { return _FileChlInfo; }
                set { _FileChlInfo = value; }
            }
            private HISFileChlInfo[] _FileChlInfo;

            public HISFileChlInfo_EX[] FileChlInfo_EX
            {
                get { return _FileChlInfo_EX; }
                set { _FileChlInfo_EX = value; }
            }
            private HISFileChlInfo_EX[] _FileChlInfo_EX;
            /// <summary>
            /// 解析内容
            /// </summary>
            /// <returns></returns>
            public override bool fnParseFileContent()
            {
                // Each step returns false on a short buffer or bad data, and the method stops
                // there, so a false return can leave some properties newly allocated but only
                // partly filled.
                _FileHeader = new HISFileHeader();
                if (!fnParseFileHeader(ref _FileHeader, _ReadByte))
                {
                    return false;
                }

                // The channel count sizes all the channel arrays, so index i in FileChlInfo,
                // FileChlInfo_EX and the output refers to the same channel.
                UInt32 ChlNum = _FileHeader.ChlNum;

                _FileChlInfo = new HISFileChlInfo[ChlNum];
                if (!fnParseChlInfoHeader(ref _FileChlInfo, _ReadByte, _FileHeader))
                {
                    return false;
                }
                _FileChlInfo_EX = new HISFileChlInfo_EX[ChlNum];
                if (!fnParseChlInfo_EX(ref _FileChlInfo_EX, _FileChlInfo, _ReadByte))
                {
                    return false;
                }

                // A single block is created, and fnParseHISData fills element 0 only.
                _BlockData = new BlockData[1];
                if (!fnParseHISData(ref _BlockData, _ReadByte, _FileHeader,_FileChlInfo,_FileChlInfo_EX))
                {
                    return false;
                }

                return true;
            }

            private bool fnParseFileHeader(ref HISFileHeader FileHeader, Byte[] bufRead)
            {
                UInt32 Index = 0;

                // All header fields lie in the first 32 bytes, so this one check also covers the
                // three fnParseTime calls, which do no bounds checking of their own.
                if (bufRead == null || bufRead.Length < 32)
                {
                    return false;
                }

                FileHeader.ChlNum = bufRead[Index];
                Index++;

                FileHeader.BackUp1 = bufRead[Index];
                Index++;

                FileHeader.CfgLength = BitConverter.ToUInt16(bufRead, (Int32)Index);
                Index += 2;

                if (false ==fnParseTime(ref FileHeader.STTime, bufRead, Index))
                {
                    return false;
                }
                Index += 6;
                // The scale is 1/256, so a raw value of 256 gives an interval of 1.0 and a raw
                // value of 1 gives 0.00390625.
                float RecTimeInv = 0.00390625f;
                FileHeader.RecTimeInv = BitConverter.ToUInt32(bufRead, (Int32)Index) * RecTimeInv;
                Index += 4;
                FileHeader.ChlHisDataNum = BitConverter.ToUInt32(bufRead, (Int32)Index);
                Index += 4;
                FileHeader.HisDataType = bufRead[Index];
                Index++;
                FileHeader.UnitType = bufRead[Index];
                Index++;
                if (false==fnParseTime(ref FileHeader.SetSTTime, bufRead, Index))
                {
                    return false;
                }
                Index += 6;
                if (false == fnParseTime(ref FileHeader.SetENDTime, bufRead, Index))
                {
                    return false;
                }
                Index += 6;
                return true;
            }
            public void UnitFn()
            {

            }

            /// <summary>
            /// Reads ChlNum consecutive 28-byte records starting right after the header. The length
            /// check up front keeps every read in the loop inside the buffer; for example, 3
            /// channels need at least 32 + 84 = 116 bytes.
            /// </summary>
            private bool fnParseChlInfoHeader(ref HISFileChlInfo[] FileChlInfo, Byte[] bufRead,HISFileHeader FileHeader)
            {
                int DataType = FileHeader.UnitType;
                UInt32 Index = 32;
                if (bufRead.Length < 32 + (long)FileChlInfo.GetLength(0) * 28)
                {
                    return false;
                }
                for (UInt32 i = 0; i < FileChlInfo.GetLength(0); ++i)
                {
                    // Tags are decoded as GBK without trimming, so any NUL padding bytes stay in
                    // the string.
                    FileChlInfo[i].ChlTag = System.Text.Encoding.GetEncoding("GBK").GetString(bufRead, (Int32)Index, 8);
                    Index += 8;
                    string ChlUnit = "";
                    // Units go through GetUnit rather than a plain decode because of the special
                    // byte codes and the table mode selected by UnitType.
                    ChlUnit = GetUnit(bufRead, (Int32)Index, 8, DataType);
                    FileChlInfo[i].ChlUnit = ChlUnit;
                    Index += 8;
                    FileChlInfo[i].ChlRangH = BitConverter.ToSingle(bufRead, (Int32)Index);
                    Index += 4;
                    FileChlInfo[i].ChlRangL = BitConverter.ToSingle(bufRead, (Int32)Index);
                    Index += 4;
                    FileChlInfo[i].ChlPoint = bufRead[Index];
                    Index++;
                    FileChlInfo[i].ChlEXCfgOffset = BitConverter.ToUInt16(bufRead, (Int32)Index);
                    Index += 2;
                    FileChlInfo[i].BackUp = bufRead[Index];
                    Index++;
                }
                return true;
            }


            /// <summary>
            /// A channel's extension record is read only when its offset is nonzero. Channels with
            /// offset 0 keep a default record, so their ChlDes stays null.
            /// </summary>
            private bool fnParseChlInfo_EX(ref HISFileChlInfo_EX[] FileChlInfo_EX, HISFileChlInfo[] FileChlInfo, Byte[] bufRead)
            {
                UInt32 OffSet;
                for (UInt32 i = 0; i < FileChlInfo_EX.GetLength(0); ++i)
                {
                    OffSet = FileChlInfo[i].ChlEXCfgOffset;
                    if(OffSet!=0)
                    {
                        // The record spans 37 bytes from the offset, so the last byte read is at
                        // OffSet + 36; for example, offset 500 needs a buffer of at least 537
                        // bytes.
                        if ((long)OffSet + 37 > bufRead.Length)
                        {
                            return false;
                        }
                        FileChlInfo_EX[i].Length = BitConverter.ToUInt16(bufRead, (Int32)OffSet);
                        OffSet += 2;
                        FileChlInfo_EX[i].NextOffSet_EX = BitConverter.ToUInt16(bufRead, (Int32)OffSet);
                        OffSet += 2;
                        // Decoded as GBK like the tag, with NUL padding kept.
                        FileChlInfo_EX[i].ChlDes = System.Text.Encoding.GetEncoding("GBK").GetString(bufRead, (Int32)OffSet, 32);
                        OffSet += 32;
                        FileChlInfo_EX[i].Backup = bufRead[OffSet];
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns true in every case; callers rely on the earlier header length check for
            /// these six reads.
            /// </summary>
            private bool fnParseTime(ref Time HisTime, Byte[] bufRead, UInt32 Index)
            {
                HisTime.year = bufRead[Index];
                Index++;
                HisTime.month = bufRead[Index];
                Index++;
                HisTime.day = bufRead[Index];
                Index++;
                HisTime.hour = bufRead[Index];
                Index++;
                HisTime.minue = bufRead[Index];
                Index++;
                HisTime.second = bufRead[Index];
                return true;
            }

            private bool fnParseHISData(ref BlockData[] BlockData, Byte[] bufRead, HISFileHeader FileHeader, HISFileChlInfo[] ChlInfoHeader, HISFileChlInfo_EX[] ChlInfoHeader_EX)
            {
                // Data begins at CfgLength rounded up to a 512 boundary: 512 stays 512, 600
                // becomes 1024, and 0 stays 0.
                UInt32 IndexHis;
                if (FileHeader.CfgLength % 512 ==0)
                {
                    IndexHis = FileHeader.CfgLength;
                }
                else 
                {
                    IndexHis = (UInt32)(((FileHeader.CfgLength / 512)+1) * 512);
                }
                int HISDataType = FileHeader.HisDataType;
                UInt32 ChlHisDataNum = FileHeader.ChlHisDataNum;
                UInt32 ChlNum = FileHeader.ChlNum;

                // Each channel's block is count*2 bytes padded to 512; for example, 300 samples
                // take 600 bytes but occupy 1024. The check below only needs the last channel's
                // unpadded samples to fit inside the buffer.
                long ChlDataStride = (long)ChlHisDataNum * 2;
                if (ChlDataStride % 512 != 0)
                {
                    ChlDataStride = (ChlDataStride / 512 + 1) * 512;
                }
                if (ChlNum > 0 && (long)IndexHis + (ChlNum - 1) * ChlDataStride + (long)ChlHisDataNum * 2 > bufRead.Length)
                {
                    return false;
                }

                // Stored years are offsets from 2000. The DateTime constructor throws if the
                // stored fields do not form a valid date, such as month 0.
                DateTime ExportStTime = new DateTime(FileHeader.STTime.year + 2000, FileHeader.STTime.month, FileHeader.STTime.day, FileHeader.STTime.hour, FileHeader.STTime.minue, FileHeader.STTime.second, 0);
                DateTime ExportStDataTime ;
                // An all-zero start limit means no lower bound. DateTime.MinValue in
                // ExportStDataTime is then the marker that disables the start comparison in the
                // sample loop.
                if (FileHeader.SetSTTime.year == 0 && FileHeader.SetSTTime.month == 0 && FileHeader.SetSTTime.day == 0 && FileHeader.SetSTTime.hour == 0 && FileHeader.SetSTTime.minue == 0 && FileHeader.SetSTTime.second == 0)
                {
                    ExportStDataTime =DateTime.MinValue ;
                    BlockData[0].StTime = ExportStTime;
                }
                else
                {
                    ExportStDataTime = new DateTime(FileHeader.SetSTTime.year + 2000, FileHeader.SetSTTime.month, FileHeader.SetSTTime.day, FileHeader.SetSTTime.hour, FileHeader.SetSTTime.minue, FileHeader.SetSTTime.second, 0);
                    BlockData[0].StTime = ExportStDataTime;
                }

                DateTime ExportEndDataTime;
                // Without an end limit, the block end is the start plus interval times count; for
                // example, 0.5 * 100 samples gives 50 seconds after STTime.
                if (FileHeader.SetENDTime.year == 0 && FileHeader.SetENDTime.month == 0 && FileHeader.SetENDTime.day == 0 && FileHeader.SetENDTime.hour == 0 && FileHeader.SetENDTime.minue == 0 && FileHeader.SetENDTime.second == 0) 
                {
                    ExportEndDataTime = DateTime.MinValue;
                    BlockData[0].EndTime =ExportStTime.AddSeconds(FileHeader.RecTimeInv * FileHeader.ChlHisDataNum);
                }
                else
                {
                    ExportEndDataTime = new DateTime(FileHeader.SetENDTime.year + 2000, FileHeader.SetENDTime.month, FileHeader.SetENDTime.day, FileHeader.SetENDTime.hour, FileHeader.SetENDTime.minue, FileHeader.SetENDTime.second, 0);
                    BlockData[0].EndTime = ExportEndDataTime;
                }

                // The default window is every sample, from index 0 to count-1; the loop over
                // channel 0 narrows it.
                UInt32 StartNum=0;
                UInt32 EndNum=FileHeader.ChlHisDataNum -1;
                float TimeInv = FileHeader.RecTimeInv;

                ChlData[] ChlData = new ChlData[ChlNum];

                // Channels are processed in file order, and IndexHis advances by one padded block
                // after each channel.
                for (UInt32 i = 0; i < ChlNum; ++i)
                {
                    float ChlRangH = ChlInfoHeader[i].ChlRangH;
                    float ChlRangL = ChlInfoHeader[i].ChlRangL;

                    ChlData[i].Tag = ChlInfoHeader[i].ChlTag;
                    ChlData[i].Unit = ChlInfoHeader[i].ChlUnit;

                    ChlData[i].Des = ChlInfoHeader_EX[i].ChlDes;

                    ChlData[i].RangH = ChlRangH;
                    ChlData[i].RangL = ChlRangL;
                    // Every sample is decoded and timestamped first; only the window
                    // StartNum..EndNum is copied out afterwards.
                    HISData[] HisData_All = new HISData[ChlHisDataNum];
                    for (UInt32 j = 0; j < FileHeader.ChlHisDataNum; ++j)
                    {
                        UInt32 IndexOffSet = IndexHis;
                        // Timestamps always count from the recording start STTime, even when a
                        // start limit is set.
                        HisData_All[j].Time= ExportStTime.AddSeconds(TimeInv * j);
                        // The window indices are computed only while decoding channel 0 and then
                        // reused for every later channel, which works because all channels share
                        // the same sample times.
                        if (i == 0)
                        {
                            if (ExportStDataTime != DateTime.MinValue)
                            {
                                // StartNum becomes the first sample at or after the start limit,
                                // and EndNum the last sample at or before the end limit.
                                if (DateTime.Compare(HisData_All[j].Time, ExportStDataTime) < 0)
                                {
                                    StartNum = j + 1;
                                }
                            }
                            if (ExportEndDataTime != DateTime.MinValue)
                            {
                                // Later matches overwrite EndNum, so the last sample not after the
                                // end limit wins. If even sample 0 is after the limit, there is
                                // nothing to export and parsing fails.
                                if (DateTime.Compare(HisData_All[j].Time, ExportEndDataTime) <= 0)
                                {
                                    EndNum = j;
                                }
                                else if (j == 0)
                                {
                                    return false;
                                }
                            }
                        }
                        Byte[] VarByte = new Byte[2];
                        // Sample j of this channel sits at IndexHis + 2*j and is read as two bytes
                        // through BitConverter.
                        VarByte[0] = bufRead[IndexOffSet + j * 2];
                        VarByte[1] = bufRead[IndexOffSet + j * 2 + 1];
                        UInt16 VarUInt16 = BitConverter.ToUInt16(VarByte, 0);
                        Int16 VarInt16 = BitConverter.ToInt16(VarByte, 0);
                        if (HISDataType == 0)
                        {
                            // Unsigned mode maps 0..65535 linearly onto RangL..RangH; for example,
                            // with range 0..100 a raw 65535 gives 100.
                            HisData_All[j].Value = VarUInt16 * (ChlRangH - ChlRangL) / 65535 + ChlRangL;
                        }
                        else
                        {
                            // Signed mode maps -30000..30000 onto RangL..RangH; for example, with
                            // range 0..100 a raw 0 gives 50 and a raw -30000 gives 0.
                            HisData_All[j].Value = (VarInt16 + 30000) * (ChlRangH - ChlRangL) / 60000 + ChlRangL;
                        }
                        IndexOffSet += 2;
                    }
                    // A window left empty by the start and end limits is treated as a parse
                    // failure.
                    if (EndNum < StartNum)
                    {
                        return false;
                    }
                    HISData[] ChlHisData = new HISData[EndNum-StartNum+1];
                    Array.Copy(HisData_All, StartNum, ChlHisData, 0 , ChlHisData.Length);  
                    ChlData[i].HisData = ChlHisData;
                    // Moves to the next channel's block, padded to 512 in the same way as
                    // ChlDataStride.
                    if (ChlHisDataNum * 2 % 512 == 0)
                    {
                        IndexHis += ChlHisDataNum * 2;
                    }
                    else
                    {
                        IndexHis += (ChlHisDataNum * 2 / 512 + 1) * 512;
                    }
                }
                BlockData[0].ChlData = ChlData;
                return true;
            }

            /// <summary>
            /// Cuts the string at its first NUL character; a string without one is returned
            /// unchanged.
            /// </summary>
            private string TrimString(string Input)
            {
                if(Input.Contains("\0"))
                { 
                    Input = Input.Substring(0, Input.IndexOf("\0"));
                }
                return Input;
            }
            /// <summary>
            /// Builds the unit text from len bytes at Index. With mode 1, only the first byte is
            /// used, as an index into GetFixUnit's table. Otherwise, bytes above 0x80 start a
            /// two-byte GBK pair, and bytes up to 0x80 are single ASCII characters.
            /// </summary>
            private string GetUnit(Byte[] bufData, int Index, int len, int mode)
            {
                string CfgUnit="";
                if (mode == 1) //R7000
                {
                    CfgUnit = GetFixUnit(bufData[Index]);
                }
                else           //R5000
                {
                    for (int n = Index; n < Index + len; ++n)
                    {
                        if (bufData[n] > 0x80)
                        {
                            // A pair of 0xAD followed by 0xA8 to 0xAE is replaced by the symbol
                            // from GetR5000Unit instead of its GBK decoding.
                            if (bufData[n] == 0xAD)
                            {
                                switch (bufData[n + 1])
                                {
                                    case 0xA8:
                                    case 0xA9:
                                    case 0xAA:
                                    case 0xAB:
                                    case 0xAC:
                                    case 0xAD:
                                    case 0xAE:
                                        CfgUnit += GetR5000Unit(bufData[n + 1]);
                                        break;
                                    default:
                                        CfgUnit+= System.Text.Encoding.GetEncoding("GBK").GetString(bufData, n, 2);
                                        // Trimming after every append cuts off any NUL decoded
                                        // from padding, while characters decoded later are still
                                        // appended after it.
                                        CfgUnit = TrimString(CfgUnit);
                                        break;
                                }
                            }
                            else
                            {
                                CfgUnit+= System.Text.Encoding.GetEncoding("GBK").GetString(bufData, n, 2);
                                CfgUnit = TrimString(CfgUnit);
                            }
                            // Skips the second byte of the pair, which has already been consumed
                            // with the first.
                            ++n;
                        }
                        else
                        {
                            CfgUnit += System.Text.Encoding.GetEncoding("ASCII").GetString(bufData, n, 1);
                            CfgUnit = TrimString(CfgUnit);
                        }
                    }
                }
                return CfgUnit;
            }

            /// <summary>
            /// Maps the second byte of a 0xAD pair to a unit symbol; a byte not handled by the
            /// switch gives an empty string.
            /// </summary>
            private string GetR5000Unit(Byte Tag)
            {
                string UnitR5000 = "";
                switch (Tag)
                {
                    case 0xa8:
                        UnitR5000 = "m³";
                        break;
                    case 0xa9:
                        UnitR5000 = "㎡";
                        break;
                    case 0xae:
                        UnitR5000 = "Ω";
                        break;
                    case 0xac:
                        UnitR5000 = "℃";
                        break;
                    case 0xab:
                        UnitR5000 = "℉";
                        break;
                    case 0xaa:
                        UnitR5000 = "H2";
                        break;
                    case 0xad:
                        UnitR5000 = "·";
                        break;
                }

                return UnitR5000;
            }

            private string GetFixUnit(Byte Tag)
            {

                // 90 entries indexed by the unit code; for example, 0 is m³/h and 18 is ℃.
                string[] Unit = new string[90]
                 {
                    "m³/h","km³/h","Nm³/h","L/h","kg/h","t/h",
                    "m³/min","km³/min","Nm³/min","L/min","kg/min","t/min",
                    "m³/s","km³/s","Nm³/s","L/s","kg/s","t/s",
                    "℃","℉",
                    "Pa","kPa","Mpa","kgf/cm²","mmH2O","mH2O","mmHg","mHg","mbar","bar","atm",
                    "µm","mm","cm","m","km",
                    "mL","L","kL","mm³","cm³","m³","g","kg","t",
                    "%","‰","ppm",
                    "N","Nm",
                    "kJ/h","MJ/h","GJ/h","kJ","MJ","GJ",
                    "r/min","rpm",
                    "mV","V","kV","mA","A","kA","W","kW","MW",
                    "W.h","kW.h",
                    "Hz","kHz","MHz","RH","PH",
                    "µg/kg","µg/L","NTU","µs/cm","ms/cm","MΩcm","mg/L","g/L","kg/m³","kcal/m³","m/min","m/s","ppmO2",
                    "ppmH2","%O2","%LEL"
                 };
                // Codes past the table's last index, 89, give an empty unit.
                if (Tag > 89 || Tag < 0)
                {
                    return "";
                }
                else
                {
                    return Unit[Tag];
                }
            }
        }
    }
}
