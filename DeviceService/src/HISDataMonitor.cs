/*
 * Runs a background thread that turns each meter's configured history range into read requests for
 * recorded data. Init stores the routes and starts MonitorThread, which polls every 500 ms. Once
 * more than saveTime seconds have passed since the last pass, it walks every meter on every route
 * and calls DetectHISData for each one. DetectHISData splits StartTime–EndTime into windows and
 * hands one model-specific frame per window and channel to CommProcManager. The shared _exit flag
 * stops the loop: Exit sets it, and so does every DetectHISData call that completes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Comm.Media;
using Device;
using General;
using System.Windows.Forms;
using Model.DB;
using Model.Meter;
using Protocol.Fenretro;
using Manager;
using Assistant;
using CommProc;

namespace DeviceService
{
    /// <summary>
    /// 历史数据采集线程
    /// </summary>
    internal class HISDataMonitor
    {
        /// <summary>
        /// Starts true, so the thread only loops after Init clears it; read by MonitorThread at the
        /// top of each iteration.
        /// </summary>
        protected bool _exit = true;
        protected Thread _CommThread = null;
        protected List<Route> _routeList = null;
        private SerialMedia _serialMedia = null;
        /// <summary>
        /// Cache of UDP media filled by GetEthernetMedia, holding one instance per IP and port
        /// pair.
        /// </summary>
        private List<UDPMedia> _ethernetMediaList = new List<UDPMedia>();
        /// <summary>
        /// 线程初始化
        /// </summary>
        public bool Init(List<Route> routeList)
        {
            _exit = false;
            this._routeList = routeList;
            try
            {
                // The thread is a background thread, so it does not keep the process alive on
                // shutdown.
                _CommThread = new Thread(MonitorThread);
                _CommThread.Name = "HISDataMonitorThread";
                _CommThread.IsBackground = true;
            }
            catch (Exception err)
            {
                // On failure the route list is already stored and _exit is already false, but no
                // thread runs.
                MessageBox.Show(err.Message);
                return false;
            }
            _CommThread.Start();
            return true;
        }

        /// <summary>
        /// 退出线程
        /// </summary>
        public void Exit()
        {
            // Only sets the flag; MonitorThread sees it at its next iteration, after any pass in
            // progress and at most one 500 ms sleep.
            _exit = true;
        }

        public ICommMedia GetCommMedia(XMLConfig.Comm_Media_Type type, CommDevice commDevice)
        {
            ICommMedia commMedia = null;
            switch (type)
            {
                case XMLConfig.Comm_Media_Type.serial: //串口
                    {
                        commMedia = commDevice.media;
                    }
                    break;
                case XMLConfig.Comm_Media_Type.ethernet: //网络
                    {
                        // Ethernet devices get a shared UDPMedia from the cache rather than their
                        // own media object.
                        commMedia = GetEthernetMedia(commDevice.viewModMeterInfo.IPAddress, commDevice.viewModMeterInfo.FenreTroPort);
                    }
                    break;
                default:
                    commMedia = _serialMedia;
                    break;
            }
            return commMedia;
        }

        /// <summary>
        /// 获取以太网通信介质
        /// </summary>
        private UDPMedia GetEthernetMedia(String ip, int port)
        {
            // Matches on exact IP text and port, so a second call with the same pair returns the
            // same instance.
            foreach (UDPMedia medium in _ethernetMediaList)
            {
                if (medium.ip == ip && medium.port == port)
                {
                    return medium;
                }
            }
            UDPMedia media = new UDPMedia(ip, port);
            _ethernetMediaList.Add(media);
            return media;
        }

        /// <summary>
        /// 发现主机历史数据
        /// </summary>
        private bool DetectHISData(Meter meter)
        {

            DateTime starTime = new DateTime();
            DateTime endTime = new DateTime();
            DateTime readTime = new DateTime();
            starTime = Convert.ToDateTime(meter.ModReadHis.StartTime);
            endTime = Convert.ToDateTime(meter.ModReadHis.EndTime);
            DateTime tempTime = starTime;
            readTime = starTime;
            // The range is cut into windows of ReadCycle minutes. For example, 00:00–00:50 with a
            // 20-minute cycle gives 00:00–00:20, 00:20–00:40 and 00:40–00:50, the last one clamped
            // by the check below.
            while (readTime < endTime)
            {
                starTime = readTime;
                readTime = readTime.AddMinutes(meter.ModReadHis.ReadCycle);
                // For these three models, adding 3000 years pushes readTime past EndTime, so the
                // clamp turns the whole range into a single window.
                if (meter.viewModMeterInfo.RecInfoName == "U6-200" || meter.viewModMeterInfo.RecInfoName == "AR6000" || meter.viewModMeterInfo.RecInfoName == "C6000")
                {
                    readTime = readTime.AddYears(3000);
                }
                if (readTime > endTime) readTime = endTime;
                // Counts windows on the meter itself, adding to whatever earlier calls left there.
                meter.TimeNum++;
                for (int j = 0; j < meter.ModReadHis.ChNumber; j++)
                {
                    if (meter.controlerHISData == null)
                    {
                        // Created once with the channel count and then reused by later windows and
                        // later calls.
                        meter.controlerHISData = new HISData(meter.ModReadHis.ChNumber);
                    }

                    switch (meter.viewModMeterInfo.RecInfoName)
                    {
                        case "C3900":
                        case "E6500":
                        case "U6-200":
                        case "U6-2001":
                        case "AR3000":
                        case "AR4000":
                        case "F1000E":
                        case "C1000E":
                        case "R1000E":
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
                            // Each frame carries the meter, channel index j and the window bounds.
                            // One frame is queued per channel for every window, so 4 windows and 2
                            // channels give 8 frames.
                            ReadHISFrame64_06 readHISFrame64_06 = new ReadHISFrame64_06(meter, j, starTime, readTime);
                            CommProcManager.Instance.AddReadHISDataFrame(readHISFrame64_06);
                            break;
                        case "C3000":
                        case "R3100":
                        case "R4100":
                        case "R4500":
                            // These models use the 64_02 frame, with the same arguments as above.
                            ReadHISFrame64_02 readHISFrame64_02 = new ReadHISFrame64_02(meter, j, starTime, readTime);
                            CommProcManager.Instance.AddReadHISDataFrame(readHISFrame64_02);
                            break;
                        case "C1000":
                        case "R3000":
                        case "R4000":
                        case "R5000":
                        case "R1000":
                        case "F1000":
                        case "mR3000":
                        case "mR4000":
                        case "mR5000":
                             // These older models use the 16 frame type.
                             ReadHISFrame16 readHISFrame16 = new ReadHISFrame16(meter, j, starTime, readTime);
                             CommProcManager.Instance.AddReadHISDataFrame(readHISFrame16);
                            break;
                        default:
                            // An unlisted model aborts this call; MonitorThread logs it and moves
                            // on to the next meter.
                            throw new Exception("无法识别的仪表型号代码：" + meter.viewModMeterInfo.MeterName);//异常终止
                    }
                }
                tempTime = readTime;
            }
            // Reached only when every window was queued without an exception. It makes
            // MonitorThread stop once the current pass over all meters finishes.
            _exit = true;
            return true;
        }

        /// <summary>
        /// 线程执行函数
        /// </summary>
        private void MonitorThread()
        {

            TimeSpan delta;
            DateTime currentlyTime = DateTime.Now;
            while (true)
            {
                if (_exit)
                {
                    break;
                }
                // The first pass waits a full saveTime after the thread starts. With saveTime 10
                // and 500 ms sleeps, it runs on about the 21st iteration.
                delta = DateTime.Now - currentlyTime;
                //控制程序保存数据时间间隔
                if (delta.TotalSeconds > XMLConfig.Instance.controlerPara.saveTime)
                {
                    currentlyTime = DateTime.Now;
                    // With more than one route, finding any U6-200, AR6000 or C6000 meter marks
                    // that meter's status and returns. This ends the thread without reading any
                    // meter.
                    if (_routeList.Count > 1)
                    {
                        foreach (Route route in _routeList)
                        {
                            foreach (Meter what in route.MeterList)
                            {
                                if (what.viewModMeterInfo.RecInfoName == "U6-200" || what.viewModMeterInfo.RecInfoName == "AR6000" || what.viewModMeterInfo.RecInfoName == "C6000")
                                {
                                    what.commStatistic.CommDesc = "U6 V1.5以下版本无法联网读取，请单独操作";
                                    return;
                                }

                            }

                        }
                    }
                    // With a single route, the same check applies only when that route has more
                    // than one meter, so such a model can be read when it is alone.
                    if (_routeList.Count == 1)
                    {
                        if (_routeList[0].MeterList.Count > 1)
                        {
                            foreach (Meter what in _routeList[0].MeterList)
                            {
                                if (what.viewModMeterInfo.RecInfoName == "U6-200" || what.viewModMeterInfo.RecInfoName == "AR6000" || what.viewModMeterInfo.RecInfoName == "C6000")
                                {
                                    what.commStatistic.CommDesc = "U6 V1.5以下版本无法联网读取，请单独操作";
                                    return;
                                }
                            }
                        }
                    }

                    foreach (Route route in _routeList)
                    {
                        //循环通信端口
                        foreach (Meter meter in route.MeterList)
                        {
                            //判断是否正在保存数据
                            if (meter.controlerHISData != null)
                            {
                                if (meter.controlerHISData.isSavingData)//确保逻控有两个通道都保存完数据之后在采集新的数据
                                {
                                    continue;//没有保存完数据的跳过本次循环，继续下一个循环
                                }
                            }
                            try
                            {
                                // Exceptions are caught per meter, so one failing meter does not
                                // stop the others in this pass.
                                DetectHISData(meter);
                            }
                            catch (Exception err)
                            {
                                // Only the message is logged; that meter is tried again on the
                                // next pass if the thread is still running.
                                Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.IMPORTANT, err.Message);
                            }
                        }
                    }
                }
                // Logged on every iteration, whether or not a pass ran.
                Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.IMPORTANT, "HISDataMonitorThread tick");
                Thread.Sleep(500);
            }
        }
    }
}
