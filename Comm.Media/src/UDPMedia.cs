/*
 * Sends datagrams to one fixed host and port and receives replies on a background thread that
 * raises them through OnReceiveData. The UdpClient is created in the constructor with the remote
 * endpoint. Each SendData sends, signals _sendEvt, and starts the receive thread on the first
 * send. The thread polls _sendEvt, and for each signal it resets the event and waits on one
 * Receive. Close and the finalizer set _exit, which the thread checks at the top of each loop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Comm.Media
{
    [Serializable]
    public class UDPMedia : CommMediaImpl
    {
        private string _ip;
        private int _port;
        private UdpClient _udpClient = null;

        protected bool _exit = false;
        protected Thread _CommThread = null;

        /// <summary>
        /// Starts signaled. Several sends between two polls collapse into one signal, and so into
        /// one receive.
        /// </summary>
        protected ManualResetEvent _sendEvt = new ManualResetEvent(true);

        /// <summary>
        /// The endpoint given here lets Send(data, length) work without naming a target. If
        /// construction throws, _udpClient stays null and SendData returns false.
        /// </summary>
        public UDPMedia(string ip, int port)
        {
            try
            {
                _ip = ip;
                _port = port;
                _udpClient = new UdpClient(ip, port);
            }
            catch
            {
                Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "网卡发生错误或异常");
            }
        }

        ~UDPMedia()
        {
            _exit = true;
            
            if(_udpClient != null)
            {
                _udpClient.Close();
                _udpClient = null;
            }
        }

        public string ip
        {
            get { return _ip; }
        }

        public int port
        {
            get { return _port; }
        }
        /// <summary>
        /// Called only while _CommThread is null, and the field is never cleared, so at most one
        /// receive thread exists per instance.
        /// </summary>
        private bool CreateUDPReceiveThread()
        {
            _CommThread = new Thread(UDPReceiveThread);
            _CommThread.Name = "UDPReceiveThread";
            _CommThread.IsBackground = true;
            _CommThread.Start();
            _exit = false;

            return true;
        }

        /// <summary>
        /// Only raises the flag. The thread stops at its next loop start, after any pending Receive
        /// returns; the socket stays open.
        /// </summary>
        public override bool Close()
        {
            Assistant.Syslog.Instance.CommThreadLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "Close :_exit = true");
            _exit = true;
            return true;
        }

        public override bool SendData(byte[] data)
        {
            if(_udpClient == null)
            {
                return false;
            }
            _udpClient.Send(data, data.Length);////发送数据并指定发送字节数               
            Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "以太网发送数据(UDP:" + _ip + ")：" + Assistant.Util.ByteArrayToHexString(data));

            // Wakes the receive thread to expect a reply to this datagram.
            _sendEvt.Set();

            if(_CommThread == null)
            {
                CreateUDPReceiveThread();
            }
            return true;
        }
        private void UDPReceiveThread()
        {
            int count = 0;

            while(true)
            {
                
                if(_exit)
                {
                    Assistant.Syslog.Instance.CommThreadLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "UDPReceiveThread Exit");
                    return;
                }
                // The one-second timeout keeps the loop rechecking _exit while no send is pending.
                bool waitResult = _sendEvt.WaitOne(1000);

                if(waitResult)
                {
                    count = 0;
                    _sendEvt.Reset();

                    // The endpoint is rebuilt on each receive; Receive overwrites it with the
                    // actual sender's address.
                    IPAddress[] addr = Dns.GetHostAddresses(_ip);
                    IPEndPoint group = new IPEndPoint(addr[0], _port);

                    byte[] data = null;
                    try
                    {
                        // Blocks until a datagram arrives. If it throws, data stays null and that
                        // null is still logged and raised.
                        data = _udpClient.Receive(ref group);
                    }
                    catch { }
                    Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "以太网接收数据(UDP:" + _ip + ")：" + Assistant.Util.ByteArrayToHexString(data));
                    OnReceiveData(this,new ReciveDataEventArgs(data));

                   
                }

                if(count++ > 5)
                {
                    Assistant.Syslog.Instance.CommThreadLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "UDPReceiveThread self exit");
                }
                Assistant.Syslog.Instance.CommThreadLog(Assistant.Syslog.LOG_LEVEL.INFO, "UDPReceiveThread tick");

                // Pauses between polls so that an idle loop does not spin.
                Thread.Sleep(100);

            }
        
        }
    }
}
