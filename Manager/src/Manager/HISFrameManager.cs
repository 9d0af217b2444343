/*
 * Extends the frame queue with a way to build the follow-up frame that goes on reading history
 * data from the device of the frame taken last, plus a flag that callers set and read. The frame
 * class and the byte copied from the last sent frame are chosen by the device's RecInfoName.
 */
using System;
using General;
using Protocol.Fenretro;

namespace Manager
{
    public class HISFrameManager : FrameManager
    {
        public void Clear()
        {
            // Empties the queue; _curFrame is left as it is, so HaveCommFrame can still report a
            // frame.
            this._frameList.Clear();
        }
        /// <summary>
        /// 获取修续帧
        /// </summary>
        /// <returns></returns>
        public Frame GetContinueReadHISDataFrame()
        {
            // Needs a current frame; with _curFrame null the switch expression throws before any
            // case is tried.
            switch (this._curFrame.commDevice.viewModMeterInfo.RecInfoName)
            {
                    //宽64 Length04
                case "C3900":
                case "C1000E":
                case "R1000E":
                case "U6-200":
                case "U6-2001":
                case "E6500":
                case "AR3000":
                case "AR4000":
                case "F1000E":
                case "AR3500":
                case "AR4500":
                case "AR3100":
                case "AR4100":
                case "CPR3000":
                case "CPR4000":
                case "C3100":
                case "C4100":
                case "C3200":
                case "C4200":
                case "CPC3200":
                case "CPC4200":
                case "C3500":
                case "AR6000":
                case "C6000":
                case "AR60001":
                case "C60001":
                case "CPC3500":
                case "C3600":
                case "mL1500":
                case "mR1500":
                case "mC1500":
                case "mF1500":
                case "mR3300":
                case "mR4300":
                case "mR3600":
                case "mR4600":
                    // These models get a ReadHISContinueFrame64_04 built from the device, the
                    // sixth send byte (index 5) and the device's ReSend value.
                    return new ReadHISContinueFrame64_04((Device.Meter)_curFrame.commDevice, (int)this._curFrame.dataSend[5], _curFrame.commDevice.ReSend);

                    //宽64 Length05
                case "C3000":
                case "R3100":
                case "R4100":
                case "R4500":
                    // Gets the same class and byte index as the group above.
                    return new ReadHISContinueFrame64_04((Device.Meter)_curFrame.commDevice, (int)this._curFrame.dataSend[5], _curFrame.commDevice.ReSend);

                    //宽18大机
                case "C1000":
                case "R3000":
                case "R4000":
                case "R5000":
                case "R1000":
                case "F1000":
                case "mR3000":
                case "mR4000":
                case "mR5000":
                    // These models get a ReadHISContinueFrame18 built from the fifth send byte
                    // (index 4) instead.
                    return new ReadHISContinueFrame18((Device.Meter)_curFrame.commDevice, (int)this._curFrame.dataSend[4], _curFrame.commDevice.ReSend);

                default:
                    // Any other RecInfoName throws; the message shows MeterName, not the
                    // RecInfoName that was matched.
                    throw (new Exception("无法识别的仪表型号代码：" + this._curFrame.commDevice.viewModMeterInfo.MeterName));
            }
        }
        /// <summary>
        /// 指示是否需要抄续保内容，这里包括：远传动态电价、电能、未来费用
        /// </summary>
        public bool IsContinueToRead
        {
            get
            {
                return _isContinueToRead;
            }
            set
            {
                _isContinueToRead = value;
            }
        }
        protected bool _isContinueToRead;

    }

}
