/*
 * Builds and hands out the command frames for one meter: starting communication fills a one-off
 * configuration queue and a repeating list of real-time and history read frames, and the frame
 * getter then serves them. Queued configuration frames go first; after that the real-time list is
 * walked in a loop through a shared enumerator that wraps back to the start. InitRTCmdList must
 * run before the getter, which OnStartComm ensures by calling it before the base start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Device;
using System.Collections;
using General;
using Manager;
using Assistant;
using Protocol.Fenretro;
using Protocol.Modbus;
using Model.DB;
using Model.Meter;

namespace CSeriesmL1500
{
    public class mL1500:Meter
    {
        /// <summary>
        /// Cursor into _frameRTList. It is shared between InitRTCmdList, which rebuilds it, and
        /// nextCmdFrame, which reads and advances it.
        /// </summary>
        private IEnumerator _frameRTListEnumerator;//实时数据采集帧列表
        private List<Frame> _frameRTList = new List<Frame>();//实时数据采集帧列表
        /// <summary>
        /// Frames sent ahead of any real-time frame until GetNextFrame stops returning them.
        /// </summary>
        private FrameManager _configFrames = new FrameManager();//配置帧

        public mL1500(DeviceInfo info):base(info)
        {
         
        }

        /// <summary>
        /// Also rebuilds the enumerator, so it must run again after any change to _frameRTList. If
        /// it did not, the old enumerator would throw once the list is modified.
        /// </summary>
        protected bool InitRTCmdList( )
        {
            //组装初始化帧
            if(XMLConfig.Instance.controlerPara.InfoCommEnable != 1)
            {
            	// Queued only when info communication is off. When it is on, the history frames
            	// added further down are used instead.
            	_configFrames.AddFrame(new ConfigReadFrame08Comm(this));
            }
			//组装实时帧
            _frameRTList.RemoveRange(0, _frameRTList.Count);
            if (XMLConfig.Instance.controlerPara.RTCommEnable != 0)
            {
                if (ModReadHis.ReadSin)
                {   //读取交流Modbus参数
                    // The register count is twice the channel number; for example, ChNumber 8
                    // gives 16.
                    _frameRTList.Add(new ReadRealDataFrame03(this , ModReadHis.ReadAddr, ModReadHis.ChNumber * 2)); 
                }
                
                if (ModReadHis.ReadOnOff)
                {   //读取本机开关信息
                    _frameRTList.Add(new ReadDIFrame01(this, ModReadHis.Read01Addr, ModReadHis.Read01Num)); 
                }
            }
            if (XMLConfig.Instance.controlerPara.InfoCommEnable == 1)
            {
                
                // Each flag adds three frames, passing i = 0, 1 and 2. For example, with ReadHour
                // and ReadDay set, six frames are added and ReadInfoNum rises by 6.
                for (int i = 0; i < 3; i++)
                {
                    if (ModReadHis.ReadHour)
                    { //电能小时记录
                        _frameRTList.Add(new ReadCumulationHourFrame1E (this, i, 0)); 
                        // ReadInfoNum is only added to here and is never reset in this method, so
                        // every restart adds to the total.
                        _commStatistic.ReadInfoNum++;
                    }
                    if (ModReadHis.ReadDay)
                    { //电能日记录
                        _frameRTList.Add(new ReadCumulationDayFrame1C (this, i, 0)); 
                        _commStatistic.ReadInfoNum++;
                    }
                    if (ModReadHis.ReadMonth)
                    { //电能月记录
                        _frameRTList.Add(new ReadCumulationMonthFrame1A(this, i, 0)); 
                        _commStatistic.ReadInfoNum++;
                    }
                    if (ModReadHis.ReadYear)
                    {  //电能年记录
                        _frameRTList.Add(new ReadCumulationYearFrame1F (this, i, 0)); 
                        _commStatistic.ReadInfoNum++;
                    }
                }

                if (ModReadHis.ReadAlarm)
                {
                    _frameRTList.Add(new ReadAlarmListFrame32(this , 0 )); 
                    _commStatistic.ReadInfoNum++;
                }
                if (ModReadHis.ReadLog)
                {
                    _frameRTList.Add(new ReadOperationListFrame33(this , 0)); 
                    _commStatistic.ReadInfoNum++;
                }
                if(ModReadHis.ReadPowerOff)
                {
                    _frameRTList.Add(new ReadPowerDownListFrame31(this , 0)); //停、送电记录
                    _commStatistic.ReadInfoNum++;
                }
                
                if(ModReadHis.ReadCul)
                {
                  	_frameRTList.Add(new ReadCumulativeFrame14((Device.Meter)this)); 
                    _commStatistic.ReadInfoNum++;
                }
            }
           
            //读取第一帧
            _frameRTListEnumerator =(IEnumerator) _frameRTList.GetEnumerator();
            // Reset then MoveNext puts the cursor on the first frame. For an empty list, MoveNext
            // returns false and Current will throw in nextCmdFrame.
            _frameRTListEnumerator.Reset();
            _frameRTListEnumerator.MoveNext();
            
            return true;
        }

            
        #region Communcation Init
        
        public override void OnStartComm()//启动通讯
        {
            InitRTCmdList(); //初始化帧列表
            base.OnStartComm();
        }
        #endregion
        #region Frames control
 
        public override Frame nextCmdFrame
        {
            get
            {
                //初始化帧
                Frame nextframe = _configFrames.GetNextFrame();
                // Once RtRead is set, only configuration frames are served, and null is returned
                // when none are left.
                if (nextframe != null || RtRead)//有初始化帧需处理时，初始化帧优先发送
                {
                    return nextframe;
                }
                else //实时帧
                {
                    //按顺序循环处理所有实时帧
                    try
                    {
                        // The non-generic Current of a List enumerator throws when there is no
                        // current element, as with an empty list. The catch turns that into RtRead
                        // = true.
                        nextframe = (Frame)_frameRTListEnumerator.Current;
                    }
                    catch
                    {
                        RtRead = true;
                        return null;
                    }
                    
                    
                    // The info frames count the reads done in ReadFinishNum against the ReadInfoNum
                    // queued; the progress is read as ReceivePercent.
                    if (XMLConfig.Instance.controlerPara.InfoCommEnable == 1)
                    {
                        // For example, 3 reads finished out of 12 queued gives 25.
                        _commStatistic.ReceivePercent = Math.Min(100, 100f * _commStatistic.ReadFinishNum / _commStatistic.ReadInfoNum);
                    }
                    while (nextframe != null)
                    {
                        HIS_DB.RTFrameState = true;
                        // The cursor moves on before the frame is returned, so the next call gets
                        // the following frame. At the end it wraps to the first: with [A, B], the
                        // calls return A, B, A and so on.
                        if (!_frameRTListEnumerator.MoveNext())
                        {
                            _frameRTListEnumerator.Reset();
                            _frameRTListEnumerator.MoveNext();
                        }
                        if (DateTime.Now >= nextframe.ReadTime)  //如果当前时间已经到了预定时间需要执行数据采集
                        {
                            return nextframe;
                        }
                        return nextframe;
                        
                    }
                   
                    // Reached only when the current list entry is null.
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "In U6:nextCmdFrame(), should not come here");
                    return null;//没有需要处理的帧，返回空
                }
            }
        }
        #endregion
    }
}
