/*
 * Parses an in-memory HDA history-data file into a header, per-channel descriptors, index blocks
 * and time-stamped, range-scaled samples. fnParseFileContent runs a fixed chain over the buffer
 * _ReadByte: it validates the header, then reads the 64-byte channel records and an optional
 * Unicode extension table. It then reads the 16-byte index records, and finally the data region,
 * where each channel owns one contiguous run of 2-byte samples that the index blocks consume in
 * order. Each step stores its result in a private field and returns false on failure, so the chain
 * stops at the first bad table, and many failure paths also leave a message in Clew. Callers read
 * the results through the properties once parsing has returned.
 */
using System;
using System.Data;
using System.Text;
using Assistant;


namespace BasicFile.HDAFile
{
    /// <summary>
    /// Works on a buffer already loaded into _ReadByte; fnParseFileContent must run before the
    /// table properties hold anything other than null or default values.
    /// </summary>
    public class HDA : CBinaryFile
    {
        /// <summary>
        /// One entry per index block, each holding every channel's samples for that block's time
        /// span; written last, by fnParseHISData.
        /// </summary>
        private BlockData[] _BlockData;
        /// <summary>
        /// Backs HisDataType only; no parsing step assigns it, so it is separate from
        /// FileHeader.HISDataType, which is what drives sample decoding.
        /// </summary>
        private int _HisDataType = 0;
        /// <summary>
        /// Decoded header whose offsets and counts position and size every later table.
        /// </summary>
        private HDAFileHeader _FileHeader;
        /// <summary>
        /// Sized ChNum; holds the ASCII strings, unit, range, type and ExType flag of each channel.
        /// </summary>
        private HDAChlInfoHeader[] _FileChlInfoHeader;
        /// <summary>
        /// Sized ChNum but filled only when channel 0 has ExType 1; otherwise its entries keep null
        /// strings.
        /// </summary>
        private HDAChlInfoHeader_EX[] _FileChlInfoHeader_EX;
        /// <summary>
        /// Sized IndexNum; each entry gives one block's end time, sample count and sample interval.
        /// </summary>
        private HDAIndexInfoHeader[] _FileIndexInfoHeader;
        /// <summary>
        /// 解析整个文件内容
        /// </summary>
        /// <returns>ture/false</returns>
        public override bool fnParseFileContent()
        {
            //首先解析文件头信息
            _FileHeader = new HDAFileHeader();
            // The header goes first because every later step takes its offset and count from it; a
            // failing step returns at once, and fields filled by earlier steps keep their values.
            bool bRet = fnParseFileHeader(ref _FileHeader, _ReadByte);
            if (!bRet)
            {
                return false;
            }

            //解析通道信息头表
            _FileChlInfoHeader = new HDAChlInfoHeader[_FileHeader.ChNum];
            bRet = fnParseChlInfoHeader(ref _FileChlInfoHeader, _ReadByte, _FileHeader);
            if (!bRet)
            {
                return false;
            }

            //解析通道扩展信息
            _FileChlInfoHeader_EX = new HDAChlInfoHeader_EX[_FileHeader.ChNum];
            // Whether the extension table is read rests on channel 0 alone, while fnParseHISData
            // later picks between ASCII and Unicode strings using each channel's own ExType.
            if (_FileChlInfoHeader[0].ExType == 1)
            {
                bRet = fnParseChlInfoHeader_EX(ref _FileChlInfoHeader_EX, _ReadByte, _FileHeader);
                if (!bRet)
                {
                    return false;
                }
            }

            //解析索引信息头表
            _FileIndexInfoHeader = new HDAIndexInfoHeader[_FileHeader.IndexNum];
            // The index table must be read before the data, because each entry's sample count
            // decides how many samples its block takes from every channel.
            bRet = this.ParseChlIndexInfo(ref _FileIndexInfoHeader, _ReadByte, _FileHeader);
            if (!bRet)
            {
                return false;
            }

            //解析数据块信息
            _BlockData = new BlockData[_FileHeader.IndexNum];
            // All tables are passed in so that each block can be time-stamped and each sample
            // scaled by its channel's range.
            bRet = fnParseHISData(ref _BlockData, _ReadByte, _FileHeader, _FileChlInfoHeader, _FileChlInfoHeader_EX, _FileIndexInfoHeader);
            if (!bRet)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 按结构体内容，解析HDA文件的文件头信息
        /// </summary>
        /// <param name="FileHeader">HDA文件头信息</param>
        /// <param name="bufRead">文件缓存</param>
        /// <returns>true/false</returns>
        private bool fnParseFileHeader(ref HDAFileHeader FileHeader, byte[] bufRead)
        {
            //是否满足一个文件头表格的最小字节数（单位：字节）
            int iMinLength = 53;
            // The header is 56 bytes: tag at 0, file size at 4, the channel, index and data
            // offsets at 8, 12 and 16, start and end times at 20 and 28, ChNum at 36, IndexNum at
            // 40, HISDataNum at 44, HISDataType at 48, ChlDataLength at 52. A 54- or 55-byte
            // buffer passes this check, but the last read then throws, and the catch turns that
            // into false.
            if (bufRead.Length <= iMinLength)
            {
                return false;
            }
            int location = 0;
            try
            {
                ASCIIEncoding bufDecoder = new ASCIIEncoding();
                // The first four bytes must decode to exactly "HDAT"; any byte above 0x7F decodes
                // as '?', so it can never match.
                FileHeader.FileTypeTag = bufDecoder.GetString(bufRead, location, 4);
                if (FileHeader.FileTypeTag != "HDAT")
                {
                    Clew = "当前文件" + FilePath + "的文件标志出错，不为“HDAT”！标志为" + FileHeader.FileTypeTag;
                    return false;
                }
                location += 4;

                FileHeader.FileByteNum = BitConverter.ToUInt32(bufRead, location);
                // The stored size is only compared with 53, never with the buffer length.
                if (FileHeader.FileByteNum <= iMinLength)
                {
                    Clew = "当前文件" + FilePath + "的文件字节大小出错！";
                    return false;
                }
                location += 4;

                FileHeader.FileChlInfoOffset = BitConverter.ToUInt32(bufRead, location);
                // Each table offset must exceed 53, so no table may start inside the header area.
                if (FileHeader.FileChlInfoOffset <= iMinLength)
                {
                    Clew = "当前文件" + FilePath + "通道信息偏移量出错！";
                    return false;
                }
                location += 4;

                FileHeader.FileIndexInfoOffset = BitConverter.ToUInt32(bufRead, location);
                if (FileHeader.FileIndexInfoOffset <= iMinLength)
                {
                    Clew = "当前文件" + FilePath + "索引信息的偏移量出错！";
                    return false;
                }
                location += 4;

                FileHeader.HISDataOffset = BitConverter.ToUInt32(bufRead, location);
                if (FileHeader.HISDataOffset <= iMinLength)
                {
                    Clew = "当前文件" + FilePath + "索引信息的偏移量出错！";
                    return false;
                }
                location += 4;


                // ParseDateTime signals an invalid date by returning DateTime.MinValue, which is
                // treated as a failure here.
                FileHeader.StartTime = ParseDateTime(bufRead, location);
                if (FileHeader.StartTime == DateTime.MinValue)
                {
                    Clew = "当前文件" + FilePath + "历史数据的起始时间出错！";
                    return false;
                }
                location += 8;

                FileHeader.EndTime = ParseDateTime(bufRead, location);
                if (FileHeader.EndTime == DateTime.MinValue)
                {
                    Clew = "当前文件" + FilePath + "历史数据的结束时间出错！";
                    return false;
                }
                location += 8;

                FileHeader.ChNum = BitConverter.ToUInt32(bufRead, location);
                // At least one channel and one index entry are required, since fnParseFileContent
                // reads channel 0's ExType directly.
                if (FileHeader.ChNum < 1)
                {
                    Clew = "当前文件" + FilePath + "历史数据的通道数出错！";
                    return false;
                }
                location += 4;

                FileHeader.IndexNum = BitConverter.ToUInt32(bufRead, location);
                if (FileHeader.IndexNum < 1)
                {
                    Clew = "当前文件" + FilePath + "索引数出错！";
                    return false;
                }
                location += 4;

                // Stored without checks; fnParseHISData treats HISDataType 0 as unsigned samples
                // and any other value as signed.
                FileHeader.HISDataNum = BitConverter.ToUInt32(bufRead, location);
                location += 4;

                FileHeader.HISDataType = BitConverter.ToInt32(bufRead, location);
                location += 4;

                FileHeader.ChlDataLength = BitConverter.ToUInt32(bufRead, location);

                // Done in long arithmetic so that a large count times a record size cannot wrap in
                // 32 bits. Example: offset 100 and 10 channels of 64 bytes need 740 bytes, so a
                // 700-byte buffer fails.
                if ((long)FileHeader.FileChlInfoOffset + 64L * FileHeader.ChNum > bufRead.Length)
                {
                    Clew = "当前文件" + FilePath + "的通道数超出文件范围！";
                    return false;
                }
                // Each index record takes 16 bytes, so IndexNum records must end inside the
                // buffer.
                if ((long)FileHeader.FileIndexInfoOffset + 16L * FileHeader.IndexNum > bufRead.Length)
                {
                    Clew = "当前文件" + FilePath + "的索引数超出文件范围！";
                    return false;
                }
                // The data region is ChNum back-to-back runs of ChlDataLength bytes each; these
                // checks do not cover the extension table.
                if ((long)FileHeader.HISDataOffset + (long)FileHeader.ChNum * FileHeader.ChlDataLength > bufRead.Length)
                {
                    Clew = "当前文件" + FilePath + "的通道数据块长度超出文件范围！";
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Any out-of-range read or conversion failure inside the try ends here and is
                // reported with the exception message.
                Clew = "解析当前文件" + FilePath + "的文件头信息异常！异常情况为：" + ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按结构体内容，解析HDA文件的文件通道信息头表
        /// </summary>
        /// <param name="ChlInfoHeader">HDA文件的文件通道信息头表</param>
        /// <param name="bufRead">文件缓存</param>
        /// <param name="FileHeader">HDA文件头信息</param>
        /// <returns>true/false</returns>
        private bool fnParseChlInfoHeader(ref HDAChlInfoHeader[] ChlInfoHeader, byte[] bufRead, HDAFileHeader FileHeader)
        {
            // Reads ChNum records of 64 bytes from FileChlInfoOffset: 8-byte tag, four single-byte
            // fields, 8-byte unit, two floats, two 16-byte descriptions and 4 reserved bytes.
            // There is no try here; the header's 64*ChNum bound check is what keeps these reads
            // inside the buffer.
            int location = (int)FileHeader.FileChlInfoOffset;
            for (int i = 0; i < ChlInfoHeader.GetLength(0); i++)
            {
                ASCIIEncoding bufDecoder = new ASCIIEncoding();
                // ASCII strings are decoded at full field width, so NUL padding stays in the
                // string.
                ChlInfoHeader[i].ChlTag = bufDecoder.GetString(bufRead, location, 8);
                location += 8;
                ChlInfoHeader[i].ChlType = bufRead[location];
                location += 1;
                ChlInfoHeader[i].ChlUnitType = bufRead[location];
                location += 1;
                ChlInfoHeader[i].ChlPoint = bufRead[location];
                location += 1;
                ChlInfoHeader[i].ExType = bufRead[location];
                location += 1;
                // Unit type 0 is decoded through GetOld3000Unit. Type 1 leaves ChlUnit null, since
                // that unit comes from the extension table. Any other type records a message and
                // sets an empty unit, but the loop continues and the method still returns true.
                switch (ChlInfoHeader[i].ChlUnitType)
                {
                    case 0:
                        ChlInfoHeader[i].ChlUnit = GetOld3000Unit(bufRead, location, 8);
                        break;
                    case 1:
                        break;
                    default:
                        Clew = "解析当前文件" + FilePath + "的通道信息异常！异常情况为：第" + (i + 1).ToString() + "通道单位类型标志错误！";
                        ChlInfoHeader[i].ChlUnit = "";
                        break;
                }
                // The advance sits outside the switch so the record stride stays 64 whatever the
                // unit type.
                location += 8;
                ChlInfoHeader[i].ChlRangeH = BitConverter.ToSingle(bufRead, location);
                location += 4;
                ChlInfoHeader[i].ChlRangeL = BitConverter.ToSingle(bufRead, location);
                location += 4;
                ChlInfoHeader[i].ChlDesOn = bufDecoder.GetString(bufRead, location, 16);
                location += 16;
                ChlInfoHeader[i].ChlDesOff = bufDecoder.GetString(bufRead, location, 16);
                location += 16;
                ChlInfoHeader[i].Reserved = new byte[4];
                Util.CopyByte(ChlInfoHeader[i].Reserved, 0, bufRead, location, 4);
                location += 4;
            }
            return true;
        }

        /// <summary>
        /// 按结构体内容，解析HDA文件的文件通道信息K表的扩展信息
        /// </summary>
        /// <param name="ChlInfoHeader_EX">HDA文件的文件通道信息K表的扩展信息</param>
        /// <param name="bufRead">文件缓存</param>
        /// <param name="FileHeader">HDA文件头信息</param>
        /// <returns>true/false</returns>
        private bool fnParseChlInfoHeader_EX(ref HDAChlInfoHeader_EX[] ChlInfoHeader_EX, byte[] bufRead, HDAFileHeader FileHeader)
        {
            try
            {
                // The extension table starts right after the main table and also uses 64 bytes per
                // channel, as four 16-byte UTF-16 fields of 8 characters each. Example: offset 100
                // with 2 channels puts it at 228. The header checks do not bound this table, so a
                // short buffer lands in the catch.
                int location = (int)FileHeader.FileChlInfoOffset + 64 * (int)FileHeader.ChNum;
                for (int i = 0; i < FileHeader.ChNum; i++)
                {
                    UnicodeEncoding bufDecoder = new UnicodeEncoding();
                    // UnicodeEncoding decodes little-endian UTF-16 here, and NUL padding is kept,
                    // as in the ASCII fields.
                    ChlInfoHeader_EX[i].ChlTag_Unicode = bufDecoder.GetString(bufRead, location, 16);
                    location += 16;
                    ChlInfoHeader_EX[i].ChlUnit_Unicode = bufDecoder.GetString(bufRead, location, 16);
                    location += 16;
                    ChlInfoHeader_EX[i].ChlDesOn_Unicode = bufDecoder.GetString(bufRead, location, 16);
                    location += 16;
                    ChlInfoHeader_EX[i].ChlDesOff_Unicode = bufDecoder.GetString(bufRead, location, 16);
                    location += 16;
                }
            }
            catch (System.Exception)
            {
                Clew = "解析文件通道信息头中的扩展信息异常出错！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按旧3000单位编码，解析通道单位
        /// </summary>
        /// <param name="bufData">文件缓存</param>
        /// <param name="Index">需要转换的字节位置</param>
        /// <param name="len">需要转换的字节长度</param>
        /// <returns>返回转换之后的单位</returns>
        private string GetOld3000Unit(byte[] bufData, int Index, int len)
        {
            // Walks exactly len bytes from Index; the listed codes become the fixed characters
            // below, two of them given as character codes, and every other byte is decoded as
            // ASCII.
            ASCIIEncoding bufDecoder = new ASCIIEncoding();
            string value = "";
            for (int i = Index; i < Index + len; i++)
            {
                switch (bufData[i])
                {
                    case 0x7f:
                        value += System.Convert.ToChar(179);
                        break;
                    case 0x80:
                        value += System.Convert.ToChar(178);
                        break;
                    case 0x85:
                        value += "。";
                        break;
                    case 0x81:
                        value += "2";
                        break;
                    case 0x83:
                        value += "µ";
                        break;
                    case 0x82:
                        value += "°";
                        break;
                    case 0x84:
                        value += "Ω";
                        break;
                    default:
                        value += bufDecoder.GetString(bufData, i, 1);
                        break;
                }
                // The NUL cut runs after every byte, so a NUL byte is dropped while later bytes
                // still append: bytes 'm', 0, 's' yield "ms", and an all-NUL field yields "".
                if (value.Contains("\0"))
                {
                    value = value.Substring(0, value.IndexOf("\0"));
                }
            }
            return value;
        }

        /// <summary>
        /// 按结构体内容，解析HDA文件的索引信息头表
        /// </summary>
        /// <param name="FileIndexInfoHeader">HDA文件的索引信息</param>
        /// <param name="bufRead">文件缓存</param>
        /// <param name="FileHeader">HDA文件头信息</param>
        /// <returns>true/false</returns>
        private bool ParseChlIndexInfo(ref HDAIndexInfoHeader[] FileIndexInfoHeader, byte[] bufRead, HDAFileHeader FileHeader)
        {
            try
            {
                // Reads IndexNum 16-byte records: 8-byte end date, uint sample count, unit code
                // byte, multiplier byte and two reserved bytes.
                int location = (int)FileHeader.FileIndexInfoOffset;
                for (int i = 0; i < FileIndexInfoHeader.GetLength(0); i++)
                {
                    FileIndexInfoHeader[i].IndexEndDate = ParseDateTime(bufRead, location);
                    // A bad end date fails the parse, and the message gives the zero-based block
                    // number.
                    if (FileIndexInfoHeader[i].IndexEndDate == DateTime.MinValue)
                    {
                        Clew = "当前文件索引块：" + i.ToString() + "的结束时间出错！";
                        return false;
                    }
                    location += 8;

                    FileIndexInfoHeader[i].HISDataNum = BitConverter.ToUInt32(bufRead, location);
                    location += 4;

                    double ChMul = 0;
                    // The unit code gives the milliseconds per step; a code outside 0 to 3 leaves
                    // ChMul at 0, which makes the interval 0, so every sample in that block gets
                    // the block's end time.
                    switch (bufRead[location])
                    {
                        case 0:
                            ChMul = 125;
                            break;
                        case 1:
                            ChMul = 1000;
                            break;
                        case 2:
                            ChMul = 60000;
                            break;
                        case 3:
                            ChMul = 3600000;
                            break;
                    }
                    location += 1;

                    int Inter = bufRead[location];
                    location += 1;
                    // Example: code 2 with multiplier 5 gives 300000 ms, and code 0 with
                    // multiplier 4 gives 500 ms.
                    FileIndexInfoHeader[i].HISDataInterval = ChMul * Inter;
                    FileIndexInfoHeader[i].Reserve1 = bufRead[location];
                    location += 1;
                    FileIndexInfoHeader[i].Reserve2 = bufRead[location];
                    location += 1;
                }
            }
            catch (Exception)
            {
                // An exception here returns false without setting Clew.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按结构体内容，解析HDA文件的历史数据内容
        /// </summary>
        /// <param name="BlockData">返回的历史数据内容</param>
        /// <param name="bufRead">文件缓存</param>
        /// <param name="FileHeader">HDA文件头信息</param>
        /// <param name="ChlInfoHeader">HDA文件的文件通道信息头表</param>
        /// <param name="ChlInfoHeader_EX">HDA文件的文件通道信息K表的扩展信息</param>
        /// <param name="FileIndexInfoHeader">HDA文件的索引信息</param>
        /// <returns>true/false</returns>
        private bool fnParseHISData(ref BlockData[] BlockData, byte[] bufRead, HDAFileHeader FileHeader, HDAChlInfoHeader[] ChlInfoHeader, HDAChlInfoHeader_EX[] ChlInfoHeader_EX, HDAIndexInfoHeader[] FileIndexInfoHeader)
        {
            // Each channel's run of ChlDataLength bytes holds 2-byte samples for all blocks in
            // order; blocks slice each run one after another.
            int location = (int)FileHeader.HISDataOffset;
            uint iChNum = FileHeader.ChNum;
            uint iChlDataLen = FileHeader.ChlDataLength;
            uint iN = FileHeader.IndexNum;

            //所有通道的数据全部读入内存
            byte[,] tmpBuf = new byte[iChNum, iChlDataLen];
            // Copies the region channel by channel, so tmpBuf[c, k] is byte k of channel c's run.
            for (int i = 0; i < iChNum; i++)
            {
                for (int j = 0; j < iChlDataLen; j++)
                {
                    tmpBuf[i, j] = bufRead[location];
                    location++;
                }
            }

            // Counts the samples used by earlier blocks; this is the offset where the current
            // block's slice starts in every channel.
            uint iHISDataIndex = 0;
            for (int i = 0; i < iN; i++)
            {
                uint iCount = FileIndexInfoHeader[i].HISDataNum;
                // Each block must fit in the run. Example: ChlDataLength 200 holds 100 samples, so
                // blocks of 60 and 40 pass, but a second block of 41 fails.
                if (2L * ((long)iHISDataIndex + iCount) > iChlDataLen)
                {
                    Clew = "当前文件索引块：" + i.ToString() + "的历史数据数超出通道数据块长度！";
                    return false;
                }
                double fInterval = FileIndexInfoHeader[i].HISDataInterval;
                DateTime EndTime = FileIndexInfoHeader[i].IndexEndDate;
                // The block is anchored at its end time. Example: end 10:00:10, interval 1000 ms,
                // 11 samples gives a start of 10:00:00.
                DateTime StTime = EndTime.AddMilliseconds(-fInterval * (iCount - 1));

                //对每个通道数据进行处理
                ChlData[] ArrChl = new ChlData[iChNum];
                BlockData[i].EndTime = EndTime;
                BlockData[i].StTime = StTime;
                BlockData[i].HISDataInterval = fInterval;

                for (int j = 0; j < iChNum; j++)
                {
                    int iSgOrAn = ChlInfoHeader[j].ChlType;
                    string tag, unit, DesOn, DesOff;
                    // ExType 0 takes the ASCII strings and unit from the main table; any other
                    // value takes the Unicode strings from the extension table.
                    if (ChlInfoHeader[j].ExType == 0)
                    {
                        tag = ChlInfoHeader[j].ChlTag;
                        unit = ChlInfoHeader[j].ChlUnit;
                        DesOn = ChlInfoHeader[j].ChlDesOn;
                        DesOff = ChlInfoHeader[j].ChlDesOff;
                    }
                    else
                    {
                        tag = ChlInfoHeader_EX[j].ChlTag_Unicode;
                        unit = ChlInfoHeader_EX[j].ChlUnit_Unicode;
                        DesOn = ChlInfoHeader_EX[j].ChlDesOn_Unicode;
                        DesOff = ChlInfoHeader_EX[j].ChlDesOff_Unicode;
                    }
                    float Ranh = ChlInfoHeader[j].ChlRangeH;
                    float Ranl = ChlInfoHeader[j].ChlRangeL;
                    // One storage type from the header applies to every channel and block.
                    int IntType = FileHeader.HISDataType;

                    ArrChl[j].ChlType = iSgOrAn;
                    ArrChl[j].Tag     = tag;
                    ArrChl[j].Unit    = unit;
                    ArrChl[j].DesOn   = DesOn;
                    ArrChl[j].DesOff      = DesOff;
                    ArrChl[j].RangH   = Ranh;
                    ArrChl[j].RangL   = Ranl;
                    ArrChl[j].DataType = IntType;
                    HISData[] Hisdata = new HISData[iCount];
                    for (uint index = 0; index < iCount; index++)
                    {
                        byte[] Temp2 = new byte[2];
                        // Sample k of this block sits at bytes 2*(k+offset) and the next one;
                        // BitConverter reads them in machine byte order.
                        Temp2[0] = tmpBuf[j, 2 * (index + iHISDataIndex)];
                        Temp2[1] = tmpBuf[j, 2 * (index + iHISDataIndex) + 1];
                        UInt16 Temp = BitConverter.ToUInt16(Temp2, 0);
                        Int16 iValue = BitConverter.ToInt16(Temp2, 0);//把其它类型的数据倒进short或者ushort变量里，直接赋值即可。
                        if (iSgOrAn == 0)
                        {
                            // Sample times step forward from StTime, so the last sample falls on
                            // EndTime.
                            Hisdata[index].Time = StTime.AddMilliseconds(fInterval * index);
                            // Unsigned: raw 0 maps to the low range and 65535 to the high; with a
                            // range of 0 to 100, raw 32768 gives about 50.0008. Signed: -30000
                            // maps to low and 30000 to high, so 0 gives 50.
                            if (IntType == 0) //uint16
                                Hisdata[index].Value = Temp * (Ranh - Ranl) / 65535f + Ranl;
                            else//按short类型处理
                                Hisdata[index].Value = (iValue + 30000) * (Ranh - Ranl) / (60000) + Ranl;
                        }
                        else
                        {
                            // Any ChlType other than 0 becomes 0 or 1: unsigned raw values above
                            // 32768 give 1 and 32768 itself gives 0, while signed values above 0
                            // give 1. Time is assigned only in the analog branch, so these samples
                            // keep the default DateTime.
                            if (IntType == 0)    //uint16
                            {

                                if (Temp <= 32768)
                                    Hisdata[index].Value = 0;
                                else Hisdata[index].Value = 1;
                            }
                            else//按short类型处理
                            {
                                if (iValue <= 0)
                                    Hisdata[index].Value = 0;
                                else Hisdata[index].Value = 1;
                            }

                        }
                    }
                    // Each channel gets a fresh array of iCount samples for this block.
                    ArrChl[j].HisData = Hisdata;
                }

                BlockData[i].ChlData = ArrChl;
                // Moves the shared slice offset past this block so the next block reads the
                // following samples.
                iHISDataIndex += iCount;
            }
            return true;
        }
        /// <summary>
        /// 读完HDA的文件之后，时间转换内部点的函数。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public DateTime ParseDateTime(byte[] data, int index)
        {
            // Reads 8 bytes: Int16 year, then day, month, minute, hour, a byte counted in 125 ms
            // steps, and second. Example: a step byte of 4 gives 500 ms; a byte of 8 gives 1000,
            // which the DateTime constructor rejects.
            try
            {
                int year = (int)BitConverter.ToInt16(data, index);
                index += 2;
                int day = (int)data[index++];
                int month = (int)data[index++];
                int minute = (int)data[index++];
                int hour = (int)data[index++];
                int millisecond = (int)data[index++] * 125;
                int second = (int)data[index++];
                DateTime date = new DateTime(year, month, day, hour, minute, second, millisecond);
                return date;
            }
            catch (System.Exception)
            {
                // Any out-of-range field or short buffer returns DateTime.MinValue, which callers
                // check for as a failure.
                return DateTime.MinValue;
            }
        }


        #region 属性信息

        public int HisDataType
        {
            // Never written by the parsing code; sample decoding reads FileHeader.HISDataType
            // instead.
            set { _HisDataType = value; }
            get { return _HisDataType; }
        }
        /// <summary>
        /// 文件的Block数据
        /// </summary>
        public BlockData[] BlockData
        {
            // Returns the array itself, so element changes made by a caller affect this instance.
            set { _BlockData = value; }
            get { return _BlockData; }
        }
        /// <summary>
        /// HDA文件的文件头信息
        /// </summary>
        public HDAFileHeader FileHeader
        {
            // HDAFileHeader is a struct, so the getter hands out a copy; changing that copy does
            // not alter the stored header.
            set { _FileHeader = value; }
            get { return _FileHeader; }
        }
        /// <summary>
        /// HDA文件的文件通道信息头表
        /// </summary>
        public HDAChlInfoHeader[] FileChlInfoHeader
        {
            set { _FileChlInfoHeader = value; }
            get { return _FileChlInfoHeader; }
        }
        /// <summary>
        /// HDA文件的文件通道信息K表的扩展信息
        /// </summary>
        public HDAChlInfoHeader_EX[] FileChlInfoHeader_EX
        {
            set { _FileChlInfoHeader_EX = value; }
            get { return _FileChlInfoHeader_EX; }
        }
        /// <summary>
        /// HDA文件的索引信息
        /// </summary>
        public HDAIndexInfoHeader[] FileIndexInfoHeader
        {
            set { _FileIndexInfoHeader = value; }
            get { return _FileIndexInfoHeader; }
        }
        /// <summary>
        /// 文件解析出错信息
        /// </summary>
        public string Clew
        {
            // Holds the latest message written by a parse step; no step clears it, so a message
            // such as an unknown unit type can remain after a parse that returned true.
            set { _Clew = value; }
            get { return _Clew; }
        }

        #endregion
    }

    /// <summary>
    /// 从文件头得到的HDA文件的历史数据的结构体,一个索引文件的存在
    /// </summary>
    public struct BlockData
    {
        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime StTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime;
        /// <summary>
        /// 数据时间间隔（ms）
        /// </summary>
        public double HISDataInterval;
        /// <summary>
        /// 数据信息
        /// </summary>
        public ChlData[] ChlData;
    }
    /// <summary>
    /// 从文件头得到的一个HDA文件的历史数据ChlData结构体,历史数据的结构体
    /// </summary>
    public struct ChlData
    {
        /// <summary>
        /// 通道类型
        /// </summary>
        public int ChlType;
        /// <summary>
        /// 通道标记
        /// </summary>
        public string Tag;
        /// <summary>
        /// 通道单位
        /// </summary>
        public string Unit;
        /// <summary>
        /// 通道描述
        /// </summary>
        public string Des;
        /// <summary>
        /// 主动描述
        /// </summary>
        public string DesOn;
        /// <summary>
        /// 被动描述
        /// </summary>
        public string DesOff;
        /// <summary>
        /// 通道上限
        /// </summary>
        public float RangH;
        /// <summary>
        /// 通道下限
        /// </summary>
        public float RangL;
        /// <summary>
        /// 数据类型
        /// </summary>
        public int DataType;
        /// <summary>
        /// 历史数据
        /// </summary>
        public HISData[] HisData;
    }

    /// <summary>
    /// 文件通道信息头表结构体
    /// </summary>
    public struct HDAChlInfoHeader
    {
        /// <summary>
        /// 通道标志
        /// </summary>
        public string ChlTag;
        /// <summary>
        /// 通道类型
        /// 0为模拟量
        /// 1为开关量
        /// 2为累计量
        /// 3为事件量
        /// 4为字符串
        /// </summary>
        public int ChlType;
        /// <summary>
        /// 通道单位类型
        /// 0x00:旧3000单位编码
        /// 0x01:Unicode编码
        /// </summary>
        public int ChlUnitType;
        /// <summary>
        /// 通道小数位数，0～6
        /// </summary>
        public uint ChlPoint;
        /// <summary>
        /// 扩展类型
        /// 0x00:三种字符串均为ACSII编码，通道单位为旧3000编码
        /// 0x01:三种字符串均为Unocode编码，通道单位为Unicode编码
        /// </summary>
        public int ExType;
        /// <summary>
        /// 通道单位
        /// </summary>
        public string ChlUnit;
        /// <summary>
        /// 通道前上限
        /// </summary>
        public float ChlRangeH;
        /// <summary>
        /// 通道下限
        /// </summary>
        public float ChlRangeL;
        /// <summary>
        /// 开关量为1时的含义
        /// </summary>
        public string ChlDesOn;
        /// <summary>
        /// 开关量为0时的含义
        /// </summary>
        public string ChlDesOff;
        /// <summary>
        /// 保留
        /// </summary>
        public byte[] Reserved;
    }

    /// <summary>
    /// 文件通道信息头表扩展信息结构体
    /// </summary>
    public struct HDAChlInfoHeader_EX
    {
        /// <summary>
        /// 通道标志
        /// </summary>
        public string ChlTag_Unicode;
        /// <summary>
        /// 通道单位
        /// </summary>
        public string ChlUnit_Unicode;
        /// <summary>
        /// 开关量为1时的含义
        /// </summary>
        public string ChlDesOn_Unicode;
        /// <summary>
        /// 开关量为0时的含义
        /// </summary>
        public string ChlDesOff_Unicode;
    }

    /// <summary>
    /// HDA文件的文件头结构体
    /// </summary>
    public struct HDAFileHeader
    {
        /// <summary>
        /// 文件标志：'HDAT'
        /// </summary>
        public string FileTypeTag;
        /// <summary>
        /// 此HDA文件的大小，单位为字节
        /// </summary>
        public uint FileByteNum;
        /// <summary>
        /// 文件通道信息偏移量
        /// </summary>
        public uint FileChlInfoOffset;
        /// <summary>
        /// 文件索引信息的偏移量
        /// </summary>
        public uint FileIndexInfoOffset;
        /// <summary>
        /// 文件真实数据的偏移量
        /// </summary>
        public uint HISDataOffset;
        /// <summary>
        /// 文件历史数据的起始时间
        /// </summary>
        public DateTime StartTime;
        /// <summary>
        /// 文件历史数据的结束时间
        /// </summary>
        public DateTime EndTime;
        /// <summary>
        /// 此文件中历史数据的通道数
        /// </summary>
        public uint ChNum;
        /// <summary>
        /// 此文件中历史数据的索引数
        /// </summary>
        public uint IndexNum;
        /// <summary>
        /// 每个通道的历史数据数，所有通道的历史数据数均相同
        /// </summary>
        public uint HISDataNum;
        /// <summary>
        /// 数据存储类型。0：uint型 1：int型
        /// </summary>
        public int HISDataType;
        /// <summary>
        /// 每个通道的数据块长度
        /// </summary>
        public uint ChlDataLength;
    }
    /// <summary>
    /// 文件索引信息头表结构体
    /// </summary>
    public struct HDAIndexInfoHeader
    {
        /// <summary>
        /// 此索引区段的终止时间
        /// </summary>
        public DateTime IndexEndDate;
        /// <summary>
        /// 此索引区段每通道数据块历史数据总数
        /// </summary>
        public uint HISDataNum;
        /// <summary>
        /// 此索引区段历史数据的时间间隔（ms）
        /// </summary>
        public double HISDataInterval;
        /// <summary>
        /// 保留
        /// </summary>
        public byte Reserve1;
        /// <summary>
        /// 保留
        /// </summary>
        public byte Reserve2;
    }

    /// <summary>
    /// HDA文件真实数据结构体
    /// </summary>
    public struct HISData
    {
        /// <summary>
        /// 历史数据时间
        /// </summary>
        public DateTime Time;
        /// <summary>
        /// 历史数据值
        /// </summary>
        public float Value;
    }
}
