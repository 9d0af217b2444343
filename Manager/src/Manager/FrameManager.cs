/*
 * Keeps a lock-guarded queue of communication frames plus a pointer to the frame taken last.
 * AddFrame appends a frame unless one with identical send bytes is already queued. GetNextFrame
 * and GetNext take frames from the head, record the taken frame in _curFrame and remove it, with
 * GetNext first discarding frames addressed elsewhere.
 */
using System.Collections.Generic;
using General;
using Assistant;

namespace Manager
{
    /// <summary>
    /// 帧管理器
    /// </summary>
    public class FrameManager
    {
        #region 公共方法
        /// <summary>
        /// 通讯帧指针，指向当前通讯帧
        /// </summary>
        protected Frame _curFrame = null;
        public Frame curFrame
        {
            get { return this._curFrame; }
            set { this._curFrame = value; }
        }

        public bool HaveCommFrame()
        {
            // Counts the frame in progress too, so this stays true after the queue empties until
            // curFrame is set to null.
            if (this._frameList.Count > 0 || this._curFrame != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 增加一个通讯帧
        /// </summary>
        /// <param name="frame"></param>
        /// <returns>true:如果列表里已经有了，就放弃增加，并且返回true,false:如果增加失败</returns>
        public bool AddFrame(Frame frame)
        {
            lock (this._frameList)
            {
                //检查现有队列中有无该发送帧，有的话不加，直接返回true
                for (int i = 0; i < this._frameList.Count; i++)
                {
                    // Duplicates are found by comparing send bytes; a duplicate is dropped, and
                    // every path returns true.
                    if (Util.IsByteEquals(frame.dataSend, this._frameList[i].dataSend))
                    {
                        return true;
                    }
                }
                this._frameList.Add(frame);
            }
            return true;
        }

        /// <summary>
        /// 通讯帧列表
        /// </summary>
        protected List<Frame> _frameList = new List<Frame>();
        protected bool RemoveFrame(Frame frame)
        {
            lock (this._frameList)
            {
                // Callers already hold this lock; Monitor lets the same thread enter it again, so
                // the nested lock does not block.
                this._frameList.Remove(frame);
            }

            return true;
        }

        /// <summary>
        /// 得到下一个帧。
        /// </summary>
        /// <returns>帧 null表示无帧数据</returns>
        public virtual Frame GetNextFrame()
        {
            lock (this._frameList)
            {
                // On an empty queue null is returned and _curFrame keeps its earlier value.
                if (this._frameList.Count > 0)
                {
                    Frame frame = this._frameList[0];
                    this._curFrame = frame;
                    if (frame != null)
                    {
                        this.RemoveFrame(frame);
                    }
                    return frame;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 获取下一条发往指定地址的控制器的帧。
        /// 这个方法适用于在引入HIS选点抄表中，由于仪表集是唯一的，所以需要对仪表的地址加以控制
        /// 否则，会出现冲突。
        /// 而对于远传，由于集合中的仪表是每个只会有一条，而且是不同地址的，所以不存在这种冲突。
        /// </summary>
        /// <param name="RecAddr">仪表地址</param>
        /// <returns>帧 null表示没有满足要求的帧数据</returns>
        public virtual Frame GetNext(int RecAddr)
        {
            lock (this._frameList)
            {
                while (true)
                {
                    if (this._frameList.Count > 0)
                    {
                        Frame frame = this._frameList[0];
                        // The first send byte is taken as the target address. Example: queue
                        // addresses [3, 5, 3] with RecAddr 5 drops the first frame, returns the
                        // second and leaves [3]; with RecAddr 7 all three are dropped and null is
                        // returned.
                        if (frame.dataSend[0] == RecAddr)
                        {
                            this._curFrame = frame;
                            if (frame != null)
                            {
                                this.RemoveFrame(frame);
                            }
                            return frame;
                        }
                        else
                        {
                            //删掉列表中所有地址不是该仪表的帧
                            this.RemoveFrame(frame);
                            continue;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                //如果没有找到该地址的帧
                return null;
            }
        }


        #endregion
    }//End of class
}
