/*
 * Requests one data block of hourly cumulative reports for a channel, stores each decoded report,
 * and then advances the block counter so the next request asks for the following block. A block
 * number of 255 in the reply marks the end of a channel, and the end of channel number 2 sets the
 * hourly state to finished. OpeDataBlock carries the last received block number from one reply to
 * the next.
 */
using System;
using System.Collections.Generic;
using Device;
using Model.DB.Meter;
using Model.Meter;
using Model.DB;
using Assistant;
using CommProc;
namespace Protocol.Fenretro
{
    public class ReadCumulationHourFrame1E : FenreTroFrame
    {
        // 创建保存包处理
        SaveProc saveProc = new SaveProc();
        
        /// <summary>
        /// 约定的对象方法
        /// </summary>
        public ReadCumulationHourFrame1E(Meter meter, int chanNO, int dataBlock)
            : base(meter)
        {
            int offset = 0;
            _dataSend = new byte[8];
            _dataSend[offset++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[offset++] = 0X1E;
            _dataSend[offset++] = 0x02;
            _dataSend[offset++] = 0X00;
            _dataSend[offset++] = (byte)chanNO;
            _dataSend[offset++] = (byte)dataBlock;
            AppendCRC(_dataSend, offset);
        }
        /// <summary>
        /// 解析私有数据
        /// </summary>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // The read time is captured before parsing and later handed to UpdateDataBlock.
            DateTime curTime = this._ReadTime;

            int offset = 0;
            List<Model.DB.Meter.ModCumulateReport> AIReports = new List<Model.DB.Meter.ModCumulateReport>();
            int chanCount2 = data[offset++];
            int unit = data[offset++];
            // The two-byte year is read with BitConverter, so it follows the machine's byte order.
            int year = BitConverter.ToInt16(data,offset);offset+=2;
            int chanNO2 = data[offset++];
            int dataBlockNo = data[offset++];
            ModCumulateReport model;
            Model.DB.Meter.ModCumulateReport.Report_Type type;
            DateTime hourTime;
            int value, data1;
            if (dataBlockNo !=255)
            {
                int chanCount3 = data[offset++];
                offset++;//表示一小时有4B方式还是8B
                // Each record is 16 bytes: a type, one skipped byte, six time bytes, a four-byte
                // integer part and a four-byte fraction.
                const int recordSize = 16;
                long available = Math.Min((long)len, (long)data.Length);
                // The loop stops before any record that would run past the received length or the
                // buffer, even if chanCount3 promises more records.
                for (int i = 0; i < chanCount3 && offset + recordSize <= available; i++)
                {
                    model = new ModCumulateReport();
                     type = (ModCumulateReport.Report_Type)(data[offset++]);
                    offset++;
                    hourTime = ParseDateTime(data, offset); offset += 6;
                    value = BitConverter.ToInt32(data, offset); offset += 4;
                    data1 = BitConverter.ToInt32(data, offset); offset += 4;

                    // Channels in the reply count from zero, while stored channels count from one.
                    model.chanNO = chanNO2 + 1;
                    model.reportTime = hourTime;
                    // The fraction is in units of 0.00001, so a value of 12 with data1 of 50000
                    // gives 12.5.
                    model.reportValue = value + data1 * 0.00001;
                    model.reportType = type;
                    model.reportKind = ModCumulateReport.Report_Kind.HOUR;
                    // 存储
                    saveProc.SaveCumulateHourData(this._controler, this._controler.controlerInfo.CumulationMeterDBName, model);
                }

                _controler.OpeDataBlock = dataBlockNo;
            }
             else
            {
                // ReadFinishNum grows by one for each end marker until the hourly state is set.
                if (!_controler.commStatistic.CumulationHourState)
                {
                    _controler.commStatistic.ReadFinishNum += 1;
                    if (chanNO2 == 2)//最后一路结束
                    {
                        _controler.commStatistic.CumulationHourState = true;
                    }
                }
            }

            if (dataBlockNo == 255)
            {
               // On the end marker, the next block follows the last stored one: with OpeDataBlock
               // at 7 this becomes 8, and the call below passes 9.
               dataBlockNo= _controler.OpeDataBlock+1;
            }
            UpdateDataBlock(dataBlockNo + 1, curTime,5);
            return true;
        }
    }
}
