/*
 * Reads day-accumulation records for one channel block by block and saves each one as a DAY
 * report. After each reply it rewrites the block byte in its own request and redoes the CRC, so
 * the same frame asks for the next block. A reply with block 0xFF counts as a finished read in the
 * meter's statistics.
 */
using System;
using General;
using CommProc;

namespace Protocol.Fenretro
{
	/// <summary>
	/// 日累积数据
	/// </summary>
    public class ReadCumulationDayFrame1C : FenreTroFrame
	{
        private SaveProc saveProc = new SaveProc();

        public ReadCumulationDayFrame1C(Device.Meter meter, int chanNO, int dataBlock)
            : base(meter)
		{
            _dataSend = new byte[8];
			int index = 0;
            _dataSend[index++] = (byte)meter.viewModMeterInfo.RecAddress;
			_dataSend[index++] = (byte)0x1C;
            // The length byte is set directly to 2 (channel and block) rather than through
            // PacketLength. The 8-byte frame ends with the CRC at bytes 6-7.
            _dataSend[index++] = (byte)2;
			_dataSend[index++] = 0;
            _dataSend[index++] = (byte)chanNO;
            _dataSend[index++] = (byte)dataBlock;
			AppendCRC(_dataSend, index);//2CRC
		}
		/// <summary>
		/// 解析日累积数据广播包
		/// 此帧是广播包,所有的解析都要去掉最后2个CRC校验
		/// </summary>
		protected override bool ParsePrivateData(byte[] data, uint len)
		{
            DateTime ReadTime = _ReadTime;
			int index = 0;
			int command = data[index++];
			int port = data[index++];
			int dataLen = System.BitConverter.ToInt16(data, index);
			index += 2;
			int chnNo = data[index++];//按照规定，这里没有加1
            // Reply layout: bytes 0-3 header, byte 4 channel, byte 5 block (0xFF means no
            // records), byte 6 record count, byte 7 skipped. Records of 16 bytes follow from byte
            // 8.
            int dataBlock = data[index++];
            if (dataBlock != 0xFF)
            {
                int totalBlock = data[index++];//当前数据块
                index++;//数据块序号的备份
                for (int i = 0; i < totalBlock; i++)
                {
                    Model.DB.Meter.ModCumulateReport cumulaitonData = new Model.DB.Meter.ModCumulateReport();
                    Model.DB.Meter.ModCumulateReport.Report_Type cumulationType = ((Model.DB.Meter.ModCumulateReport.Report_Type)(data[index++]));
                    index++;//数据代表的通道类型暂时不用保存
                    DateTime dateTime = ParseDateTime(data, index);//解析日期时间
                    index += 6;//＃日期时间长度
                    int intReportValue = System.BitConverter.ToInt32(data, index);
                    index += 4;
                    // The fraction is scaled by 10^-5, so an integer part of 12 and a fraction of
                    // 34500 store 12.345.
                    int floatReportValue = System.BitConverter.ToInt32(data, index);
                    index += 4;//十进制浮点数放大了10的5次方
                    // The device counts channels from 0, and the stored channel number is one
                    // higher.
                    cumulaitonData.chanNO = chnNo + 1;
                    cumulaitonData.reportTime = dateTime;
                    cumulaitonData.reportValue = intReportValue + floatReportValue * 0.00001;
                    cumulaitonData.reportType = cumulationType;
                    cumulaitonData.reportKind = (Model.DB.Meter.ModCumulateReport.Report_Kind)(Enum.Parse(typeof(Model.DB.Meter.ModCumulateReport.Report_Kind), "DAY"));
                    saveProc.SaveCumulateHourData(_controler, _controler.controlerInfo.CumulationMeterDBName, cumulaitonData);
                }
            }
            else
            {
                // CumulationDayState keeps ReadFinishNum from counting again once a 0xFF reply for
                // channel 2 has been seen.
                if (!_controler.commStatistic.CumulationDayState)
                {
                    _controler.commStatistic.ReadFinishNum++;
                    if (chnNo == 2)
                    {
                        _controler.commStatistic.CumulationDayState = true;
                    }
                }
            }

			// Block 3 stores OpeDataBlock = 3 and asks for block 4 next. A 0xFF reply with
			// OpeDataBlock 3 asks for block 5.
			if (dataBlock != 0xFF)//如果不是最后一个通道号
			{
				_controler.OpeDataBlock = dataBlock;
			}
			else
			{
				dataBlock = _controler.OpeDataBlock + 1;//仪表返回0XFF，是回到第一个通道有效的地址
			}
            UpdateDataBlock(dataBlock + 1, ReadTime, 5);
			return true;
		}
	}
}
