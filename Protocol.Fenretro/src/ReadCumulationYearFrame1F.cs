/*
 * Reads yearly cumulation reports for one channel, one data block per request, and saves each
 * report. The request holds the address, command 0x1F, a payload length of 2, the channel and the
 * block number. ParsePrivateData reads a header and then a list of fixed-size report records. Each
 * record goes to SaveProc as a YEAR report. A block number of 0xFF marks the end of the data.
 * Either way, the block is passed to UpdateDataBlock with kind 5 so the next block is requested.
 */
using System;
using CommProc;
using Device;
using Model.DB;
using Model.DB.Meter;

namespace Protocol.Fenretro
{
    public class ReadCumulationYearFrame1F : FenreTroFrame
    {
        SaveProc saveProc = new SaveProc();
        public ReadCumulationYearFrame1F(Device.Meter meter, int chanNO, int dataBlock)
            : base(meter)
        {
            int num = 0;
            _dataSend = new byte[8];
            _dataSend[num++] = (byte)((General.CommDevice)meter).viewModMeterInfo.RecAddress;
            _dataSend[num++] = 0x1F;
            _dataSend[num++] = 2;
            _dataSend[num++] = 0;
            _dataSend[num++] = (byte)(chanNO);
            _dataSend[num++] = (byte)dataBlock;
            AppendCRC(_dataSend, num);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            DateTime dt = _ReadTime;
            int num = 0;
            // Header layout: byte 0 is the channel, byte 1 a unit ID, bytes 2–3 a report count,
            // byte 4 the object number, and byte 5 the block number, where 0xFF means the end.
            int chl = data[num++];
            int CPHLUnitID = data[num++];
            int reportCount = BitConverter.ToInt16(data, num);
            num += 2;
            int objNo = data[num++];
            int thisBlock = data[num++];

            if (thisBlock != 0xFF)
            {
                // Byte 6 is the record count and byte 7 is skipped. Each record takes 16 bytes:
                // type, one skipped byte, a 6-byte time, a 32-bit whole part and a 32-bit
                // fractional part.
                int stepCount = data[num++];
                num++;
                if (num + stepCount * 16 > len)
                    return false;
                for (int i = 0; i < stepCount; i++)
                {
                    ModCumulateReport mcr = new ModCumulateReport();

                    ModCumulateReport.Report_Type reportType = (ModCumulateReport.Report_Type)data[num++];
                    num++;
                    DateTime reportTime = ParseDateTime(data, num);
                    num += 6;
                    int reportLowValue = BitConverter.ToInt32(data, num);
                    num += 4;
                    int reportHighValue = BitConverter.ToInt32(data, num);
                    num += 4;

                    mcr.chanNO = objNo + 1;
                    mcr.reportTime = reportTime;
                    // The fraction is counted in units of 0.00001, so a whole part of 12 with a
                    // fraction of 50000 gives 12.5.
                    mcr.reportValue = reportLowValue + reportHighValue * 0.00001;
                    mcr.reportType = reportType;
                    mcr.reportKind = ModCumulateReport.Report_Kind.YEAR;
                    saveProc.SaveCumulateHourData(_controler, ((General.CommDevice)_controler).controlerInfo.CumulationMeterDBName, mcr);
                }
            }
            else
            {
                // Each end marker adds one to ReadFinishNum until one arrives for object 2. That
                // sets CumulationYearState, and later end markers are ignored.
                if (!((General.CommDevice)_controler).commStatistic.CumulationYearState)
                {
                    ((General.CommDevice)_controler).commStatistic.ReadFinishNum++;
                    if (objNo == 2)
                        ((General.CommDevice)_controler).commStatistic.CumulationYearState = true;
                }
            }
            if (thisBlock != 0xFF)
            {
                _controler.OpeDataBlock = thisBlock;
            }
            else
            {
                // On the end marker, the block number is taken as OpeDataBlock + 1. If the last
                // data block was 4, UpdateDataBlock receives 6.
                thisBlock = _controler.OpeDataBlock + 1;
            }
            UpdateDataBlock(thisBlock + 1, dt, 5);
            return true;
        }
    }
}
