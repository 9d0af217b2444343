/*
 * Asks the meter for its type code with function 0x70 and turns that code into a model name. The
 * code is read from byte 86 of the reply and mapped through MeterTypeName, and the result is
 * stored as RecInfoName. ConfigReadFrame08Comm compares that name against its list of model names.
 */
using CommProc;
using General;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 读仪表类型
    /// </summary>
    public class ReadMeterTypeFrame70 : FenreTroFrame
    {
        public ReadMeterTypeFrame70(Device.Meter meter)
            : base(meter)
        {
            int idx = 0;
            // 11 payload bytes plus 2 CRC bytes. Unlike the other frames, the length byte 0x07 is
            // written directly rather than through PacketLength.
            _dataSend = new byte[13];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x70; //功能码
            _dataSend[idx++] = 0x07; //长度
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x03;  //固定命令
            _dataSend[idx++] = 0xCC; //空
            _dataSend[idx++] = 0xCC; //空
            _dataSend[idx++] = 0xCC; //空
            _dataSend[idx++] = 0xCC; //空
            _dataSend[idx++] = 0x5C; //固定命令
            _dataSend[idx++] = 0x00; //起始地址
            AppendCRC(_dataSend, idx);//校验
        }

        /// <summary>
        /// This stays 0 until a reply is parsed, so reading MeterTypeName before then yields the
        /// unknown-meter text.
        /// </summary>
        int MeterTypeID;

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // The reply must be at least 87 bytes so that index 86 exists.
            if (data == null || data.Length <= 86)
            {
                return false;
            }
            MeterTypeID = data[86];
            // MeterTypeID must be assigned before this line, because the property reads it.
            _controler.viewModMeterInfo.RecInfoName = MeterTypeName;
            return true;
        }

        public string MeterTypeName
        {
            get
            {
                string str;
                // Codes 1-27 map to names, codes 21 and 26 map to an empty string, and any other
                // value falls to the default. For example, code 16 gives "mR1500", one of the
                // names ConfigReadFrame08Comm checks.
                switch (MeterTypeID)
                {
                    case 1:
                        str = "AR3000";
                        break;
                    case 2:
                        str = "AR3500";
                        break;
                    case 3:
                        str = "AR3100";
                        break;
                    case 4:
                        str = "CPR3000";
                        break;
                    case 5:
                        str = "C3100";
                        break;
                    case 6:
                        str = "C3200";
                        break;
                    case 7:
                        str = "CPC3200";
                        break;
                    case 8:
                        str = "C3500";
                        break;
                    case 9:
                        str = "CPC3500";
                        break;
                    case 10:
                        str = "C3600";
                        break;
                    case 11:
                        str = "C3900";
                        break;
                    case 12:
                        str = "E6500";
                        break;
                    case 13:
                        str = "U6";
                        break;
                    case 14:
                        str = "AR6000";
                        break;
                    case 15:
                        str = "C6000";
                        break;
                    case 16:
                        str = "mR1500";
                        break;
                    case 17:
                        str = "mF1500";
                        break;
                    case 18:
                        str = "mC1500";
                        break;
                    case 19:
                        str = "mD1500";
                        break;
                    case 20:
                        str = "mR3300";
                        break;
                    case 21:
                        str = "";
                        break;
                    case 22:
                        str = "R1000";
                        break;
                    case 23:
                        str = "F1000";
                        break;
                    case 24:
                        str = "C1000";
                        break;
                    case 25:
                        str = "mR3600";
                        break;
                    case 26:
                        str = "";
                        break;
                    case 27:
                        str = "mML1503";
                        break;
                    default:
                        str = "未知仪表";
                        break;
                }
                return str;
            }
        }


    }
}
