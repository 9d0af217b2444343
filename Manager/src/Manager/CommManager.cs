/*
 * Keeps one lazily created CommManager whose start, stop, resume and pause methods only return
 * true here and are virtual so they can be overridden. It also holds a communication thread state
 * that is stored and returned unchanged. No method reads or changes that state or checks the order
 * of calls.
 */
using CommProc;

namespace Manager
{
    public class CommManager
    {
        #region 单件模式实现
        static CommManager _instance = null;
        public static CommManager Instance
        {
            get
            {
                // The instance is created on the first read of Instance and reused after that.
                if (_instance == null)
                {
                    _instance = new CommManager();
                }
                return _instance;
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 启动通讯处理机
        /// </summary>
        /// <returns>true启动成功 false启动失败</returns>
        public virtual bool StartComm()
        {
            return true;
        }

        /// <summary>
        /// 停止抄表
        /// </summary>
        /// <returns>true启动成功 false启动失败</returns>
        public virtual bool StopComm()
        {
            return true;
        }

        /// <summary>
        /// 恢复抄表
        /// </summary>
        /// <returns>true启动成功 false启动失败</returns>
        public virtual bool ResumeComm()
        {
            return true;
        }

        /// <summary>
        /// 暂停抄表
        /// 只是暂停通讯过程，但还是继续读数。
        /// </summary>
        /// <returns>true启动成功 false启动失败</returns>
        public virtual bool PauseComm()
        {
            // Like the other three control methods, this reports success without doing any work,
            // and commThreadState is not changed by any of them.
            return true;
        }


        #endregion

        #region 属性方法
        /// <summary>
        /// 通讯线程的状态
        /// </summary>
        COMM_THREAD_STATE thread_state;
        public virtual COMM_THREAD_STATE commThreadState
        {
            get
            {
                return thread_state;
            }
            set
            {
                thread_state = value;
            }

        }
        #endregion
    }
}
