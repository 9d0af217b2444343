/*
 * Creates a controller meter from a DeviceInfo through DeviceFactory, adds it to the given list
 * and returns it, the same steps DBAdapterImpl.AddNewControler takes.
 */
using System.Collections.Generic;
using Model.Meter;
using Device;

namespace DBAccess
{
    public class MeterInfoAdapter
    {
        /// <summary>
        /// 创建一次表设备实例
        /// </summary>
        /// <param name="meterList"></param>
        /// <param name="info"></param>
        public Meter AddNewControler(List<Device.Meter>meterList,DeviceInfo info)
        {
           Meter meter = DeviceFactory.CreateControler(info);
           meterList.Add(meter);

           return meter;
        }
    }
}
