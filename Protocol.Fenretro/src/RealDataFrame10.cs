/*
 * Reads the meter's current channel values with function 0x10. The reply has four sections in
 * order (analog in, analog out, digital in, digital out), each a count byte followed by 3, 2, 1 or
 * 1 bytes per channel. Each count is checked against the remaining bytes and the controller's
 * array size before that section's values and 1-based channel numbers are written. A failing
 * section returns false, but the values already written and DTime are kept.
 */
using System;
using CommProc;
using General;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 通道值帧
    /// </summary>
    public class RealDataFrame10 : FenreTroFrame
    {
        public RealDataFrame10(Device.Meter meter)
            : base(meter)
        {
            int idx = 0;
            _dataSend = new byte[6];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x10; //功能码
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x00;
            AppendCRC(_dataSend, idx);//校验
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            int idx = 0;
            if (data == null || data.Length < 5)
            {
                return false;
            }
            int MAC = data[idx++];
            int Cf = data[idx++];
            int RSN = BitConverter.ToInt16(data, idx);
            idx += 2;
            int AINum = data[idx++];
            // The >= test leaves at least one byte for the next section's count. For example, 4
            // analog inputs need idx 5 + 12 = 17 < length, so at least 18 bytes.
            if (idx + AINum * 3 >= data.Length || (AINum > 0 && (_controler.AIData == null || AINum > _controler.AIData.Length)))
            {
                return false;
            }
            _controler.DTime = DateTime.Now;
            for (int i = 0; i < AINum; i++)
            {

                _controler.AIData[i].Chl = i + 1;
                if (_controler.generalInfo.analogForm == 0)
                {
                    _controler.AIData[i].value = (float)Math.Round(CalcRealValue(data, idx, _controler.AIData[i].HighLimit, _controler.AIData[i].LowLimit), _controler.AIData[i].DecimalPoint);
                    idx = idx + 3;
                }
                else
                {
                    _controler.AIData[i].value = (float)Math.Round(CalcRealValueNew(data, idx, _controler.AIData[i].HighLimit, _controler.AIData[i].LowLimit), _controler.AIData[i].DecimalPoint);
                    idx = idx + 3;
                }
                // The percentage is the absolute value over the span of the limits. For example, a
                // value of 25 with limits 0 and 100 gives 25.
                _controler.AIData[i].valuePercent = Math.Abs(_controler.AIData[i].value) * 100 / Math.Abs(_controler.AIData[i].HighLimit - _controler.AIData[i].LowLimit);
            }

            int AONum = data[idx++];
            if (idx + AONum * 2 >= data.Length || (AONum > 0 && (_controler.AOData == null || AONum > _controler.AOData.Length)))
            {
                return false;
            }
            for (int i = 0; i < AONum; i++)
            {

                _controler.AOData[i].Chl = i + 1;
                // Analog outputs always use CalcRealValue on 2 bytes and are not rounded.
                _controler.AOData[i].value = CalcRealValue(data, idx, _controler.AOData[i].HighLimit, _controler.AOData[i].LowLimit);
                idx = idx + 2;
            }

            int DINum = data[idx++];
            if (idx + DINum >= data.Length || (DINum > 0 && (_controler.DIData == null || DINum > _controler.DIData.Length)))
            {
                return false;
            }
            for (int i = 0; i < DINum; i++)
            {

                _controler.DIData[i].Chl = i + 1;
                // Digital values are stored as the raw byte.
                _controler.DIData[i].value = data[idx++];
            }

            int DONum = data[idx++];
            // As the last section, this check uses > so the record may end exactly here.
            if (idx + DONum > data.Length || (DONum > 0 && (_controler.DOData == null || DONum > _controler.DOData.Length)))
            {
                return false;
            }
            for (int i = 0; i < DONum; i++)
            {

                _controler.DOData[i].Chl = i + 1;
                _controler.DOData[i].value = data[idx++];
            }
            // ReadTime is set two seconds ahead of the time the reply is parsed.
            ReadTime = DateTime.Now.AddSeconds(2);
            

            return true;
        }
    }
}
