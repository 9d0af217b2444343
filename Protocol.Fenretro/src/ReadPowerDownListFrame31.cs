/*
 * Reads the power-down list one data block per request and saves each power-down and power-up time
 * pair. The request holds the address, command 0x31, a payload length of 1 and the block number.
 * ParsePrivateData checks a 9-byte header, then reads fixed-size records and saves each through
 * SaveProc. A block number of 0xFF marks the end of the list, and it is counted once in
 * commStatistic. UpdateDataBlock with kind 4 then requests the next block.
 */
using System;
using Device;
using Model.DB.Meter;
using Model.DB;

namespace Protocol.Fenretro
{
    public class ReadPowerDownListFrame31 : FenreTroFrame
    {
        CommProc.SaveProc saveProc = new CommProc.SaveProc();
        public ReadPowerDownListFrame31(Device.Meter meter, int dataBlock)
            : base(meter)
        {
            int num = 0;
            _dataSend = new byte[7];
            _dataSend[num++] = (byte)((General.CommDevice)meter).viewModMeterInfo.RecAddress;
            _dataSend[num++] = 0x31;
            _dataSend[num++] = 1;
            _dataSend[num++] = 0;
            _dataSend[num++] = (byte)(dataBlock);
            AppendCRC(_dataSend, num);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            DateTime dt = _ReadTime;
            // Anything shorter than the 9-byte header is rejected before any byte is read.
            if (data == null || len < 9 || data.Length < 9)
                return false;
            int num = 0;
            // Header: bytes 0–1 hold an ID and a skipped byte, 2–3 the total, 4–5 a count passed
            // through ChangeByte before decoding, then a permit byte, items per record, and the
            // block number at byte 8.
            int RecordID = data[num++];
            int tmp = data[num++];
            int TotalRecords = BitConverter.ToInt16(data, num);
            num += 2;
            int CountRecords = BitConverter.ToUInt16(ChangeByte(data, num), 0);
            num += 2;
            int Permitpermit = data[num++];
            int ItemsPerRec = data[num++];
            int thisblock = data[num++];

            if (thisblock != 0xFF)
            {
                // Here num is 9, and bytes 9–11 must lie inside len: the record count and two
                // skipped bytes.
                if (num + 3 > len || num + 1 > data.Length)
                    return false;
                int RecsPerBlock = data[num++];
                num += 2;
                // Each record is 12 bytes, the power-down time then the power-up time at 6 bytes
                // each. Five records need len of at least 72.
                if (num + RecsPerBlock * 12 > len)
                    return false;
                for (int i = 0; i < RecsPerBlock; i++)
                {
                    ModPowerDownInfo tmpModPowerDownInfo = new ModPowerDownInfo();
                    DateTime powerDownTime = ParseDateTime(data, num);
                    num += 6;
                    DateTime powerUpTime = ParseDateTime(data, num);
                    num += 6;
                    // The invariant culture keeps the "/" separators whatever the system culture
                    // is.
                    tmpModPowerDownInfo.powerDownTime = powerDownTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    tmpModPowerDownInfo.powerUpTime = powerUpTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    saveProc.SavePowerDownInfoData(_controler, ((General.CommDevice)_controler).controlerInfo.PowerDownMeterDBName, tmpModPowerDownInfo);
                }
            }
            else
            {
                // PowerDownState makes the end marker count toward ReadFinishNum only once.
                if (!((General.CommDevice)_controler).commStatistic.PowerDownState)
                {
                    ((General.CommDevice)_controler).commStatistic.ReadFinishNum++;
                    ((General.CommDevice)_controler).commStatistic.PowerDownState = true;
                }
            }
            if (thisblock != 0xFF)
            {
                _controler.OpeDataBlock = thisblock;
            }
            else
            {
                // On the end marker, the next block is derived from the last data block seen, so
                // UpdateDataBlock receives OpeDataBlock + 2.
                thisblock = _controler.OpeDataBlock + 1;
            }
            UpdateDataBlock(thisblock + 1, dt, 4);
            return true;
        }
    }
}
