/*
 * Reads the meter's operation log one block at a time with function 0x33. A reply has a 4-byte
 * header, a block number, a record count and 2 skipped bytes, followed by 64-byte records. Each
 * record holds a 6-byte time, 56 bytes of UTF-16 text cut at its first NUL, and a 2-byte client
 * address, and is saved through SaveOperationInfoList. A block number of 0xFF marks the end of the
 * log. The block position is then reported through UpdateDataBlock.
 */
using System;
using CommProc;
using System.Data.OleDb;
using Model.DB.Meter;
using General;
using System.Data;
using Device;
using Assistant;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 读操作帧命令33
    /// </summary>
    public class ReadOperationListFrame33 : FenreTroFrame
    {
        SaveProc saveProc = new SaveProc();
        public ReadOperationListFrame33(Device.Meter meter, int dataBlock)
            : base(meter)
        {
            int idx = 0;
            // Address, 0x33, two length bytes, block number and two CRC bytes.
            _dataSend = new byte[7];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x33; //功能码
            _dataSend[idx++] = 0x01;
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = (byte)dataBlock; //起始块号,从1开始
            AppendCRC(_dataSend, idx);//校验
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // The read time is captured on entry and passed on to UpdateDataBlock at the end.
            DateTime ReadTime = _ReadTime;

            int idx = 0;
            if (data == null || data.Length < 5)
            {
                return false;
            }
            int MAC = data[idx++];
            int Cf = data[idx++];
            int RSN = BitConverter.ToInt16(data, idx);
            idx += 2;
            int DataBlock = data[idx++];
            if (DataBlock != 0xFF)
            {

                int OperationNum = data[idx++];  //操作记录个数
                idx += 2;
                // For example, 2 records need 8 + 128 = 136 bytes.
                if (idx + OperationNum * 64 > data.Length)
                {
                    return false;
                }

                for (int i = 0; i < OperationNum; i++)
                {
                    ModOperationInfo operation = new ModOperationInfo();
                    DateTime time = ParseDateTime(data, idx);
                    idx += 6;
                    // 56 bytes decode to 28 UTF-16 characters.
                    string strCommand = System.Text.Encoding.Unicode.GetString(data, idx, 56);
                    if (strCommand.Contains("\0"))
                    {
                        strCommand = strCommand.Substring(0, strCommand.IndexOf('\0'));
                    }
                    idx += 56;
                    idx += 2;  //客户地址
                    operation.operationTime = time;
                    operation.operationInfo = strCommand;
                    saveProc.SaveOperationInfoList(_controler, _controler.controlerInfo.OperationMeterDBName, operation);
                }
            }
            else
            {
                // The OperationState guard makes repeated end replies count toward ReadFinishNum
                // only once.
                if (_controler.commStatistic.OperationState == false)
                {
                    _controler.commStatistic.ReadFinishNum += 1;
                    _controler.commStatistic.OperationState = true;
                }

            }

            // A real block is remembered and block + 1 is requested next; for example, block 5
            // leads to UpdateDataBlock(6). At the end marker, the last remembered block + 1 stands
            // in, so OpeDataBlock 5 leads to UpdateDataBlock(7).
            if (DataBlock != 0xFF)
            {
                _controler.OpeDataBlock = DataBlock;
            }
            else DataBlock = _controler.OpeDataBlock + 1;

            UpdateDataBlock(DataBlock + 1, ReadTime, 4);

            return true;
        }

    }
}
