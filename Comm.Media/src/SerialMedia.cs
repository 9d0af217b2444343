/*
 * Wraps a System.IO.Ports.SerialPort as a communication medium. SendData and SendCommand write
 * bytes to the port, and the port's DataReceived event collects an incoming frame and passes it on
 * through OnReceiveData. ReceiveEventFlag is shared by the send paths and the receive handler:
 * while a write is in progress the handler drops the event instead of reading. Open must run
 * before the handlers are attached, and SendData calls it when the port is closed. Each new
 * instance registers itself in the static Dict under its port name.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;
using Assistant;

namespace Comm.Media
{
    [Serializable]
    public class SerialMedia : CommMediaImpl
    {
        private SerialPort _port;
        public event SerialErrorReceivedEventHandler Error;
        /// <summary>
        /// Keyed by port name. Only the first instance created for a name is stored, and later
        /// instances with the same name neither replace it nor get added.
        /// </summary>
        public static Dictionary<string, SerialMedia> Dict = new Dictionary<string, SerialMedia>();

        /// <summary>
        /// This is the total time in milliseconds allowed for one DataReceived collection. Going
        /// past it drops the bytes read so far without raising OnReceiveData.
        /// </summary>
        private int _waitAllDataReceivedTimeout = 5000; //接收超时，超过指定时间还未收到全部数据，就退出接收
        /// <summary>
        /// This is how many empty polls in a row are allowed. The loop ends once the count is
        /// greater than this value, so with the default of 6 a frame is complete after 7 empty
        /// polls of 10 ms each, about 70 ms of silence.
        /// </summary>
        private int _waitAllDataReceivedTimes = 6;
        /// <summary>
        /// This flag is true while a send is writing, so DataReceived ignores bytes that arrive
        /// then. SendCommand reads its reply itself while the flag is set.
        /// </summary>
        public bool ReceiveEventFlag = false;

        public SerialMedia(string sPortName, int baudrate, Parity parity, int dataBits, StopBits stopBits)
        {
            _port = new SerialPort(sPortName, baudrate, parity, dataBits, stopBits);
            if (!Dict.ContainsKey(sPortName))
            {
                Dict.Add(sPortName, this);
            }
        }

        ~SerialMedia()
        {
            // The finalizer closes the port only if it is still open.
            if (_port.IsOpen == true)
            {
                _port.Close();
            }
        }

        private void RegisterEvent()
        {
            _port.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
            _port.ErrorReceived += new SerialErrorReceivedEventHandler(ErrorEvent);
        }
        private void UnRegisterEvent()
        {
            _port.DataReceived -= new SerialDataReceivedEventHandler(DataReceived);
            _port.ErrorReceived -= new SerialErrorReceivedEventHandler(ErrorEvent);
        }

        /// <summary>
        /// 接收超时，超过指定时间还未收到全部数据，就退出接收
        /// </summary>
        public int waitAllDataReceivedTimeout
        {
            get { return _waitAllDataReceivedTimeout; }
            set { _waitAllDataReceivedTimeout = value; }
        }

        public int waitAllDataReceivedTimes
        {
            get { return _waitAllDataReceivedTimes; }
            set { _waitAllDataReceivedTimes = value; }
        }

        public override bool SendData(byte[] data)
        {

            // If the system reports no serial ports at all, the port object is disposed before the
            // rest of the method runs.
            if (SerialPort.GetPortNames().Length == 0)
            {
                _port.Dispose();
            }

            if (!_port.IsOpen)
            {
                try
                {
                    // Open also attaches the event handlers. Both buffers are cleared before the
                    // write so that stale bytes are not taken as part of the reply.
                    if (Open())
                    {
                        ReceiveEventFlag = true;
                        _port.DiscardOutBuffer();
                        _port.DiscardInBuffer();
                        Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_INFORM, "串口" + _port.PortName + "发送数据：" + Util.ByteArrayToHexString(data));
                        _port.Write(data, 0, data.Length);
                        ReceiveEventFlag = false;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_ERR, "打开串口出错：" + e.Message);
                    return false;
                }            
            }
            else
            {
                // Same steps as the closed-port branch, but without a try block, so an exception
                // from Write reaches the caller.
                ReceiveEventFlag = true;
                _port.DiscardOutBuffer();
                _port.DiscardInBuffer();
                Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_INFORM, "串口 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + _port.PortName + "发送数据：" + Util.ByteArrayToHexString(data));
                _port.Write(data, 0, data.Length);
                ReceiveEventFlag = false;
                return true;
            }
        }

        public override bool Open()
        {
            if (SerialPort.GetPortNames().Length == 0)
            {
                _port.Dispose();
            }

            try
            {
                // The 3000 ms ReadTimeout applies only to blocking Read calls on the port.
                _port.ReadTimeout = 3000;
                // Removing the handlers and then adding them again means repeated Open calls keep
                // exactly one subscription to each event.
                UnRegisterEvent();
                RegisterEvent();
                if (!_port.IsOpen)
                {
                    _port.Open();
                }
                return true;
            }
            catch (Exception e)
            {
                Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_ERR, "打开" + _port.PortName + "串口失败：" + e.Message);
                return false;
            }
        }

        public override bool Close()
        {
            UnRegisterEvent();
            _port.Close();
            return true;
        }

        /// <summary>
        /// Returns -1 if the port is closed. Otherwise it polls BytesToRead up to Overtime times,
        /// with a 1 ms sleep each time, and reads exactly ReceiveData.Length bytes once they are
        /// buffered. For example, with Overtime 500 and an 8-byte array, if only 5 bytes ever
        /// arrive it returns 0 and leaves those 5 bytes unread.
        /// </summary>
        public int SendCommand(byte[] SendData, ref byte[] ReceiveData, int Overtime)
        {
            int Time = 0;
            int RealReceiveNumber = 0;
            if (_port.IsOpen)
            {
                ReceiveEventFlag = true;
                _port.DiscardInBuffer();
                _port.Write(SendData, 0, SendData.Length);

                for (Time = 0; (Time < Overtime) && (_port.BytesToRead < ReceiveData.Length); ++Time)
                {
                    Thread.Sleep(1);
                }
                if (_port.BytesToRead >= ReceiveData.Length)
                    RealReceiveNumber = _port.Read(ReceiveData, 0, ReceiveData.Length);

                ReceiveEventFlag = false;
                return RealReceiveNumber;
            }
            else
                return -1;
        }

        /// <summary>
        /// Forwards port errors to the subscribers of Error, if there are any.
        /// </summary>
        public void ErrorEvent(object sender, SerialErrorReceivedEventArgs e)
        {
            if (Error != null)
            {
                Error(sender, e);
            }
        }
        /// <summary>
        /// Runs on the port's event thread. It first sleeps, 20 s at 1200 baud and 20 ms otherwise,
        /// so that more of the frame can arrive. It then returns early if a send is in progress or
        /// the port is closed.
        /// </summary>
        public void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (SerialPort.GetPortNames().Length == 0)
            {
                _port.Dispose();
            }
            else
            {
                if (_port.BaudRate == 1200)
                {
                    Thread.Sleep(20000);
                }
                else
                {
                    Thread.Sleep(20);
                }
                if (ReceiveEventFlag == true)
                {
                    return;
                }
                if (!IsOpen())
                {
                    Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_ERR, "串口" + _port.PortName + "尚未打开，无法接收数据 ");
                    return;
                }
                // The frame must fit in 1024 bytes. If a read would go past that, the handler
                // returns and discards everything it has gathered.
                Byte[] buffer = new Byte[1024];
                int iRx = 0;
                int Waittimes = 0;
                DateTime dttimestart = DateTime.Now;
                while (true)
                {

                    // The loop ends in one of three ways: a timeout or an overflow discards the
                    // data, and enough idle polls delivers it.
                    TimeSpan tt = DateTime.Now - dttimestart;
                    if (tt.TotalMilliseconds > waitAllDataReceivedTimeout)
                    {
                        Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_WARN, "接收数据超时" + tt.TotalMilliseconds);
                        return;
                    }
                    if (Waittimes > _waitAllDataReceivedTimes)
                    {
                        break;
                    }
                    if (_port.IsOpen)
                    {
                        if (_port.BytesToRead > 0)
                        {
                            int n = 0;
                            if ((iRx + _port.BytesToRead) > buffer.Length)
                            {
                                return;
                            }
                            n = _port.Read(buffer, iRx, _port.BytesToRead);
                            iRx += n;
                            // Any new data resets the idle count, so a frame ends only after a
                            // quiet gap.
                            Waittimes = 0;
                        }
                        else
                        {
                            Waittimes++;
                        }
                    }
                    Thread.Sleep(10);

                }
                // The buffer is trimmed to the bytes actually received. If no bytes came in, an
                // empty array is still logged and delivered.
                byte[] bufferconect = new byte[iRx];
                Util.CopyByte(bufferconect, 0, buffer, 0, iRx);
                Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.LV_INFORM, "串口" + _port.PortName + "接收数据： " + Util.ByteArrayToHexString(bufferconect));
                this.OnReceiveData(this, new ReciveDataEventArgs(bufferconect));
            }

        }
        public Boolean IsOpen()
        {
            return _port.IsOpen;
        }

    }
}
