/*
 * Asks the device for one channel's history between two times with command 100, sub-command 0x06,
 * and stores the returned records. The constructor builds the request and records the requested
 * channel on the meter. ParsePrivateData either closes out a channel once the read is flagged
 * finished, or decodes a 96-byte header followed by fixed-size records. Decoded channel details
 * update the channel info in controlerHISData and are written once as a configuration row; each
 * record is saved with a timestamp stepped by the sampling period, and the progress figures are
 * recomputed. State shared through _controler (ConfigNum, BreakTime, NewLastTime, LastChlNO,
 * ReadTimes, TimeNum, State) links successive frames and passes.
 */
using System;
using System.Text;
using Assistant;
using CommProc;
using Device;
using General;
using ZedGraph;
using Model.DB;
using Model.Meter;

namespace Protocol.Fenretro
{
    /// <summary>
    /// R7以上版本64（100号命令）06（读历史数据）子命令
    /// </summary>
    public class ReadHISFrame64_06_R7 : FenreTroFrame
    {
        /// <summary>
        /// Used only when the last channel of a pass is finished, to write the history tables.
        /// </summary>
        private SaveProc saveProc = new SaveProc();
        /// <summary>
        /// Fills 18 bytes: receiver address, 100, two zero bytes, 0x06 and the channel number. Then
        /// come the begin and end times as year minus 2000, month, day, hour, minute and second
        /// (2024 becomes 24), leaving two bytes of the 20 for the checksum.
        /// </summary>
        public ReadHISFrame64_06_R7(Device.Meter meter, Int32 chanNO, DateTime dtBegin, DateTime dtEnd)
            : base(meter)
        {
            _dataSend = new byte[20];
            int c = 0;
            _dataSend[c++] = (byte)((CommDevice)meter).viewModMeterInfo.RecAddress;
            _dataSend[c++] = 100;
            _dataSend[c++] = 0;
            _dataSend[c++] = 0;
            _dataSend[c++] = 0x06; //数据内容的长度
            _dataSend[c++] = (byte)chanNO;//通道号
           
            //查询开始时间分别为 年月日时分秒
            _dataSend[c++] = (byte)(dtBegin.Year - 2000);
            _dataSend[c++] = (byte)(dtBegin.Month);
            _dataSend[c++] = (byte)(dtBegin.Day);
            _dataSend[c++] = (byte)(dtBegin.Hour);
            _dataSend[c++] = (byte)(dtBegin.Minute);
            _dataSend[c++] = (byte)(dtBegin.Second);

            //查询结束时间
            _dataSend[c++] = (byte)(dtEnd.Year - 2000);
            _dataSend[c++] = (byte)(dtEnd.Month);
            _dataSend[c++] = (byte)(dtEnd.Day);
            _dataSend[c++] = (byte)(dtEnd.Hour);
            _dataSend[c++] = (byte)(dtEnd.Minute);
            _dataSend[c++] = (byte)(dtEnd.Second);

            // The test reads ChlOut before it is overwritten below, so it sees the channel of the
            // previous request built for this meter.
            if (meter.ChlOut == 3)
                meter.HisChlNum = chanNO - 1;  

            //设置发送下一个通道的截止通道号.返回时解包器判断往哪个通道存数据
            meter.ChlOut = chanNO;

            PacketLength(_dataSend, c + 2);
            AppendCRC(_dataSend, c);

            #region   打印发送的数据包中

            string _rand = string.Empty;

            for (int i = 0; i < _dataSend.Length; i++)
            {
                // Each byte is written as lowercase hex without padding, e.g. 100 becomes 0x64 and
                // 6 becomes 0x6.
                _rand = _rand + "0x" + _dataSend[i].ToString("x") + ",";
            }
            // Only the trailing comma is present to be removed.
            _rand = _rand.Trim(','); //去第一和最后一个逗号
            #endregion
        }

        /// <summary>
        /// 解析每个通道的数据包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            _controler.ChlNum = 0;
            //保存到数据文件之前修改一下通道100号命令带回来的通道号 区分100号命令之中包含的N个如下命令
            //        返回数据单元定义 

            //序号	    数据内容	       字节数	字节数	说明
            //0	        历史数据通道编号	1	    1	    不能超过实际的记录仪最大记录通道数
            //1	        记录数据个数	    2	    1	    设置的每通道历史数据点数
            //2	        该记录数据结构的
            //          数据长度	        1	    1	       Uint8 
            //3	        该通道记录历史数据
            //          存储区的长度	    4	    1	       Uint32内存中单个通道的长度
            //4	        该记录数据结构的
            //          格式类型	        1	    1	    Uint8   对模拟量通道，此参数表达相关的数据格式，如强制转换成浮点型等等
            //5	        测量通道序号	    1	    1	    Uint8   历史通道对应的记录通道号。
            //6	        历史数据类型	    1	    1	    0模拟量  1开关量
            //7	        小数点位数	    1	    1	    显示数据的小数位数，一般为0～4 ，非0~6之间的预留  
            //8	        高量程	        4	    1	    Float 数据类型           
            //9	        低量程	        4	    1	    Float 数据类型                
            //10	    历史通道的
            //          位号（TAG）编号	16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            //11	    历史通道的
            //          工程单位	        16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            //12	    开关量为0状态描述	16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            //13	    开关量为1状态描述	16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文


            //以下是重要信息
            //14	    数据采集起始时间	DATETIME	0x03	具体参数重复的时间可按此通道的采样周期计算得到
            Model.DB.MeterCfg.ModMeDataCfgDtl mddtl = new Model.DB.MeterCfg.ModMeDataCfgDtl();
            //读历史数据结束
            if (_readHisDataFinished)
            {
                // Each call in the finished branch advances CurrentChl. When it passes LastChlNO
                // (e.g. reaching 4 with LastChlNO 3), the pass is complete.
                _controler.ModReadHis.CurrentChl += 1;

                _controler.commStatistic.ReceiveNums = 0;

                if (_controler.LastChlNO + 1 == _controler.ModReadHis.CurrentChl)
                {
                    // The last record time of the pass becomes the breakpoint for the next one.
                    // ReadTimes counts passes, percent is forced to 100 on the TimeNum-th pass,
                    // and once percent is 100 ReadState becomes 1.
                    _controler.NewLastTime = _controler.BreakTime;
                    _controler.ModReadHis.CurrentChl = 0;

                    _controler.ReadTimes += 1;
                    if (_controler.ReadTimes == _controler.TimeNum) _controler.commStatistic.ReceivePercent = 100.0f;
                    if (_controler.commStatistic.ReceivePercent == 100.0f) _controler.ModReadHis.ReadState = 1;
                    //望参照publicDataProc.保存该通道数据到DATA文件 添加em_his_channel_detail通道信息表 em_his_node 数据源表 
                    //em_meter_config数据显示配置
                    saveProc.SaveHisDBTable(_controler, _controler.controlerInfo.MeterDBName);
                    // Set after the tables are saved; from then on, later frames no longer insert
                    // config rows.
                    _controler.State = true;
                }
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "已经读完历史数据。");
                return true;
            }


            // Records start at offset 96, so anything shorter cannot hold the header.
            if (data.Length < 96) return false;

            //0	        历史数据通道编号	1	    1	    不能超过实际的记录仪最大记录通道数
            int chNO = data[5];

            //6	        历史数据类型	    1	    1	    0模拟量  1开关量
            int ChlType = data[6];

            //7	        小数点位数	    1	    1	    显示数据的小数位数，一般为0～4 ，非0~6之间的预留  
            int decimals = data[7];

            //10	    历史通道的
            //          位号（TAG）编号	16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            string tagName = Encoding.Unicode.GetString(data, 8, 16);
            // Tag, unit and the two state descriptions are each 16 bytes of UTF-16 (8 characters),
            // cut at the first NUL.
            if (tagName.Contains("\0")) tagName = tagName.Substring(0, tagName.IndexOf('\0'));

            //11	    历史通道的
            //          工程单位	        16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            string unit = Encoding.Unicode.GetString(data, 24, 16);
            if (unit.Contains("\0")) unit = unit.Substring(0, unit.IndexOf('\0'));

            //8	        高量程	        4	    1	    Float 数据类型 
            float HighLimit = BitConverter.ToSingle(data, 40);
            //9	        低量程	        4	    1	    Float 数据类型   
            float LowLimit = BitConverter.ToSingle(data, 44);

            //12	    开关量为0状态描述	16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            string ondesc = Encoding.Unicode.GetString(data, 48, 16);
            if (ondesc.Contains("\0")) ondesc = ondesc.Substring(0, ondesc.IndexOf('\0'));

            //13	    开关量为1状态描述	16	    1	    Unicode倪代码  两个字节对应一个char 一般16bit 8个中英文
            string offdesc = Encoding.Unicode.GetString(data, 64, 16);
            if (offdesc.Contains("\0")) offdesc = offdesc.Substring(0, offdesc.IndexOf('\0'));

            //14	    数据采集起始时间	DATETIME	0x02	具体参数重复的时间可按此通道的采样周期计算得到
            DateTime StartTime = new DateTime(2000 + data[80], data[81], data[82], data[83], data[84], data[85], data[86] * 125);
            _controler.ModReadHis.StartTime = StartTime.ToString();

            //15	    数据采样周期	    DATETIME	0x02	此处的时间格式按I2C实时时钟的格式，按时分秒划分 DATATIME 分 秒
            TimeSpan RecSaveTime = GetRecSaveTime(data[88], data[89]);

            //返回数据帧尾（数据体）
            #region 返回数据帧尾（数据体）

            //量程按小数点位数取整
            HighLimit = float.Parse(HighLimit.ToString("f" + decimals));
            // Limits are rounded to the channel's decimals via fixed-point text, e.g. 99.99 with 1
            // decimal becomes 100.
            LowLimit = float.Parse(LowLimit.ToString("f" + decimals));

            //返回数据单元定义                                                        数据传输格式为IEEE754浮点小端格式              
            //序号	    数据内容	      字节数	字节数	说明                                存储单位  传输单位  存储类型      传输类型
            //16	    历史数据值	    4	      n	      实际记录的数据值=浮点数          五字节     四字节       Float(4)      float(真实值)
            //17	    数据点的采样状态	y = 1*n	  n	      读历史数据时对应时间的采样状态值    五字节     四字节       UChar(1)      u_char(采样状态)
            //----------------------------------------------------------------------------------------------------------------
            //第一个通道  4个字节每5个字节分别表示正数 真实值 |  第二个通道  4个字节每5个字节分别表示正数 采样状态 一次循环
            //5个字节对应一次循环 1个字节对应采样状态 4个字节对应真实值
            //n组数据为1条历史数据                                                                           小端模式
            #endregion 

            if (_controler.controlerHISData != null)
            {
                // Channel metadata is written into the shared history model, so later saves for
                // this channel use these limits and texts.
                HISData controlerHISData = _controler.controlerHISData;
                HISChannelInfo chn = controlerHISData.GetHISChanInfo(chNO);
                chn.ChlHighLimit = HighLimit;
                chn.ChlLowLimit = LowLimit;
                chn.ChlType = ChlType;
                chn.DotPos = decimals;
                chn.OFFDesc = offdesc;
                chn.ONDesc = ondesc;
                chn.tag = tagName;
                chn.unit = unit;

                //历史数据读取个数
                int _totalNums = BitConverter.ToInt32(data, 90);
                _controler.commStatistic.TotalNums = _totalNums;
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "数据总个数" + _controler.commStatistic.TotalNums);

                // The record count is a signed 16-bit value at offset 94. Negatives become 0, and
                // when hisDataLen is positive the count is capped to what fits after the header,
                // e.g. 196 bytes with hisDataLen 5 allow at most 20 records.
                int recsFrame = BitConverter.ToInt16(data, 94);
                if (recsFrame < 0) recsFrame = 0;
                int hisDataLen = _controler.generalInfo.hisDataLen;
                if (hisDataLen > 0 && recsFrame > (data.Length - 96) / hisDataLen)
                    recsFrame = (data.Length - 96) / hisDataLen;

                #region 添加新的数据报句
                // Cuts MeterDBName plus four characters from the end of MeterDBPath to get the
                // folder that METER_CONFIG is appended to.
                string fileName = _controler.controlerInfo.MeterDBPath.Substring(0, _controler.controlerInfo.MeterDBPath.Length - (_controler.controlerInfo.MeterDBName.Length + 4));

                //添加通道信息              
                mddtl.HisChlNum = chNO + 1;          //从通道0开始
                mddtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + mddtl.HisChlNum;
                mddtl.Tag = tagName;
                mddtl.Unit = unit;
                #region 确保通道存在数据且有单位
                if (mddtl.Unit.Length == 0) //未输入单位时设置默认单位
                    mddtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + mddtl.HisChlNum;
                #endregion
                mddtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + mddtl.HisChlNum;
                mddtl.ChlRangeL = Convert.ToDouble(LowLimit.ToString("f" + decimals));
                mddtl.ChlRangeH = Convert.ToDouble(HighLimit.ToString("f" + decimals));
                mddtl.Decimals = decimals;
                mddtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + mddtl.HisChlNum;
                mddtl.ChlDescNO = ondesc;
                mddtl.ChlDescOFF = offdesc;
                mddtl.ChlType = ChlType;
                mddtl.Check = 1; //默认显示
                // Reduces the channel number modulo 8, so the color cycles through the first eight
                // entries, e.g. channel 10 takes entry 2.
                int i = chNO;
                while (i >= 8) { i -= 8; }
                mddtl.ChlColor = ColorSymbolRotator.COLORS[i].ToArgb().ToString();
                mddtl.MeDataCfgId = Bll.MeterCfg.BllMeDataCfgMain.Instance().GetMaxID(
                    Model.DB.HIS_DB.GetSqlConn(fileName + Model.DB.HIS_DB.METER_CONFIG)); //控制数据报句添加15个表对应数据

                // A row is inserted only before the first completed pass, and only when ConfigNum
                // does not already hold this channel number, so a channel split over several
                // frames gets one row. A failed insert returns false before ConfigNum moves.
                if (!_controler.State)
                {
                    if (_controler.ConfigNum != chNO + 1)
                    {
                        if (!Bll.MeterCfg.BllMeDataCfgDtl.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(fileName + Model.DB.HIS_DB.METER_CONFIG), mddtl))
                        {
                            return false;
                        }
                    }
                }
                _controler.ConfigNum = chNO + 1;
                #endregion

                #region 添加完数据报句后解析数据之前的预处理

                DateTime recsDateTime = StartTime;
                string lastRecDateTime = string.Empty; //下个通道要读取的起始时间
                #region 备份上个通道最后一个记录时间作为断点
                // When this frame does not start exactly at the saved breakpoint (compared to the
                // millisecond), a break marker is stored at that breakpoint for this channel
                // before the new records, separating the segments.
                if (_controler.NewLastTime != null && recsDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != Convert.ToDateTime(_controler.NewLastTime).ToString("yyyy-MM-dd HH:mm:ss.fff"))
                {
                    //新添加的数据段备份到原有数据段的最后到 对应NewLasttime记录留给下个通道使用
                    controlerHISData.SaveHISData(chNO, _controler.NewLastTime, Model.DB.DEF_VALUE.BREAK_AREA);
                }
                #endregion

                #endregion

                //把当前帧数据保存到文件里（解析数据）
                for (int i2 = 0; i2 < recsFrame; i2++)
                {
                    float tag;
                    // Record i2 sits at 96 + i2 * hisDataLen, e.g. record 3 with hisDataLen 5
                    // starts at 111. analogForm selects the decoder, and the value is then rounded
                    // to the channel's decimals.
                    if (_controler.generalInfo.analogForm == 0) //默认浮点小端格式 占用4字节
                    {
                        tag = CalcRealValue(data, 96 + i2 * _controler.generalInfo.hisDataLen, HighLimit, LowLimit);
                    }
                    else //不是默认采取ACSII可打印码格式可直接获取实际值
                    {
                        tag = CalcRealValueNew(data, 96 + i2 * _controler.generalInfo.hisDataLen, HighLimit, LowLimit);
                    }
                    tag = (float)Math.Round(tag, decimals);

                    // Timestamps advance by the sampling period per record, e.g. a start of
                    // 10:00:00.000 with a 5 s period puts the third record at 10:00:10.000.
                    lastRecDateTime = recsDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    controlerHISData.SaveHISData(chNO, lastRecDateTime, tag);

                    recsDateTime += RecSaveTime;
                }

                #region 确保控制器界面显示是跳动的
                // LastTime holds the time after the last record, and BreakTime holds the last
                // record's own time, which becomes NewLastTime when the pass ends. With zero
                // records, BreakTime is set to an empty string.
                _controler.LastTime = recsDateTime.ToString();
                _controler.BreakTime = lastRecDateTime; ;
                _controler.ModReadHis.ChNumber = _controler.ModReadHis.ChNumber;
                _controler.ModReadHis.CurrentChl = chNO;
                _controler.ModReadHis.Percent = _controler.commStatistic.ReceivePercent;
                // -1 marks a read in progress; the config frame inserts rows only while ReadState
                // is 0.
                _controler.ModReadHis.ReadState = -1;
                _controler.ModReadHis.RecID = _controler.ModReadHis.RecID;
                #endregion

                //终于找到读条数和一条条记录的区别 因为这个帧头的数据同样适用于Modbus协议所以兼容
                _controler.commStatistic.ReceiveNums = _controler.commStatistic.CurReceiveNums + recsFrame;
                _controler.commStatistic.ChlPercent = (float)_controler.commStatistic.ReceiveNums / (float)_controler.commStatistic.TotalNums;
                _controler.commStatistic.ChlNumPercent = 1.0f / (float)(_controler.LastChlNO + 1.0f); ;
                // Overall fraction of a pass is the finished channels plus this channel's share,
                // e.g. 4 channels, chNO 1 and half received give 0.25 + 0.5 * 0.25 = 0.375.
                float percent = (float)(chNO * 1.0f / (_controler.LastChlNO + 1.0f) + _controler.commStatistic.ChlPercent * _controler.commStatistic.ChlNumPercent);

                // Maps the pass fraction into the initPercent..100 band across TimeNum passes,
                // e.g. TimeNum 2, ReadTimes 0, initPercent 10 and 0.375 give 0.1875 * 90 + 10 =
                // 26.875.
                _controler.commStatistic.ReceivePercent = (float)((percent * (1.0f / (float)_controler.TimeNum)
                    + (_controler.ReadTimes * 1.0f / (float)_controler.TimeNum)) * (float)(100.0 - _controler.initPercent) + (float)_controler.initPercent);

                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取数据个数" + recsFrame);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + percent + "    " + _controler.ReadTimes);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + _controler.commStatistic.ReceivePercent);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取个数" + _controler.commStatistic.ReceiveNums);
            }
            // When controlerHISData is null, the header is still length-checked but nothing is
            // stored, and the frame still succeeds.
            return true;
        }
    }
}
