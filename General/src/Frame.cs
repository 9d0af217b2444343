/*
 * Base class for one request/response frame with a metering device, holding the bytes sent and
 * received, the owning CommDevice and the media. Packet hands outgoing data to the
 * PacketPrivateData hook. Parse runs received data through a length check, header removal, the
 * Check hook and the ParsePrivateData hook, stopping at the first failure. Header removal replaces
 * dataReceive and lenReceive with the stripped frame, so Check, the CRC helpers and subclass
 * parsing all see it without its leading bytes. The base hooks refuse to packet and accept
 * anything on parse.
 */
using System;
using Comm.Media;

namespace General
{
    public class Frame
    {
        protected byte[] _dataSend;
        protected uint _lenSend;
        protected byte[] _dataReceive; //整个帧数据，含去掉magic的XX XXXX XX
        /// <summary>
        /// Kept equal to the length of _dataReceive by Parse and RemoveMagicFromFrame; a caller
        /// that sets dataReceive by hand must also set lenReceive, as the CRC helpers read both.
        /// </summary>
        protected uint _lenReceive;
        protected CommDevice _commDevice;   //帧需要知道是哪个表发出的，否则解析时无法知道属于哪个表，该怎么解析
        protected ICommMedia _media;

        protected bool _needResponse;

        protected uint _magicNums = 0;
        protected DateTime _ReadTime = Convert.ToDateTime("2007-8-1 00:00:00");  //2.0需要

        //大端有小端再说
        protected enum FRAME_DATA_ENDIAN
        {
            LIT_ENDIAN = 0, 
            BIG_ENDIAN = 1 
        };

        /// <summary>
        /// No code in this class reads the byte order; it is a setting for subclasses and defaults
        /// to little-endian.
        /// </summary>
        protected FRAME_DATA_ENDIAN _endian = FRAME_DATA_ENDIAN.LIT_ENDIAN;

        public Frame(CommDevice commDevice)
        {
            _commDevice = commDevice;

            _dataReceive = null;
            _lenReceive = 0;
            _needResponse = true;
        }

        public ICommMedia media
        {
            get { return _media; }
            set { _media = value; }
        }

        public byte[] dataSend
        {
            set { _dataSend = value; }
            get { return _dataSend; }
        }

        public UInt32 lenSend
        {
            set { _lenSend = value; }
            get { return _lenSend; }
        }

        public byte[] dataReceive
        {
            set { _dataReceive = value; }
            get { return _dataReceive; }
        }

        public UInt32 lenReceive
        {
            set { _lenReceive = value; }
            get { return _lenReceive; }
        }

        public CommDevice commDevice
        {
            set { _commDevice = value; }
            get { return _commDevice; }
        }

        public uint magicNums
        {
            get { return _magicNums; }
        }

        public DateTime ReadTime
        {
            set { _ReadTime = value; }
            get { return _ReadTime; }
        }

        #region 帧打包
        /// <summary>
        /// 包数据，整理加magic，计算crc32
        /// </summary>
        /// <param name="dataIn">发送的帧</param>
        /// <param name="dataOut">串口或以太网要发送的帧</param>
        /// <returns></returns>
        public bool Packet(byte[] dataIn, out byte[] dataOut)
        {
            #region 通信协议的私有部分--根据不同的具体协议实现
            // Packet adds nothing of its own: the result and dataOut come straight from
            // PacketPrivateData, so the base hook gives false and a null dataOut.
            if (false == this.PacketPrivateData(dataIn, out dataOut))
            {
                return false;
            }
            #endregion
            return true;
        }
        #endregion

        #region 帧解析
        /// <summary>
        /// 数据解析--串口及以太网，从完整的long XXXX XXXXbytes流中解析到data，记录帧属性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public virtual bool Parse(byte[] data, uint len)
        {
            // The raw input is stored first, so after an early failure dataReceive still holds the
            // unstripped bytes and lenReceive their count; the len argument plays no part in this.
            dataReceive = data;
            lenReceive = (uint)(data.Length);

            try
            {
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "整理帧数据，去除magic");
                // With the default minReceiveBytes of 6, a 5-byte reply is rejected here without
                // stripping or parsing.
                if (data.Length < XMLConfig.Instance.commPara.minReceiveBytes)  //避免接收到短的垃圾数据
                {
                    Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "Frame.Parse(), 返回数据长度小于配置的最少接收数据，不解析");
                    return false;
                }

                byte[] dataOut;
                if (false == this.RemoveMagicFromFrame(data, out dataOut))
                {
                    Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "Frame.Parse(), RemoveMagicFromFrame()返回false");
                    return false;
                }

                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "开始解析帧数据");

                // Check runs after stripping, so an override sees the frame without its header in
                // dataReceive.
                if (false == this.Check())
                {
                    return false;
                }

                // The stripped bytes go to ParsePrivateData, but len is passed on as the caller
                // gave it and is not reduced by the removed header bytes.
                return ParsePrivateData(dataOut, len);
            }
            catch (Exception e)
            {
                // Any exception from the length check, the stripping or the hooks is logged with
                // its message at FATAL level and turned into false.
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.FATAL, e.Message);
                return false;
            }
        }
        #endregion

        #region 去除头标识符
        /// <summary>
        /// 帧数据整理--除去magicNums，只剩1个0x2A和2个0x2F，数据帧，翻译解析帧
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataOut"></param>
        /// <returns></returns>
        protected bool RemoveMagicFromFrame(byte[] data, out byte[] dataOut)
        {
            // The header to remove depends on a global setting: the experiment environment strips
            // a two-byte header, and every other setting uses RemoveMagic, which a subclass may
            // override.
            if (XMLConfig.Instance.IsExperimentEnvironment())
            {
                if (false == this.RemoveADADMagic(data, out dataOut))
                {
                    return false;
                }
            }
            else
            {
                //1.去掉2A 2F 2F
                if (false == this.RemoveMagic(data, out dataOut))
                {
                    return false;
                }
            }
            // The stored frame is replaced only on success, so a false return leaves the
            // unstripped input in place.
            lenReceive = (uint)dataOut.Length;
            dataReceive = dataOut;

            return true;
        }

        /// <summary>
        /// ADAD专門為engrid試驗加入的，因為ADAD是通用以太網的頭
        /// 2013-05-30
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataOut"></param>
        /// <returns></returns>
        private bool RemoveADADMagic(byte[] data, out byte[] dataOut)
        {
            // Example: a 10-byte reply whose first two bytes are 0xAD gives an 8-byte dataOut
            // holding input bytes 2 to 9.
            int magicNums = 2;
            int frameNumsActual = 0; //从0开始数
            int index = 0;

            // Both leading bytes are indexed before any length test, so the input must have at
            // least two bytes; through Parse this holds whenever minReceiveBytes is 2 or more.
            if (data[0]!=0xAD || data[1] != 0xAD)
            {
                dataOut = null;
                return false;
            }

            frameNumsActual = data.Length;

            dataOut = new byte[frameNumsActual - magicNums];
            for (index = 0; index < frameNumsActual-magicNums; index++)
            {
                dataOut[index] = data[index + magicNums];
            }

            return true;
        }

        protected virtual bool RemoveMagic(byte[] data, out byte[] dataOut)
        {
            // With no header bytes to drop, the output is a same-length copy, 12 bytes in and the
            // same 12 out; the test below rejects only an empty array.
            int magicNums = 0; //假设头标识符数量为0， M-Bus标准
            int frameNumsActual = 0; //从0开始数

            if (frameNumsActual >= data.Length)
            {
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "返回的数据不包含帧开始标志，无法解析");
                dataOut = null;
                return false;
            }

            dataOut = new byte[data.Length - magicNums];
            for (frameNumsActual = 0; frameNumsActual < data.Length - magicNums; frameNumsActual++)
            {
                dataOut[frameNumsActual] = data[frameNumsActual + magicNums];
            }
            return true;
        }
        #endregion

        #region 虚函数
        /// <summary>
        /// 左右私有数据打包--通信协议，由具体协议调用CRC计算，具体封装成协议帧
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataOut"></param>
        /// <returns></returns>
        protected virtual bool PacketPrivateData(byte[] dataIn, out byte[] dataOut)
        {
            // The base refuses to build a frame; a subclass that sends must override this and set
            // dataOut.
            dataOut = null;
            return false;
        }

        /// <summary>
        /// 帧解析--协议私有部分，由具体协议帧实现解析，并记录帧属性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        protected virtual bool ParsePrivateData(byte[] data, uint len)
        {
            // The base accepts any data, so for a subclass that does not override this, Parse
            // returns true once stripping and Check pass.
            return true;
        }

        /// <summary>
        /// 帧全面检查--虚函数
        /// </summary>
        /// <returns></returns>
        protected virtual bool Check()
        {
            return true;
        }
        #endregion

        #region 协议公用方法
        /// <summary>
        /// /M-Bus协议
        /// </summary>
        /// <returns></returns>
        protected bool CheckCRC()
        {
            // Each CRC helper checks _dataReceive over _lenReceive bytes, so it is meaningful only
            // after Parse has stored and stripped the frame; the helpers differ only in which
            // Assistant check they call, and all log the same error text on failure.
            if (false == Assistant.CRC.CheckCRC(_dataReceive, (int)_lenReceive))
            {
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "返回帧数据不对，CRC检验不通过");
                return false;
            }
            return true;
        }

        protected bool CheckFenreTroCRC()
        {
            if (false == Assistant.FenreTroCRC.CheckCRC(_dataReceive, (int)_lenReceive))
            {
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "返回帧数据不对，CRC检验不通过");
                return false;
            }
            return true;
        }

        protected bool CheckCRCReverse()
        {
            if (false == Assistant.CRC.CheckCRCReverse(_dataReceive, (int)_lenReceive))
            {
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "返回帧数据不对，CRC检验不通过");
                return false;
            }
            return true;
        }

        public bool needResponse
        {
            get{return _needResponse;}
        }

        #endregion
    }
}
