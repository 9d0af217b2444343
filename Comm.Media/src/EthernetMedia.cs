/*
 * Sends byte arrays to one TCP host and port over a connection opened on demand, and raises the
 * bytes read back through OnReceiveData. When a connected client exists, SendData writes the
 * payload and starts one asynchronous read into the shared buffer, and ReadCallBack copies what
 * arrived into a new array and raises it. When no client is connected, SendData stores the payload
 * in _sendData and calls DoBeginConnect. ConnectCallback then installs the new client and calls
 * SendData again, which now takes the write path. The first call after a disconnect therefore
 * returns true before anything has been written.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Comm.Media
{
    [Serializable]
    public class EthernetMedia : CommMediaImpl
    {
        private string _ip;
        private int _port;

        /// <summary>
        /// Holds the payload of the last SendData made while disconnected, for ConnectCallback to
        /// resend; each such call overwrites it.
        /// </summary>
        private byte[] _sendData;

        /// <summary>
        /// Assigned only by ConnectCallback after a successful connect; set back to null when the
        /// stream cannot write or read, so the next SendData reconnects.
        /// </summary>
        private TcpClient _tcpClient = null;

        /// <summary>
        /// Reused by every read, and each send starts only one read of at most 1024 bytes. Reply
        /// bytes beyond that stay in the socket until the read started by the next send.
        /// </summary>
        private byte[] myReadBuffer = new byte[1024];

        // Create a ManualResetEvent instance and signal the event as 
        // unsigned.
        private ManualResetEvent connectDone =
                            new ManualResetEvent(false);

        public EthernetMedia(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }
        /// <summary>
        /// Finalizer closes the client if one is still held.
        /// </summary>
        ~EthernetMedia()
        {
            if(_tcpClient!=null)
            {
                _tcpClient.Close();
                _tcpClient = null;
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
        /// Returns true for null data, for caught exceptions and while a connect is pending. It
        /// returns false only when the stream cannot write or read, after dropping the client.
        /// </summary>
        public override bool SendData(byte[] data)
        {
            if(data == null)
            {
                Assistant.Syslog.Instance.DumpTraceInfo(new StackTrace(new StackFrame(true)));
                Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "data为null，无法发送数据");
                return true;
            }
            try
            {
                //如果是TCP/IP协议(使用NetworkStream的ReadTimeout和WriteTimeout属性可以分别对发送和接收进行超时控制)
                if (_tcpClient != null && _tcpClient.Connected)
                {
                    NetworkStream myNetworkStream = _tcpClient.GetStream();

                    if (myNetworkStream.CanWrite)
                    {
                        myNetworkStream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        myNetworkStream.Close();
                        _tcpClient.Close();
                        _tcpClient = null;
                        return false;
                    }

                    if (myNetworkStream.CanRead)
                    {
                        // The stream is passed as state so the callback can call EndRead on the
                        // same stream.
                        myNetworkStream.BeginRead(myReadBuffer, 0, myReadBuffer.Length, ReadCallBack, myNetworkStream);
                    }
                    else
                    {
                        myNetworkStream.Close();
                        _tcpClient.Close();
                        _tcpClient = null;
                        return false;
                    }
                    Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "以太网发送数据(TCP)：" + Assistant.Util.ByteArrayToHexString(data));
                }
                else
                {
                    _sendData = data;
                    DoBeginConnect(_ip, _port);
                }
                
            }
            catch(Exception e)
            {
                Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "异常：" + e.Message);
                Assistant.Syslog.Instance.DumpTraceInfo(new StackTrace(new StackFrame(true)));
                return true;
            }
            return true;
        }

        /// <summary>
        /// Runs when the read started by SendData finishes. EndRead gives the byte count, and
        /// failures are only logged. Each received block is copied out because the next send reuses
        /// myReadBuffer, so 6 bytes read give a new 6-byte array.
        /// </summary>
        public void ReadCallBack(IAsyncResult ar)
        {
            NetworkStream myNetworkStream = (NetworkStream)ar.AsyncState;
            int bytesAvailable;
            try 
            { 
                bytesAvailable = myNetworkStream.EndRead(ar);
            }
            catch(Exception e) 
            { 
                Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.ERROR, e.Message);
                return;
            }
            

            // On a NetworkStream a zero count means the remote side closed the connection, so
            // nothing is raised.
            if (bytesAvailable < 1)
            {
                
            }
            else
            {
                byte[] data = new byte[bytesAvailable];
                Assistant.Util.CopyByte(data, 0, myReadBuffer, 0, bytesAvailable);

                Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "以太网接收数据(TCP)：" + Assistant.Util.ByteArrayToHexString(data));
                OnReceiveData(this, new ReciveDataEventArgs(data));
            }
        }

        /// <summary>
        /// Resolves host by DNS and connects to the first address returned. An address literal
        /// resolves to itself. A resolution failure throws into SendData's catch.
        /// </summary>
        public void DoBeginConnect(string host, int port)
        {   
            TcpClient newclient = new TcpClient(AddressFamily.InterNetwork);
            IPAddress[] addr = Dns.GetHostAddresses(host);
            // Cleared before each attempt so that the Set in ConnectCallback belongs to this
            // attempt.
            connectDone.Reset();

            Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "Establishing connection to " + addr[0].ToString());
            newclient.BeginConnect(addr[0],
                    port,
                    new AsyncCallback(ConnectCallback),
                    newclient);
        }

        /// <summary>
        /// Invoked when the connect attempt completes. On success, the stored payload is resent
        /// through SendData on the now-connected client. On failure, only a log entry is written,
        /// and the next SendData starts another attempt.
        /// </summary>
        public void ConnectCallback(IAsyncResult ar)
        {
            // Retrieve the socket from the state object.

            TcpClient client = (TcpClient)ar.AsyncState;
            if(client.Connected)
            {
                // Signal that the connection has been made.
                connectDone.Set();
                Assistant.Syslog.Instance.DriverLog(Assistant.Syslog.LOG_LEVEL.DEBUG, "Connection established");
                _tcpClient = client;
                SendData(_sendData);
            }
            else
            {
                Assistant.Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.ERROR, "无法建立以太网连接，IP：" + _ip + " Port：" + _port.ToString());
            }

            try
            {
                // EndConnect finishes the asynchronous operation; its exception for a failed
                // attempt is swallowed because the failure was already logged above.
                client.EndConnect(ar);
            }
            catch
            {
                
            }



        }
    }
}
