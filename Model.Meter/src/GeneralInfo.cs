/*
 * Holds a meter's general parameters as raw codes and counts, and turns the coded ones into
 * display text through read-only properties. Each of those properties switches on its field and
 * returns a fixed unknown-value text for any code it does not list, so an unexpected value never
 * throws. Nothing checks the fields when they are written, and a new object has every field at 0.
 */
using System;

namespace Model.Meter
{
    public class GeneralInfo
    {
        /// <summary>
        /// seriesDesc also accepts 0x80, 0x81 and 0x82, which give the same letters with an m
        /// prefix.
        /// </summary>
        public Int32 series;				// 指针仪表产品系列(0=R,1=C,2=F)
        /// <summary>
        /// typeDesc accepts 1 to 5 and also 0x31, 0x35, 0x41 and 0x45, whose two hex digits are
        /// spelled into the text, so 0x31 becomes 3100.
        /// </summary>
        public Int32 type;				// 指针仪表产品型号(1=1000,2=2000,...)
        public Byte commRedun;			// 通讯口是否冗余（0＝不冗余，1＝channel1，2＝channel2，3＝两通道同时使用）
        public Byte analogForm;			// 模拟量数据格式（0：－32767~32767，1：0～65535）
        public Byte hisDataLen;			// 历史数据类型（2字节数据，每通道8个报文表位　1字节数据，每通道4个报文表位）
        public Byte printComPort;			// 打印端口类型
        /// <summary>
        /// Byte counts, so each channel total is limited to 0 through 255.
        /// </summary>
        public Byte numAI;				// 模拟量采样通道数
        public Byte numAO;				// 模拟量输出通道数
        public Byte numDI;				// 开关量采样通道数
        public Byte numDO;				// 开关量输出通道数
        public Byte numPID;				// PID回路数
        public Byte numVA;				// 流量采样通道数
        public Int32 SampleCycle;				// 表内模拟量采样周期数
        public Int32 UpdateCycle;				// 表内外表位索引更新周期数
        public Byte screenPro;			// 屏保功能（0==诊断及其他/40,FE/41,4000,5000；1==FE/40诊断及其他）
        public Byte codeForm;				// 字符编码选择

        /// <summary>
        /// Example: series 0x81 (129) returns mC, series 3 falls to the default text, and a fresh
        /// object (series 0) returns R.
        /// </summary>
        public String seriesDesc
        {
            get
            {
                String s;
                switch (series)
                {
                    case 0x00:
                        s = "R";
                        break;
                    case 0x01:
                        s = "C";
                        break;
                    case 0x02:
                        s = "F";
                        break;
                    case 0x80:
                        s = "mR";
                        break;
                    case 0x81:
                        s = "mC";
                        break;
                    case 0x82:
                        s = "mF";
                        break;
                    default:
                        s = "未知仪表";
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// Example: type 0x45 (69) returns 4500, while type 0 on a fresh object returns the
        /// unknown-version text.
        /// </summary>
        public String typeDesc
        {
            get
            {
                String s;
                switch (type)
                {
                    case 0x01:
                        s = "1000";
                        break;
                    case 0x02:
                        s = "2000";
                        break;
                    case 0x03:
                        s = "3000";
                        break;
                    case 0x04:
                        s = "4000";
                        break;
                    case 0x05:
                        s = "5000";
                        break;
                    case 0x31:
                        s = "3100";
                        break;
                    case 0x35:
                        s = "3500";
                        break;
                    case 0x41:
                        s = "4100";
                        break;
                    case 0x45:
                        s = "4500";
                        break;
                    default:
                        s = "未知仪表版本";
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// Its default branch reuses the unknown-meter text from seriesDesc rather than a text of
        /// its own.
        /// </summary>
        public String commRedunDesc
        {
            get
            {
                String s;
                switch (commRedun)
                {
                    case 0:
                        s = "不冗余";
                        break;
                    case 0x01:
                        s = "使用通道一";
                        break;
                    case 0x02:
                        s = "使用通道二";
                        break;
                    case 0x03:
                        s = "同时使用";
                        break;
                    default:
                        s = "未知仪表";
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// The returned text gives the raw range and which raw span maps to 0 to 100 percent: for
        /// format 0 that is -30000 to 30000 inside the full -32767 to 32767 range.
        /// </summary>
        public String analogFormDesc
        {
            get
            {
                String s;
                switch (analogForm)
                {
                    case 0x00:
                        s = "(-32767~32767, -30000~30000表示0~100%)";
                        break;
                    case 0x01:
                        s = "(0~65535，0~65535表示0~100%)";
                        break;
                    default:
                        s = "未知数据格式";
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// Only 1 and 2 are known, so the default 0 of a new object returns the unknown-length
        /// text.
        /// </summary>
        public String hisDataLenDesc
        {
            get
            {
                String s;
                switch (hisDataLen)
                {
                    case 0x01:
                        s = "1字节";
                        break;
                    case 0x02:
                        s = "2字节";
                        break;
                    default:
                        s = "未知历史数据长度";
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// 打印端口类型
        /// </summary>
        public String printComPortDesc
        {
            // Code 0 means no print port, so a new object reports none rather than an unknown
            // port.
            get
            {
                String s;
                switch (printComPort)
                {
                    case 0x00:
                        s = "无";
                        break;
                    case 0x01:
                        s = "port1";
                        break;
                    case 0x02:
                        s = "port2";
                        break;
                    default:
                        s = "未知打印端口";
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// A new object has codeForm 0 and therefore reports GBK plus ASCII.
        /// </summary>
        public string codeFormDesc
        {
            get
            {
                String s;
                switch (codeForm)
                {
                    case 0x00:
                        s = "GBK＋ASCII";
                        break;
                    case 0x01:
                        s = "ASCII";
                        break;
                    case 0x02:
                        s = "UNICODE";
                        break;
                    default:
                        s = "未知字符编码";
                        break;
                }
                return s;
            }
        }
    }
}
