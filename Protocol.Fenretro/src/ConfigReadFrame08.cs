/*
 * Asks a meter for its general description with command 0x08 and stores the reply on the shared
 * Device.Meter. The constructor builds a fixed request. ParsePrivateData reads the reply byte by
 * byte into generalInfo and copies it into controlerInfo.modMeDataCfgMain. It also rebuilds the
 * AI, AO, DI and DO channel arrays at the reported sizes and sets LastChlNO, the last channel for
 * history reads. The meter's Desc setting and XMLConfig can change the analog data form before it
 * is copied, and ConfigReadFrame20 later decodes its description using generalInfo.codeFormDesc on
 * the same meter object.
 */
using System;
using CommProc;
using General;
using Assistant;

namespace Protocol.Fenretro
{
	/// <summary>
	/// 参看Rbus设备通讯规约，设置为：16进制格式，1B
	/// aa 00 08 00 01 01 02 00 04 01 06 00 10 00 11 00 00 00 20 06 00 03 00 00 73 c7    	
	/// </summary>
    public class ConfigReadFrame08 : FenreTroFrame
	{
        public ConfigReadFrame08(Device.Meter meter) : base(meter)
		{
			int index = 0;
			// Six bytes: address, command 0x08, a zero data length in bytes 2-3, and the CRC that
			// AppendCRC computes over the first 4 bytes and writes to bytes 4-5; the cast keeps
			// only the low 8 bits of RecAddress.
			_dataSend = new byte[6];
			_dataSend[index++] = (byte)meter.viewModMeterInfo.RecAddress;
			_dataSend[index++] = (byte)0x08;
			_dataSend[index++] = 0;
            _dataSend[index++] = 0;
            AppendCRC(_dataSend, index);
        }
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // Bytes 0-3 are the frame header and are read into locals, leaving index at 4, the
            // first data byte; series is then byte 4, numAI byte 10 and codeForm byte 21.
            int index = 0;
            int command = data[index++];
            int port = data[index++];
            int dataLen = System.BitConverter.ToInt16(data, index);
            index += 2;
            // One byte per field in reply order, then two 16-bit cycle counts, screen protection
            // and code form; changing the order moves every later offset.
            _controler.generalInfo.series = data[index++];
            _controler.generalInfo.type = data[index++];
            _controler.generalInfo.commRedun = data[index++];
            _controler.generalInfo.analogForm = data[index++];
            _controler.generalInfo.hisDataLen = data[index++];
            _controler.generalInfo.printComPort = data[index++];
            _controler.generalInfo.numAI = data[index++];
            _controler.generalInfo.numAO = data[index++];
            _controler.generalInfo.numDI = data[index++];
            _controler.generalInfo.numDO = data[index++];
            _controler.generalInfo.numPID = data[index++];
            _controler.generalInfo.numVA = data[index++];
            // BitConverter reads bytes 16-17 and 18-19 in the host's byte order, which matches the
            // frame's low-byte-first length field on little-endian machines.
            _controler.generalInfo.SampleCycle = System.BitConverter.ToInt16(data, index);
            index += 2;
            _controler.generalInfo.UpdateCycle = System.BitConverter.ToInt16(data, index);
            index += 2;
            _controler.generalInfo.screenPro = data[index++];
            _controler.generalInfo.codeForm = data[index++];
            // Desc takes the configured meter name, not a value from the reply.
            _controler.controlerInfo.modMeDataCfgMain.Desc = _controler.viewModMeterInfo.MeterName;
            // The count comes from one reply byte, so it lies in 0..255 before the cast to short.
            _controler.controlerInfo.modMeDataCfgMain.NumAI = (short)_controler.generalInfo.numAI;
            // Each channel array is rebuilt from the count just read, so values from earlier reads
            // are dropped and a count of 0 gives an empty array.
            _controler.AIData = new Model.Meter.ChannelData[_controler.controlerInfo.modMeDataCfgMain.NumAI];
            // Each element starts with Chl and value 0; channel numbers are not assigned here, so
            // every entry begins as channel 0.
            for (int i = 0; i < _controler.controlerInfo.modMeDataCfgMain.NumAI; i++)
            {
                _controler.AIData[i] = new Model.Meter.ChannelData();
                _controler.AIData[i].Chl = 0;
                _controler.AIData[i].value = 0;
            }
            _controler.controlerInfo.modMeDataCfgMain.NumAO = (short)_controler.generalInfo.numAO;
            _controler.AOData = new Model.Meter.ChannelData[_controler.controlerInfo.modMeDataCfgMain.NumAO];
            for (int i = 0; i < _controler.controlerInfo.modMeDataCfgMain.NumAO; i++)
            {
                _controler.AOData[i] = new Model.Meter.ChannelData();
                _controler.AOData[i].Chl = 0;
                _controler.AOData[i].value = 0;
            }
            _controler.controlerInfo.modMeDataCfgMain.NumDI = (short)_controler.generalInfo.numDI;
            _controler.DIData = new Model.Meter.ChannelData[_controler.controlerInfo.modMeDataCfgMain.NumDI];
            for (int i = 0; i < _controler.controlerInfo.modMeDataCfgMain.NumDI; i++)
            {
                _controler.DIData[i] = new Model.Meter.ChannelData();
                _controler.DIData[i].Chl = 0;
                _controler.DIData[i].value = 0;
            }
            _controler.controlerInfo.modMeDataCfgMain.NumDO = (short)_controler.generalInfo.numDO;
            _controler.DOData = new Model.Meter.ChannelData[_controler.controlerInfo.modMeDataCfgMain.NumDO];
            for (int i = 0; i < _controler.controlerInfo.modMeDataCfgMain.NumDO; i++)
            {
                _controler.DOData[i] = new Model.Meter.ChannelData();
                _controler.DOData[i].Chl = 0;
                _controler.DOData[i].value = 0;
            }

            #region 根据xml内容屏蔽相应的
            // The switch reads Desc, but runs only when RecInfoName is set.
            if (_controler.viewModMeterInfo.RecInfoName != null)
            {
                switch (_controler.viewModMeterInfo.Desc)
                {
                    // Settings "0", "3" and any other value keep analogForm as the device reported
                    // it.
                    case "0":
                        break;
                    case "1"://显示短路故障 cpt2000 online无给串口有热点
                        // Setting "1" forces data form 0 unless real-time communication is on, and
                        // setting "2" forces 1 only when it is on; DataFormId below takes the
                        // changed value.
                        if (XMLConfig.Instance.controlerPara.RTCommEnable != 1)
                        {
                            _controler.generalInfo.analogForm = 0;
                        }
                        break;
                    case "2"://移动站常规，移动站双通讯
                        if (XMLConfig.Instance.controlerPara.RTCommEnable == 1)
                        {
                            _controler.generalInfo.analogForm = 1;
                        }
                        break;
                    case "3":
                        break;
                    default:
                        break;
                }
            }

            #endregion

            // From here the generalInfo values, including any analogForm change made above, are
            // copied into the stored config as shorts.
            _controler.controlerInfo.modMeDataCfgMain.NumContr = (short)_controler.generalInfo.numPID;
            _controler.controlerInfo.modMeDataCfgMain.NumMath = (short)_controler.generalInfo.numVA;
            _controler.controlerInfo.modMeDataCfgMain.CodeFormId = (short)_controler.generalInfo.codeForm;
            // The device cycles count 125 ms steps, so e.g. 16 gives a 2 s collection cycle.
            _controler.controlerInfo.modMeDataCfgMain.CollectCycle = Convert.ToInt16(_controler.generalInfo.SampleCycle * 0.125);
            _controler.controlerInfo.modMeDataCfgMain.DataFormId = (short)_controler.generalInfo.analogForm;
            _controler.controlerInfo.modMeDataCfgMain.HisDataLenId = (short)_controler.generalInfo.hisDataLen;
            _controler.controlerInfo.modMeDataCfgMain.PrintComPortId = (short)_controler.generalInfo.printComPort;
            // RefCycle uses the same 125 ms scaling. Convert rounds halves to even, so for both
            // cycles 4 steps (0.5 s) gives 0 and 12 steps (1.5 s) gives 2.
            _controler.controlerInfo.modMeDataCfgMain.RefCycle = Convert.ToInt32(_controler.generalInfo.UpdateCycle * 0.125);
            _controler.controlerInfo.modMeDataCfgMain.ScreenPro = (short)_controler.generalInfo.screenPro;

            // The logs show exact seconds from the raw counts, e.g. 4 shows 0.5s, so they can
            // differ from the rounded cycles stored above.
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "仪表系列型号：" + _controler.generalInfo.seriesDesc + _controler.generalInfo.typeDesc);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "数据长度：" + _controler.generalInfo.hisDataLen);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "AI通道数：" + _controler.generalInfo.numAI);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "AO通道数：" + _controler.generalInfo.numAO);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "DI通道数：" + _controler.generalInfo.numDI);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "DO通道数：" + _controler.generalInfo.numDO);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "采样周期：" + _controler.generalInfo.SampleCycle * 0.125 + "s");
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "刷新周期：" + _controler.generalInfo.UpdateCycle * 0.125 + "s");

            //--读历史数据的结束通道和起始通道
            //当有历史数据配置文件时，以历史数据配置文件配置的通道做为处理通道
            if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
            {
                // When a history config is used, its channel count sets the last channel; channels
                // start at 0.
                _controler.LastChlNO = _controler.ModReadHis.ChNumber - 1;
            }
            else
            {
                // When the configured channels are fewer than the AI channels, or for these named
                // models, the on/off channels count too.
                if ((_controler.viewModMeterInfo.ChNumber < _controler.generalInfo.numAI) || _controler.viewModMeterInfo.RecInfoName == "mL1500" || _controler.viewModMeterInfo.RecInfoName == "mR1500" || _controler.viewModMeterInfo.RecInfoName == "mC1500" || _controler.viewModMeterInfo.RecInfoName == "mF1500")
                {
                    // E.g. ChNumber 8 and OnOffChNumber 4 give LastChlNO 11, even when numAI is
                    // 16; in the else branch, numAI 16 gives 15.
                    _controler.LastChlNO = _controler.viewModMeterInfo.ChNumber + _controler.viewModMeterInfo.OnOffChNumber - 1;
                }
                else
                {
                    // Otherwise every AI channel is read, ending at numAI - 1.
                    _controler.LastChlNO = _controler.generalInfo.numAI - 1;
                }
            }
            // Success is reported for every reply that gets this far; a zero channel count in the
            // chosen source leaves LastChlNO at -1.
            return true;
        }
    }
}
