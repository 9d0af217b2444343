/*
 * Asks the meter for its accumulation counters with a command that carries no data, and saves each
 * returned counter as a CUMULATIVE report stamped with the current time. It then bumps the
 * finished-read count and sets ReadTime one hour ahead.
 */
using System;
using Assistant;
using General;
using CommProc;

namespace Protocol.Fenretro
{
	/// <summary>
	/// 小时累积查询
	/// </summary>
    public class ReadCumulativeFrame14 : FenreTroFrame
	{
        private SaveProc saveProc = new SaveProc();

        public ReadCumulativeFrame14(Device.Meter meter) : base(meter)
		{
            _dataSend = new byte[6];
			int index = 0;
			_dataSend[index++] = (byte)meter.viewModMeterInfo.RecAddress;
			_dataSend[index++] = (byte)0x14;
			_dataSend[index++] = 0;
			_dataSend[index++] = 0;
            // The length stays 0, so the CRC takes bytes 4-5 of the 6-byte frame.
            AppendCRC(_dataSend, index);
		}
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            int index = 0;
            int command = data[index++];
            int port = data[index++];
            int dataLen = System.BitConverter.ToInt16(data, index);
            index += 2;
            // Byte 4 holds the record count, and each 5-byte record follows: one channel byte,
            // then a 4-byte integer counter.
            int reportNum = data[index++];

            for (int i = 0; i < reportNum; i++)
            {
                Model.DB.Meter.ModCumulateReport cumulaitonData = new Model.DB.Meter.ModCumulateReport();
                // The top bit of the channel byte is dropped. The remaining number is used both as
                // the report type and, plus one, as the stored channel.
                int chanNO = data[index++] & 0x7F;
                Model.DB.Meter.ModCumulateReport.Report_Type reportType = (Model.DB.Meter.ModCumulateReport.Report_Type)chanNO;
                int num = System.BitConverter.ToInt32(data, index);
                index += 4;
                cumulaitonData.chanNO = chanNO + 1;//小时累积都是从0号开始！
                cumulaitonData.reportTime = DateTime.Now;
                cumulaitonData.reportValue = num;
                cumulaitonData.reportType = reportType;
                cumulaitonData.reportKind = (Model.DB.Meter.ModCumulateReport.Report_Kind)(Enum.Parse(typeof(Model.DB.Meter.ModCumulateReport.Report_Kind), "CUMULATIVE"));
                saveProc.SaveCumulateHourData(_controler, _controler.controlerInfo.CumulationMeterDBName, cumulaitonData);
            }

            _controler.commStatistic.ReadFinishNum++;
            // ReadTime is set to one hour after this reply was parsed.
            this.ReadTime = DateTime.Now.AddHours(1);

            return true;
        }
	}
}
