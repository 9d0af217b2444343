/*
 * Groups meters into communication routes and adjusts polling when a meter's communication fails.
 * CreateRouteList walks a meter list and copies each meter's link settings into the Cur* fields.
 * Serial meters that share a port name go into one Route, and the call stops on a duplicate
 * receive address or on mismatched line settings. Each Ethernet meter gets its own route, named by
 * its IP. RemoveMeter takes a failed CommDevice and, depending on the XMLConfig mode flags, either
 * delays that meter's next frame or advances the route's MeterNum counter. A single shared
 * instance is reached through Instance, and its routes through RouteList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using General;
using Device;
using System.Threading;
using System.Windows.Forms;

//线路管理 类
namespace Manager
{
    public class RouteManager
    {
        #region 当前基础数据
        /// <summary>
        /// The Cur* fields are scratch state: CreateRouteList overwrites them with each meter's
        /// settings in turn, so after a call they hold the last meter processed.
        /// </summary>
        private int CurCommType = 0;   //电表端口类型定义为１表示以太网表；0表示串口表
        private string CurCommPort = "";
        private string CurIP = "";
        private string CurBaudRate = "";
        private short CurRecAddress = 0;
        private short CurParity = 0;
        private string CurDataBits = "";
        private string CurStopBit = "";
        public byte[] name;

        #endregion



        #region 对外接口


        List<Meter> _CurAllMeterList = new List<Meter>();

        /// <summary>
        /// Routes accumulate across calls to CreateRouteList, since nothing here clears this list
        /// before adding to it.
        /// </summary>
        List<Route> _RouteList = new List<Route>();

        int _CurRouteIndex;
       

        Route _CurActiveRoute;

        #endregion



        #region 构造函数
        public RouteManager()
        {
            


        }

        /// <summary>
        /// Created on the first read of Instance and returned on every later read; the public
        /// constructor still allows separate instances with their own route lists.
        /// </summary>
        static RouteManager _instance = null;


        public static RouteManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RouteManager();
                }
                return _instance;
            }
        }

        #endregion

        #region 对外方法
        //创建线路
        public bool CreateRouteList(List<Meter> _CurAllMeterList, ref int ErrorIndex)
        {
            // A null list adds nothing and still returns true.
            if (_CurAllMeterList != null)
            {
                int ErrorFlag = 0;
                for (int i = 0; i < _CurAllMeterList.Count; i++)
                {

                    Meter NewMeter = _CurAllMeterList[i];
                    CurCommType = NewMeter.viewModMeterInfo.CommTypeId;
                    CurCommPort = NewMeter.viewModMeterInfo.CommPortNoName;

                    CurBaudRate = NewMeter.viewModMeterInfo.BaudRateName;
                    CurRecAddress = NewMeter.viewModMeterInfo.RecAddress;
                    CurParity = NewMeter.viewModMeterInfo.ParityTypeId;
                    CurDataBits = NewMeter.viewModMeterInfo.DataBitsName;
                    CurStopBit = NewMeter.viewModMeterInfo.StopBitName;
                    CurIP = NewMeter.viewModMeterInfo.IPAddress;

                    // The first meter always opens a new route, without looking at routes already
                    // present from an earlier call.
                    if (i == 0)
                    {
                       Route route = new Route();
                       route.RouteType = CurCommType;
                       // Serial routes are named by port name and Ethernet routes by IP address.
                       if (CurCommType == 0)
                       {
                           route.RouteName = CurCommPort;
                       }
                       else
                       {
                           route.RouteName = CurIP;
                       }

			//添加表位到路由
                       route.MeterList.Add(NewMeter);
                       _RouteList.Add(route);
                    }
                    else
                    {
                        bool IsNewRoute = true;

                        // Only serial meters can join an existing route, because a match needs
                        // CurCommType == 0; an Ethernet meter always falls through to IsNewRoute
                        // and gets its own route, even if its IP repeats.
                        foreach (Route route in _RouteList)
                        {
                            if (CurCommPort == route.RouteName && CurCommType == 0)
                            {
                                for (int j = 0; j < route.MeterList.Count; j++)
                                {
                                    // Two meters on one serial port must have distinct receive
                                    // addresses; a clash sets ErrorIndex to 1 and returns false,
                                    // and routes already added for earlier meters stay in
                                    // _RouteList.
                                    if (route.MeterList[j].viewModMeterInfo.RecAddress == CurRecAddress)
                                    {
                                        ErrorFlag = 1;
                                        ErrorIndex = ErrorFlag;
                                        return false;
                                    }
                                    else                                    
                                    {
                                        // Every meter on a port must share baud rate, data bits,
                                        // parity and stop bits, and any difference sets ErrorIndex
                                        // to 2; for example, a COM1 meter at 9600 followed by
                                        // another COM1 meter at 4800 with a new address fails
                                        // here.
                                        if (NewMeter.viewModMeterInfo.CommTypeId == 0)
                                        {
                                            if (route.MeterList[j].viewModMeterInfo.BaudRateName != CurBaudRate || route.MeterList[j].viewModMeterInfo.DataBitsName != CurDataBits
                                                || route.MeterList[j].viewModMeterInfo.ParityTypeId != CurParity || route.MeterList[j].viewModMeterInfo.StopBitName != CurStopBit)
                                   
                                            {
                                                ErrorFlag = 2;
                                                ErrorIndex = ErrorFlag;
                                        
                                                return false;
                                            }
                                        }
                                    }
                                }

                                // The new meter is appended only after every meter already on the
                                // route has passed both checks.
                                if (route.MeterList.Count > 0)
                                {
                                    route.MeterList.Add(NewMeter);
                                }

                                IsNewRoute = false;
                            }
                        }

                        // Example: meters A (COM1, address 1), B (COM1, address 2, same settings)
                        // and C (COM2) yield two routes, COM1 holding A and B and COM2 holding C.
                        if (IsNewRoute)
                        {
                            Route route = new Route();
                            route.RouteType = CurCommType;
                            if (CurCommType == 0)
                            {
                                route.RouteName = CurCommPort;
                            }
                            else
                            {
                                route.RouteName = CurIP;
                            }
                            route.MeterList.Add(NewMeter);
                            _RouteList.Add(route);
                        }
                    }
                }
            }

            return true;
        }


	//是否启用
        public bool JudgeMeter()
        {
            // Returns true unconditionally; nothing is inspected.
            return true;
        }


	//对一些异常情况的处理
        public void RemoveMeter(CommDevice commDevice)
        {
            // Routes with a single meter are skipped, so a failure on a lone meter changes
            // nothing.
            for (int i = 0; i < _RouteList.Count; i++)
            {
                //如果队列中表个数大于1则进入下面的判断
                if (_RouteList[i].MeterList.Count > 1)
                {                    
                    //如果是红相通讯，将失败的表的下次读取时间推后20秒
                    if (XMLConfig.Instance.controlerPara.RTCommEnable == 1)
                    {
                        for (int j = 0; j < _RouteList[i].MeterList.Count; j++)
                        {
                            // Meters are matched by comparing viewModMeterInfo with ==; the first
                            // match with a pending frame is delayed, and the method returns at
                            // once, so later routes are not visited.
                            if (_RouteList[i].MeterList[j].viewModMeterInfo == commDevice.viewModMeterInfo)
                            {
                                if (_RouteList[i].MeterList[j].nextCmdFrame != null)
                                {
                                    _RouteList[i].MeterList[j].nextCmdFrame.ReadTime =
                                        DateTime.Now.AddSeconds(20);
                                    return;
                                }
                            }
                        }
                    }
                    //如果是历史库通讯，线路管理模块就不会对失败的表做特殊处理。
                    //让线路管理模块继续对剩余的表继续通讯。直至所有的表通讯成功，
                    //则重新从第一个表开始对所有的表进行通讯
                    else if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                    {
                        // Routes are matched on Media; MeterNum moves on to the next meter and
                        // wraps to 0 at MeterList.Count, so with 3 meters it goes 0, 1, 2, 0.
                        if (_RouteList[i].Media == commDevice.media)
                        {
                            _RouteList[i].MeterNum++;
                                // Blocks the calling thread for one second for each matching route
                                // before the wrap check.
                                Thread.Sleep(1000);
                            if (_RouteList[i].MeterNum == _RouteList[i].MeterList.Count)
                            {
                                _RouteList[i].MeterNum = 0;
                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region 对外属性
        public List<Meter> CurAllMeterList 
        {
            get { return _CurAllMeterList; }
            set { _CurAllMeterList = value; }
        }

        public List<Route> RouteList
        {
            get { return _RouteList; }
            // The setter replaces the list that CreateRouteList appends to, so later calls add to
            // whatever list was set.
            set { _RouteList = value; }
        }

        /// <summary>
        /// This class never updates these two values itself; callers set and read them through
        /// these properties.
        /// </summary>
        public int CurRouteIndex
        {
            get { return _CurRouteIndex; }
            set { _CurRouteIndex = value; }
        }

      
        public Route CurActiveRoute
        {
            get { return _CurActiveRoute; }
            set { _CurActiveRoute = value; }
        }

        #endregion



    }
}
