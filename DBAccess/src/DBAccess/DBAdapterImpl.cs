/*
 * Builds the objects the XML adapter needs. One method turns parsed text fields into a
 * ViewModMeterInfo record. The other asks DeviceFactory for a controller meter and appends it to
 * the caller's list.
 */
using System;
using System.Collections.Generic;
using Model.Meter;
using Device;
using Model.DB;

namespace DBAccess
{
    internal class DBAdapterImpl
    {
        /// <summary>
        /// 创建新的设备数据
        /// </summary>
        public Model.DB.MeterCfg.ViewModMeterInfo AddNewCommDeviceInfo(string owner,string deviceClass, string id, int addr, string dtuid, int state)
        {
            Model.DB.MeterCfg.ViewModMeterInfo viewModMeterInfo = new Model.DB.MeterCfg.ViewModMeterInfo();

            // Convert.ToInt16 throws on non-numeric text or values outside -32768..32767, while a
            // null id gives 0; state is narrowed from int the same way.
            viewModMeterInfo.Id = Convert.ToInt16(id);
            viewModMeterInfo.MeterName = deviceClass;
            viewModMeterInfo.MeterState = Convert.ToInt16(state);

            return viewModMeterInfo;
        }

        /// <summary>
        /// 创建一次表设备实例
        /// </summary>
        /// <param name="meterList"></param>
        /// <param name="info"></param>
        public Meter AddNewControler(List<Device.Meter> meterList, DeviceInfo info)
        {
            Meter meter = DeviceFactory.CreateControler(info);
            // The meter is both appended and returned, so the list grows by one on each call.
            meterList.Add(meter);

            return meter;
        }
    }
}
