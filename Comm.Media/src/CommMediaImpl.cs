/*
 * Defines a contract for a communication medium (init, open, close, send bytes, and an event for
 * received data) and an abstract base class that implements it. Init, Open and Close default to
 * success, and sending is left to subclasses. Received data goes through OnReceiveData, which
 * writes it to the driver log as hex and then raises the subscriber event. OnSendData only logs
 * the data and raises no event. Subscribers are kept in a single delegate field that is updated
 * with compare-and-swap, so adds and removes on different threads do not overwrite each other.
 */
using System;
using System.Collections.Generic;

using Assistant;

namespace Comm.Media
{
    /// <summary>
    /// 收到数据的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceiveDataEventHandle(object sender, ReciveDataEventArgs e);

    /// <summary>
    /// 通讯媒体接口
    /// </summary>
    public interface ICommMedia
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        bool Init(object para);

        /// <summary>
        /// 打开设备
        /// </summary>
        /// <returns></returns>
        bool Open();

        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <returns></returns>
        bool Close();

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        bool SendData(byte[] data);

        /// <summary>
        /// 当接收到数据会触发此事件
        /// </summary>
        event ReceiveDataEventHandle ReceiveDataEvent;
    }

    /// <summary>
    /// 通讯媒体的基础实现，包括数据的接收和发送
    /// </summary>
    [Serializable]
    public abstract class CommMediaImpl : ICommMedia
    {
        /// <summary>
        /// 收到数据的委托变量
        /// </summary>
        private ReceiveDataEventHandle m_receiveDataEvent;

        /// <summary>
        /// 对派生类暴露的抽象方法，用于数据的底层发送
        /// </summary>
        /// <param name="data"></param>
        public abstract bool SendData(byte[] data);

        /// <summary>
        /// 初始化，如果需要初始化什么的，需要重写该方法
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public virtual bool Init(object para)
        {
            // The default ignores para and reports success, so a medium that needs no setup works
            // without overriding this.
            return true;
        }

        /// <summary>
        /// 打开设备，如果需要做什么，需要重写该方法
        /// </summary>
        /// <returns></returns>
        public virtual bool Open()
        {
            // Returns success without doing anything. Override this when the device has to be
            // opened.
            return true;
        }

        /// <summary>
        /// 关闭设备，如果需要做什么，需要重写该方法
        /// </summary>
        /// <returns></returns>
        public virtual bool Close()
        {
            // Returns success without doing anything. Override this when the device has to be
            // released.
            return true;
        }

        /// <summary>
        /// 接收数据触发的事件
        /// </summary>
        public event ReceiveDataEventHandle ReceiveDataEvent
        {
            add
            {
                // Takes a snapshot of the current handler list. The loop repeats until no other
                // thread has changed the field between the read and the swap.
                ReceiveDataEventHandle sh = m_receiveDataEvent;
                ReceiveDataEventHandle comp;
                do
                {
                    comp = sh;
                    ReceiveDataEventHandle temp = (ReceiveDataEventHandle)Delegate.Combine(comp, value);
                    // CompareExchange stores temp only if the field still equals comp, and returns
                    // the value it found. A mismatch means another add or remove got there first,
                    // so the loop rebuilds from that newer list.
                    sh = System.Threading.Interlocked.CompareExchange<ReceiveDataEventHandle>(
                        ref m_receiveDataEvent, temp, comp);
                } while (sh != comp);

            }
            remove
            {
                ReceiveDataEventHandle sh = m_receiveDataEvent;
                ReceiveDataEventHandle comp;
                do
                {
                    comp = sh;
                    // Delegate.Remove returns null once the last handler is gone. Removing a
                    // handler that was never added leaves the list unchanged.
                    ReceiveDataEventHandle temp = (ReceiveDataEventHandle)Delegate.Remove(comp, value);
                    sh = System.Threading.Interlocked.CompareExchange<ReceiveDataEventHandle>(
                        ref m_receiveDataEvent, temp, comp);
                } while (sh != comp);

            }
        }

        /// <summary>
        /// 发送数据的时候触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnSendData(object sender, ReciveDataEventArgs e)
        {
            // Only logs the data. sender must be non-null because ToString is called on it.
            Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.DEBUG,
                sender.ToString() + "发送数据：" + Util.ByteArrayToHexString(e.Data));
        }

        /// <summary>
        /// 接收数据的时候触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnReceiveData(object sender, ReciveDataEventArgs e)
        {
            Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.DEBUG,
                sender.ToString() + "接收数据：" + Util.ByteArrayToHexString(e.Data));
            // The field is null when there are no subscribers. The log line above is written
            // either way.
            if (m_receiveDataEvent != null)
            {
                m_receiveDataEvent(sender, e);
            }
        }
    }
}
