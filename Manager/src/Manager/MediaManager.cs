/*
 * Gives each device a communication medium through its route. Serial devices share the one
 * SerialMedia stored on their route. Ethernet devices get a UDPMedia kept in a list keyed by IP
 * address and port, so all devices at the same address and port use one medium.
 */
using System;
using System.Collections.Generic;
using Comm.Media;
using General;
using Device;

namespace Manager
{
    /// <summary>
    /// 管理通信介质
    /// </summary>
    public class MediaManager
    {
        #region 单例模式实现
        static MediaManager _instance = null;
        public static MediaManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MediaManager();
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// 获取通信介质。
        /// 对于串口来说，使用一个串口的介质即可；
        /// 对于以太网，使用设备的IP地址来获取介质，以太网的介质之间是独立的。
        /// </summary>
        /// <param name="commDevice">设备</param>
        /// <param name="route">路由</param>
        /// <returns>通信介质</returns>
        public ICommMedia GetCommMedia(CommDevice commDevice, Device.Route route)
        {
            switch (commDevice.viewModMeterInfo.CommType)
            {
                case "Comm":
                    #region 串口
                    // A route's serial medium is built from the first device's settings only, and
                    // later devices on the route reuse it whatever their own settings. Baud rate,
                    // data bits and stop bits are parsed from strings and throw on non-numeric
                    // text. Parity and stop bits are cast to their enums by number, so stop bit
                    // text 1 gives StopBits.One.
                    if (route.Media == null)
                    {
                        route.Media = new SerialMedia(
                        commDevice.viewModMeterInfo.CommPortNoName,
                        Convert.ToInt32(commDevice.viewModMeterInfo.BaudRateName),
                        (System.IO.Ports.Parity)commDevice.viewModMeterInfo.ParityTypeId,
                        Convert.ToInt16(commDevice.viewModMeterInfo.DataBitsName),
                        (System.IO.Ports.StopBits)(Convert.ToInt16(commDevice.viewModMeterInfo.StopBitName)));
                        commDevice.media = route.Media;
                        break;
                    }
                    #endregion

                    //把设备中媒质的指针指向路由中的媒质
                    commDevice.media = route.Media;
                    break;
                case "Eth":
                    #region 以太网

                    // Unlike the serial case, the route's medium is replaced on every call with
                    // the cached medium for this device's address and port.
                    route.Media = GetEthernetMedia(commDevice.viewModMeterInfo.IPAddress, commDevice.viewModMeterInfo.FenreTroPort);
                    commDevice.media = route.Media;

                    #endregion
                    break;
            }
            // For any other CommType nothing is assigned, and the route's existing medium,
            // possibly null, is returned.
            return route.Media;
        }
        /// <summary>
        /// 获取以太网通信介质。
        /// 以太网通信介质有其特殊性，如果有介质则取得，如果没有则生成一个。
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <param name="port">端口</param>
        /// <returns></returns>
        UDPMedia GetEthernetMedia(string ip, int port)
        {
            foreach (UDPMedia udpMedia in this._ethernetMediaList)
            {
                if (udpMedia.ip == ip && udpMedia.port == port)
                {
                    return udpMedia;
                }
            }
            //如果没有则生成一个介质
            UDPMedia newMedia = new UDPMedia(ip, port);
            //并加入到集合中去
            this._ethernetMediaList.Add(newMedia);
            return newMedia;
        }

        SerialMedia _serialMedia = null;//串口通信介质
        List<UDPMedia> _ethernetMediaList = new List<UDPMedia>();//以太网集合

    }//End of class
}
