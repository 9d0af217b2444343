/*
 * Builds an eight-byte request with function code 0x22 for one analog-input channel's
 * configuration, then parses the reply into a channel configuration record. Parsing reads tag,
 * unit, range, decimals and description from fixed and description-relative offsets. It writes the
 * scaled limits into the controller's historical channel info and AIData, and inserts the record
 * into the meter configuration database. The controller's LastChlNO, State, ConfigState and
 * ConfigNum decide whether the insert happens, and the last two are updated after it.
 */
using System;
using System.Text;
using Device;
using Model.DB.MeterCfg;
using Model.DB;
using General;
using ZedGraph;
using Bll.MeterCfg;
using System.Data;

namespace Protocol.Fenretro
{
    public class AIConfigReadFrame22 : FenreTroFrame
    {
        ColorSymbolRotator cs = new ColorSymbolRotator();

        public AIConfigReadFrame22(Device.Meter meter, int chl)
            : base(meter)
        {
            meter.controlerInfo.modMeDataCfgMain.NumAI = (short)1;

            int num = 0;

            // Six bytes are written (address, 0x22, 2, 0, 1, channel), and the buffer leaves two
            // bytes after them for the CRC that AppendCRC adds from position num.
            _dataSend = new byte[8];
            _dataSend[num++] = (byte)((General.CommDevice)meter).viewModMeterInfo.RecAddress;
            _dataSend[num++] = 0x22;
            _dataSend[num++] = 2;
            _dataSend[num++] = 0;
            _dataSend[num++] = 1;
            // The channel index is cast to a byte, so indexes above 255 wrap.
            _dataSend[num++] = (byte)chl;

            AppendCRC(_dataSend, num);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // Once historical data reading has finished, replies are accepted without being
            // parsed.
            if (_readHisDataFinished)
                return true;
            string unitStr = null;

            ModMeDataCfgDtl meDataCfgDtl = new ModMeDataCfgDtl();
            ASCIIEncoding asc = new ASCIIEncoding();

            int type = data[0];
            int ver = data[1];
            int backlightoff = BitConverter.ToInt16(data, 2);
            int chlNumber = data[4]; //相应变送器道号，对于遥信、光字牌是相应通道号
            // This zero-based channel indexes the historical channel info and AIData, and
            // HisChlNum below is chl + 1.
            int chl = data[5];
            int index = 6;
            string tag = string.Empty;
            // For R3000 and R4000 controllers, with or without the m prefix, tag bytes 6 to 13 are
            // codes looked up in dtR3000TagCode, and column 3 of each match is appended. Other
            // controllers decode the same eight bytes as GBK text.
            if (_controler.generalInfo.seriesDesc + _controler.generalInfo.typeDesc == "R3000" || _controler.generalInfo.seriesDesc + _controler.generalInfo.typeDesc == "R4000"
                    || _controler.generalInfo.seriesDesc + _controler.generalInfo.typeDesc == "mR3000" || _controler.generalInfo.seriesDesc + _controler.generalInfo.typeDesc == "mR4000")
            {
                while (index >= 6 && index < 14)
                {
                    // Every code byte is expected to have a row in the table, because rows[0] is
                    // read unconditionally.
                    DataRow[] rows = XMLConfig.Instance.dtR3000TagCode.Select("TagCode=" + data[index]);
                    //二次烧录标签out时空格显示
                    if (data[index] == 0x25)
                        tag += " ";
                    tag += rows[0].ItemArray[3].ToString();
                    index++;
                }
            }
            else
            {
                tag = Encoding.GetEncoding("GBK").GetString(data, 6, 8);
            }

            // The tag is cut at the first NUL so that padding bytes are dropped.
            if (tag.Contains("\0"))
                tag = tag.Substring(0, tag.IndexOf("\0"));
            int decpt = data[15];
            int chlsum = data[14];
            int chltype = data[16];  //变送器通道类型
            int unitType = data[17];  //自定义单位种类

            int unitCode = data[18]; //使用定义编号.0xFF为使用自定义

            // Bytes 19 to 27 hold the custom unit. A byte from 129 to 254 starts a two-byte GBK
            // character, 0xAD followed by 0xA8 to 0xAE is a code looked up in dtR5000UnitInfo, and
            // any other byte is one ASCII character. A lead byte at 27 pairs with byte 28, the
            // first range byte.
            if (unitCode == 0xFF)
            {
                for (int i = 19; i <= 27; )
                {
                    if (data[i] <= 254 && data[i] >= 129)
                    {
                        if (data[i] == 0xAD)
                        {
                            if (data[i + 1] == 0xA8 || data[i + 1] == 0xA9 || data[i + 1] == 0xAE || data[i + 1] == 0xAC ||
                                data[i + 1] == 0xAB || data[i + 1] == 0xAA || data[i + 1] == 0xAD)
                            {
                                DataRow[] rows = XMLConfig.Instance.dtR5000UnitInfo.Select("UnitCode=" + data[i + 1]);
                                unitStr += rows[0].ItemArray[3].ToString();
                            }
                            // If 0xAD is followed by a byte outside the listed set, both bytes are
                            // skipped and nothing is appended.
                            i += 2;
                        }
                        else
                        {
                            unitStr += Encoding.GetEncoding("GBK").GetString(data, i, 2);
                            if (unitStr.Contains("\0"))
                                unitStr = unitStr.Substring(0, unitStr.IndexOf("\0"));
                            i += 2;
                        }
                    }
                    else
                    {
                        unitStr += asc.GetString(data, i, 1);
                        if (unitStr.Contains("\0"))
                            unitStr = unitStr.Substring(0, unitStr.IndexOf("\0"));
                        i++;
                    }
                }
                if (unitStr.Contains("\0"))
                    unitStr = unitStr.Substring(0, unitStr.IndexOf("\0"));
            }
            else
            {
                // A unit code other than 0xFF selects column 3 of its row in dtUnitInfo.
                DataRow[] rows = XMLConfig.Instance.dtUnitInfo.Select("UnitCode=" + data[18]);
                unitStr = rows[0].ItemArray[3].ToString();
            }

            // The 16-bit range at 28 and 30 uses BitConverter's machine byte order, and the blocks
            // below can replace it.
            int lowValue = BitConverter.ToInt16(data, 28);
            int highValue = BitConverter.ToInt16(data, 30);
            // The description length is at byte 141 and its text starts at byte 142.
            if (len < 142)
                return false;
            int descCount = data[141];
            // At least one byte must follow the description, because that byte is the
            // extended-range flag. For example, descCount 10 needs len of at least 153.
            if (142 + descCount >= len)
                return false;
            string desc = asc.GetString(data, 142, descCount);
            //支持中文配置
            desc = Encoding.GetEncoding("GBK").GetString(data, 142, descCount);
            if (desc.Contains("\0"))
                desc = desc.Substring(0, desc.IndexOf("\0"));

            //R5000量程高低值存在142+strlen(desc)之后
            int exinfo = data[142 + descCount];
            // A nonzero flag means 32-bit low and high values follow it. With descCount 10 they
            // occupy bytes 153 to 160, so len must be at least 161.
            if (exinfo != 0x00)
            {
                if (151 + descCount > len)
                    return false;
                lowValue = BitConverter.ToInt32(data, 143 + descCount);
                highValue = BitConverter.ToInt32(data, 147 + descCount);
            }

            //R1000开机界面显示量程在高低值之后，直接获取高低值
            if (((General.CommDevice)_controler).viewModMeterInfo.MeterName == "R1000" || ((General.CommDevice)_controler).viewModMeterInfo.MeterName == "C1000" || ((General.CommDevice)_controler).viewModMeterInfo.MeterName == "F1000")
            {
                // For these models a nonzero byte 96 replaces any earlier range with 16-bit values
                // at 129 + descCount and 131 + descCount. The decimal position is read from the
                // fixed byte 133.
                if (data[96] != 0x00)
                {
                    lowValue = BitConverter.ToInt16(data, 129 + descCount);
                    highValue = BitConverter.ToInt16(data, 131 + descCount);
                    decpt = data[133];
                }
            }

            // Removes the database name plus four characters from the path. For example,
            // "D:\data\meter.db3" with name "meter" gives 17 - 9 = 8 characters, "D:\data\".
            string folderName = (((General.CommDevice)_controler).controlerInfo.MeterDBPath).Substring
                (0, ((General.CommDevice)_controler).controlerInfo.MeterDBPath.Length - (((General.CommDevice)_controler).controlerInfo.MeterDBName.Length + 4));


            meDataCfgDtl.HisChlNum = chl + 1;
            meDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + meDataCfgDtl.HisChlNum;
            meDataCfgDtl.Tag = tag;
            // Empty tag, unit and description fall back to a default code followed by the
            // one-based channel number.
            if (meDataCfgDtl.Tag.Length == 0)
            {
                meDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + meDataCfgDtl.HisChlNum;
            }
            meDataCfgDtl.Unit = unitStr;
            if (meDataCfgDtl.Unit.Length == 0)
            {
                meDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + meDataCfgDtl.HisChlNum;
            }
            ((General.CommDevice)_controler).controlerHISData.GetHISChanInfo(chl).ChlLowLimit = lowValue;
            ((General.CommDevice)_controler).controlerHISData.GetHISChanInfo(chl).ChlHighLimit = highValue;
            ((General.CommDevice)_controler).controlerHISData.GetHISChanInfo(chl).DotPos = decpt;
            ((General.CommDevice)_controler).controlerHISData.GetHISChanInfo(chl).ChlLowLimit = (float)(lowValue / Math.Pow(10, decpt));
            ((General.CommDevice)_controler).controlerHISData.GetHISChanInfo(chl).ChlHighLimit = (float)(highValue / Math.Pow(10, decpt));
            // The historical channel info is always updated, but an AIData slot is updated only if
            // it exists. In both, the raw limits are overwritten by the scaled ones.
            if (_controler.AIData[chl] != null)
            {
                ((General.CommDevice)_controler).AIData[chl].LowLimit = lowValue;
                ((General.CommDevice)_controler).AIData[chl].HighLimit = highValue;
                ((General.CommDevice)_controler).AIData[chl].DecimalPoint = decpt;
                ((General.CommDevice)_controler).AIData[chl].LowLimit = (float)(lowValue / Math.Pow(10, decpt));
                ((General.CommDevice)_controler).AIData[chl].HighLimit = (float)(highValue / Math.Pow(10, decpt));
            }

            // The value is scaled by 10^decpt and rounded through a fixed-decimal string to drop
            // float noise. For example, raw 1234 with decpt 2 gives float 12.34, which widens to
            // 12.3400001525879 and returns to 12.34.
            meDataCfgDtl.ChlRangeL = (double)(float)(lowValue / Math.Pow(10, decpt));
            meDataCfgDtl.ChlRangeL = Convert.ToDouble(meDataCfgDtl.ChlRangeL.ToString("f" + decpt));
            meDataCfgDtl.ChlRangeH = (double)(float)(highValue / Math.Pow(10, decpt));
            meDataCfgDtl.ChlRangeH = Convert.ToDouble(meDataCfgDtl.ChlRangeH.ToString("f" + decpt));
            meDataCfgDtl.Decimals = decpt;
            meDataCfgDtl.ChlDesc = desc;
            if (meDataCfgDtl.ChlDesc.Length == 0)
            {
                meDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + meDataCfgDtl.HisChlNum;
            }
            meDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + meDataCfgDtl.HisChlNum;
            meDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + meDataCfgDtl.HisChlNum;
            meDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + meDataCfgDtl.HisChlNum;
            meDataCfgDtl.ChlType = 0;
            meDataCfgDtl.Check = 1;

            // This reduces the channel modulo 8, so channel 19 uses colour 3 and the channels
            // cycle through the first eight palette entries.
            int colorIndex = chl;
            while (colorIndex >= 8)
            {
                colorIndex -= 8;
            }
            meDataCfgDtl.ChlColor = ColorSymbolRotator.COLORS[colorIndex].ToArgb().ToString();

            // The record is linked to the highest main-configuration ID in the same database file.
            meDataCfgDtl.MeDataCfgId = BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(folderName + HIS_DB.METER_CONFIG));
            // The record is stored only while neither State nor ConfigState is set, and only for
            // channel 0 or channels up to LastChlNO.
            if ((_controler.LastChlNO >= chl || chl == 0) && !_controler.State && !_controler.ConfigState)
            {
                // ConfigNum holds the last stored one-based channel, so a repeated reply for that
                // channel is not inserted again. A failed insert returns false before any flag
                // changes.
                if (_controler.ConfigNum != chl + 1)
                {
                    if (!BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(folderName + HIS_DB.METER_CONFIG), meDataCfgDtl))
                        return false;

                }
                // Reaching LastChlNO sets State, which blocks inserts for later replies.
                if (_controler.LastChlNO == chl)
                    _controler.State = true;

                // The final AI channel sets ConfigState, which also blocks further inserts.
                if (chl == _controler.generalInfo.numAI - 1)
                    _controler.ConfigState = true;

                _controler.ConfigNum = chl + 1;
            }

            // The result is true even when the insert was skipped by the checks above.
            return true;
        }

    }
}
