/*
 * Requests the device's analog channel table with command 98, sub-command 0x24, and turns the
 * reply into per-channel range, decimal and unit settings in _controler.AIData. The constructor
 * only builds the request frame. ParsePrivateData decodes a 12-byte header and a run of channel
 * records, then writes one configuration-detail row per parsed channel to the meter config
 * database. It finally sets _controler.LastChlNO, which bounds the channels that later history
 * reads walk through, while ConfigNum and the color rotator carry state from one parse to the
 * next.
 */
using System;
using System.Text;
using Assistant;
using Device;
using ZedGraph;
using Model.DB;
using Model.DB.MeterCfg;

namespace Protocol.Fenretro
{
    /// <summary>
    /// R7以上版本62（98号命令）24（读取通道信息）子命令
    /// </summary>
    public class ConfigReadFrame62_24 : FenreTroFrame
    {
        /// <summary>
        /// Kept as a field so each row takes the next color, and the sequence continues across
        /// repeated parses by this frame.
        /// </summary>
        private ColorSymbolRotator cs = new ColorSymbolRotator();
        /// <summary>
        /// Fills six bytes: receiver address, 98, two zero bytes, 0x24 and 0x00. PacketLength gets
        /// the full 8 bytes and AppendCRC the 6 written, leaving the last two bytes of the buffer
        /// for the checksum.
        /// </summary>
        public ConfigReadFrame62_24(Device.Meter meter)
            : base(meter)
        {
            int c = 0;
            _dataSend = new byte[8];
            _dataSend[c++] = (byte)((General.CommDevice)meter).viewModMeterInfo.RecAddress;
            _dataSend[c++] = 98;
            _dataSend[c++] = 0;
            _dataSend[c++] = 0;
            _dataSend[c++] = 0x24; //数据内容的长度
            _dataSend[c++] = 0x00;
            PacketLength(_dataSend, c + 2);
            AppendCRC(_dataSend, c);

        }
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // Once the history read is flagged finished, the reply is accepted without touching
            // AIData or the database.
            if (_readHisDataFinished)
            {
                return true;
            }

            // One instance is reused for every row, and each pass overwrites its fields before the
            // insert.
            ModMeDataCfgDtl meDataCfgDtl = new ModMeDataCfgDtl();

            // The 12-byte header must be present; of its fields, only the channel count at offset
            // 9 steers the parse below.
            if (data.Length < 12) return false;

            UnicodeEncoding unicode = new UnicodeEncoding();
            int i = 0;

            int index = data[i++]; //事件ID
            i++;                                //对齐位
            int grparaRecLen = BitConverter.ToInt16(data, i); //32bit通道配置参数占用字节数
            i += 2;
            int para1 = data[i++];              //8bit通道配置参数
            int para2 = data[i++];              //8bit通道配置参数
            int para3 = data[i++];              //8bit通道配置参数
            int para4 = data[i++];              //8bit通道配置参数
            int ptsLen = data[i++];             //通道配置参数成员个数总和
            int ptsNum = data[i++];             //通道总数
            int ptsMmrType = data[i++];         //通道配置变量类型标识
            int dataRType = data[i++];          //数据读取格式
            float ptsHigh = 0, ptsLow = 0;
            int ptsType = 0;
            int ptsPoint = 0;
            string ptsUinit = string.Empty;

            int n = 0;
            while (n < ptsNum)
            {
                // Each record is a descriptor byte, a padding byte, eight range bytes for types 0
                // to 2, and 26 unit bytes. A truncated record ends the loop, so n ends as the
                // number of channels fully read.
                if (i + 2 > data.Length) break;
                int ptsDetail = data[i++];                      //模拟通道类型描述（高4bit 数据类型 低4bit 小数点位数）
                i++;                                                //对齐位
                // For example, a descriptor of 0x12 gives type 1 with 2 decimal places.
                ptsType = (ptsDetail >> 4) & 0x0F;
                ptsPoint = ptsDetail & 0x0F;
                if (i + (ptsType <= 2 ? 8 : 0) + 26 > data.Length) break;
                #region 解析传输数据包的每个参数 并设置为十进制的浮点格式数据
                //数据内容
                if (ptsType == 0)
                {
                    // Type 0 ranges are signed 16-bit values taken from the start of 4-byte slots,
                    // hence the step of 4.
                    ptsLow = BitConverter.ToInt16(data, i);
                    i += 4;
                    ptsHigh = BitConverter.ToInt16(data, i);
                    i += 4;
                }
                //数据类型:通道参数值  三字节填充
                else if (ptsType == 1) //16>>4=1
                {
                    ptsLow = BitConverter.ToInt32(data, i);
                    i += 4;
                    ptsHigh = BitConverter.ToInt32(data, i);
                    i += 4;
                }
                else if (ptsType == 2)
                {
                    ptsLow = BitConverter.ToSingle(data, i);
                    i += 4;
                    ptsHigh = BitConverter.ToSingle(data, i);
                    i += 4;
                }
                #endregion

                #region 非6位小数强制位数 6位小数出会导致计算器整数显示不下出错
                if (ptsPoint == 6)
                {
                    // With six decimals the raw value stays unscaled but is rounded to four
                    // significant digits through E3 text, e.g. 81185600 becomes 8.119E+007 and
                    // then 81190000.
                    _controler.AIData[n].LowLimit = float.Parse(ptsLow.ToString("E3")); //16进制转换成10进制 否则转换时出错 8.11856*10（7）转换成16进制不是原先数据了
                    _controler.AIData[n].HighLimit = float.Parse(ptsHigh.ToString("E3"));
                    _controler.AIData[n].DecimalPoint = 6;
                }
                else
                {
                    // The raw value is divided by 10 to the decimal count, e.g. raw 12345 with 2
                    // decimals gives 123.45.
                    _controler.AIData[n].LowLimit = (float)(ptsLow / (Math.Pow(10, ptsPoint)));
                    _controler.AIData[n].HighLimit = (float)(ptsHigh / (Math.Pow(10, ptsPoint)));

                    _controler.AIData[n].DecimalPoint = ptsPoint;
                }
                #endregion

                // 26 bytes of UTF-16 give 13 characters; the unit is cut at the first NUL and left
                // unchanged when no NUL is present.
                ptsUinit = unicode.GetString(data, i, 26);
                i += 26;
                if (ptsUinit.Contains("\0")) _controler.AIData[n].Unit = ptsUinit.Substring(0, ptsUinit.IndexOf("\0"));

                n++;
            }

            // Drops the database name and four more characters from the end of MeterDBPath,
            // keeping the folder prefix that METER_CONFIG is appended to.
            string filename = _controler.controlerInfo.MeterDBPath.Substring(0,
                _controler.controlerInfo.MeterDBPath.Length - (_controler.controlerInfo.MeterDBName.Length + 4));

            // All rows written by this parse share this one MeDataCfgId.
            int maxid = Bll.MeterCfg.BllMeDataCfgMain.Instance().GetMaxID(Model.DB.HIS_DB.GetSqlConn(filename + Model.DB.HIS_DB.METER_CONFIG));
            i = 0;
            // Walks only the n records actually parsed, which may be fewer than ptsNum.
            while (i < n) //AIDataNum
            {
                #region 添加新的数据报句

                meDataCfgDtl.HisChlNum = i + 1;          //从通道0开始
                meDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.Unit = _controler.AIData[i].Unit;
                #region 确保通道存在数据且有单位
                if (meDataCfgDtl.Unit.Length == 0) //未输入单位时设置默认单位
                    meDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + meDataCfgDtl.HisChlNum;
                #endregion
                meDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.ChlRangeL = _controler.AIData[i].LowLimit;
                // Round-trips through fixed-point text to trim the value to the channel's
                // decimals, e.g. 123.456 with 2 decimals becomes 123.46.
                meDataCfgDtl.ChlRangeL = Convert.ToDouble(meDataCfgDtl.ChlRangeL.ToString("f" + _controler.AIData[i].DecimalPoint));
                meDataCfgDtl.ChlRangeH = _controler.AIData[i].HighLimit;
                meDataCfgDtl.ChlRangeH = Convert.ToDouble(meDataCfgDtl.ChlRangeH.ToString("f" + _controler.AIData[i].DecimalPoint));
                meDataCfgDtl.Decimals = _controler.AIData[i].DecimalPoint;
                meDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.ChlType = 0;
                meDataCfgDtl.Check = 1; //默认显示
                meDataCfgDtl.ChlColor = cs.NextColor.ToArgb().ToString();
                meDataCfgDtl.MeDataCfgId = maxid; //控制数据报句添加15个表对应数据

                // Rows are written only while no history read is running and only for channels
                // below the device's configured count. The insert is skipped when ConfigNum
                // already holds this channel number, and a failed insert aborts the parse with
                // false.
                if (_controler.ModReadHis.ReadState == 0 && _controler.viewModMeterInfo.ChNumber > i) //未在读历史数据且通道在设备通道数之内
                {
                    if (_controler.ConfigNum != i + 1) //配置了通道信息
                    {
                        if (!Bll.MeterCfg.BllMeDataCfgDtl.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(filename + Model.DB.HIS_DB.METER_CONFIG), meDataCfgDtl))
                        {
                            return false;
                        }
                    }
                }

                #endregion

                //设置当前需要配置通道数 表示存在
                _controler.ConfigNum = i + 1;
                i++;
            }

            #region 设置需要读取的通道号 添加数据报句确保格式一致需要加到保存数据以前

            // With history communication enabled, the last channel comes from ModReadHis.
            // Otherwise it is the smaller of the parsed and configured counts minus one, e.g. n =
            // 6 and ChNumber = 8 give 5.
            if (General.XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                _controler.LastChlNO = _controler.ModReadHis.ChNumber - 1;
            else
                //实际通道数小于设备配置通道数时按实际通道数读取
                if (n < _controler.viewModMeterInfo.ChNumber)
                    _controler.LastChlNO = n - 1;
                else
                    _controler.LastChlNO = _controler.viewModMeterInfo.ChNumber - 1;
            #endregion
            return true;

        }
    }
}
