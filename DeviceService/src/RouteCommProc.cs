/*
 * Runs communication for one route on a thread named "ControlerCommThread". It mixes real-time
 * command frames, taken from each meter's nextCmdFrame, with history-read frames queued in this
 * route's own HISFrameManager. route.MeterNum is a cursor shared between the two directions:
 * SendNextFrame moves it forward and wraps it, and in multi-meter routes ParseReceiveData uses it
 * to decide which meter parses a reply. _procInfo.curFrameType decides which source SendNextFrame
 * reads from. It switches to history mode when the current meter has no command frame. Routes with
 * a single meter take a separate path that loops over the list. Communication stops through
 * base.StopComm once a meter's history ReadState reaches 1.
 */
using Assistant;
using CommProc;
using Comm.Media;
using Device;
using General;
using Manager;
using Model.DB;
using Protocol.Fenretro;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace DeviceService
{
	public class RouteCommProc : DeCommProc
	{
		public RouteCommProc(Route route)
		{
			this._route = route;
			// Each route gets its own history queue, separate from the one the Ethernet history
			// proc uses.
			this._readHISDataFrameManager = new HISFrameManager();
		}

		public override bool StartComm()
		{
			Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "启动数据通讯。");
			for (int i = 0; i < this._route.MeterList.Count; i++)
			{
				// Every meter's OnStartComm runs before the base class starts communication.
				this._route.MeterList[i].OnStartComm();
			}
			return base.StartComm();
		}

		public override bool InitComm()
		{
			for (int i = 0; i < this.route.MeterList.Count; i++)
			{
				// A meter with MeterState 0 aborts initialisation and no thread is created. Meters
				// earlier in the list have already had their data tables initialised.
				if (this._route.MeterList[i].viewModMeterInfo.MeterState == 0)
				{
					Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.INFO, "仪表状态不对");
					return false;
				}
				if (this._route.MeterList[i].controlerHISData != null)
				{
					this._route.MeterList[i].controlerHISData.InitDataTable();
				}
			}
			// Returns true whatever CreateThread reports.
			base.CreateThread("ControlerCommThread");
			return true;
		}

		protected override void SendNextFrame()
		{
			if (this.route.MeterList.Count > 1)
			{
				// In history mode with frames queued, the continue-read frame is used only while
				// the current device's ContinueState is false. Otherwise GetNext takes the next
				// frame for the current meter's RecAddress.
				if (this._readHISDataFrameManager.HaveCommFrame() && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_HIS_DATA)
				{
					Frame nextFrame;
					if (this._readHISDataFrameManager.curFrame != null && this._readHISDataFrameManager.IsContinueToRead && !this._CurFrame.commDevice.commStatistic.ContinueState)
					{
						nextFrame = this._readHISDataFrameManager.GetContinueReadHISDataFrame();
					}
					else
					{
						nextFrame = this._readHISDataFrameManager.GetNext((int)this.route.MeterList[this.route.MeterNum].viewModMeterInfo.RecAddress);
					}
					if (nextFrame != null)
					{
						// History frames on this path are sent with the FRAME_CUR_CMD tag.
						this.SendFrame(nextFrame, DeCommProc.FRAME_TYPE.FRAME_CUR_CMD);
						return;
					}
					// When no history frame remains, communication stops only if the cursor is on
					// the last meter and that meter's ReadState is 1.
					if (this.route.MeterNum == this._route.MeterList.Count - 1 && this.route.MeterList[this.route.MeterNum].ModReadHis.ReadState == 1)
					{
						base.StopComm();
					}
				}
				else
				{
					if (this.route.MeterNum < this._route.MeterList.Count)
					{
						Frame frame = this._route.MeterList[this._route.MeterNum].nextCmdFrame;
						// A meter whose ReceivePercent is exactly 100 passes the turn to the next
						// meter, except the last one. For example, with 3 meters, 0 at 100% moves
						// the cursor to 1, while 2 at 100% stays on 2.
						if (this._route.MeterList[this._route.MeterNum].commStatistic.ReceivePercent == 100f)
						{
							if (this._route.MeterNum < this._route.MeterList.Count - 1)
							{
								this._route.MeterNum++;
								frame = this._route.MeterList[this._route.MeterNum].nextCmdFrame;
							}
							else
							{
								frame = this._route.MeterList[this._route.MeterNum].nextCmdFrame;
							}
						}
						// The frame is sent only once its ReadTime has passed. The cursor then
						// advances and wraps: with 3 meters it goes 2, 3, then back to 0. Because
						// the frame was read before the increment, it belongs to the meter before
						// the new cursor.
						if (HIS_DB.RTFrameState)
						{
							if (frame != null && DateTime.Now >= frame.ReadTime)
							{
								this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_REAL_CMD);
							}
							this._route.MeterNum++;
							if (this._route.MeterNum == this._route.MeterList.Count)
							{
								this._route.MeterNum = 0;
							}
						}
						// A meter with no command frame switches the route to history mode. The
						// recursive call then takes the history branch whenever frames are queued.
						if (frame == null)
						{
							Thread.Sleep(100);
							this._procInfo.curFrameType = DeCommProc.FRAME_TYPE.FRAME_HIS_DATA;
							if (this.route.MeterNum == this._route.MeterList.Count - 1)
							{
								if (this.route.MeterList[this.route.MeterNum].ModReadHis.ReadState == 1)
								{
									base.StopComm();
								}
								else if (this._readHISDataFrameManager.HaveCommFrame())
								{
									this.SendNextFrame();
								}
							}
							else if (this._readHISDataFrameManager.HaveCommFrame())
							{
								this.SendNextFrame();
							}
						}
						// In FRAME_CUR_CMD mode the frame is sent without any ReadTime check.
						if (frame != null && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_CUR_CMD)
						{
							this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_CUR_CMD);
						}
						return;
					}
				}
			}
			else
			{
				// The single-meter path runs the loop at most once. Unlike the multi-meter path,
				// it ignores ContinueState and uses GetNextFrame, which takes frames for any
				// address.
				for (int i = 0; i < this.route.MeterList.Count; i++)
				{
					if (this._readHISDataFrameManager.HaveCommFrame() && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_HIS_DATA)
					{
						Frame nextFrame;
						if (this._readHISDataFrameManager.curFrame != null && this._readHISDataFrameManager.IsContinueToRead)
						{
							nextFrame = this._readHISDataFrameManager.GetContinueReadHISDataFrame();
						}
						else
						{
							nextFrame = this._readHISDataFrameManager.GetNextFrame();
							if (this._readHISDataFrameManager.curFrame != null && nextFrame == null)
							{
								// Clearing curFrame once the queue is exhausted lets the next pass
								// start a fresh frame instead of continuing.
								this._readHISDataFrameManager.curFrame = null;
							}
						}
						if (nextFrame != null)
						{
							this.SendFrame(nextFrame, DeCommProc.FRAME_TYPE.FRAME_HIS_DATA);
						}
					}
					else
					{
						Frame frame = this._route.MeterList[i].nextCmdFrame;
						if (frame == null)
						{
							Thread.Sleep(100);
							this._procInfo.curFrameType = DeCommProc.FRAME_TYPE.FRAME_HIS_DATA;
							// With one meter, the read state of meter 0 decides between stopping
							// and retrying in history mode when history frames are queued.
							if (this._route.MeterList[0].ModReadHis.ReadState == 1)
							{
								base.StopComm();
							}
							else if (this._readHISDataFrameManager.HaveCommFrame())
							{
								this.SendNextFrame();
								return;
							}
						}
						if (frame != null && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_CUR_CMD)
						{
							this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_CUR_CMD);
						}
						// When HIS_DB.ReadType is 2, the command frame is also sent as
						// FRAME_SET_CMD.
						if (frame != null && HIS_DB.ReadType == 2)
						{
							this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_SET_CMD);
						}
					}
				}
			}
		}

		/// <summary>
		/// Follows SendNextFrame with these differences. History frames carry the FRAME_HIS_DATA
		/// tag. The RTFrameState send has no null or ReadTime check. A FRAME_CUR_CMD send resets
		/// the meter's CurrentChl to 0. It never recurses. The single-meter loop sets sendCount to
		/// 1 on each pass.
		/// </summary>
		public void ReSendNextFrame()
		{
			if (this.route.MeterList.Count > 1)
			{
				if (this._readHISDataFrameManager.HaveCommFrame() && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_HIS_DATA)
				{
					Frame nextFrame;
					if (this._readHISDataFrameManager.curFrame != null && this._readHISDataFrameManager.IsContinueToRead && !this._CurFrame.commDevice.commStatistic.ContinueState)
					{
						nextFrame = this._readHISDataFrameManager.GetContinueReadHISDataFrame();
					}
					else
					{
						nextFrame = this._readHISDataFrameManager.GetNext((int)this.route.MeterList[this.route.MeterNum].viewModMeterInfo.RecAddress);
					}
					if (nextFrame != null)
					{
						this.SendFrame(nextFrame, DeCommProc.FRAME_TYPE.FRAME_HIS_DATA);
						return;
					}
					if (this.route.MeterNum == this._route.MeterList.Count - 1 && this.route.MeterList[this.route.MeterNum].ModReadHis.ReadState == 1)
					{
						base.StopComm();
					}
				}
				else
				{
					if (this.route.MeterNum < this._route.MeterList.Count)
					{
						Frame frame = this._route.MeterList[this._route.MeterNum].nextCmdFrame;
						if (this._route.MeterList[this._route.MeterNum].commStatistic.ReceivePercent == 100f)
						{
							if (this._route.MeterNum < this._route.MeterList.Count - 1)
							{
								this._route.MeterNum++;
								frame = this._route.MeterList[this._route.MeterNum].nextCmdFrame;
							}
							else
							{
								frame = this._route.MeterList[this._route.MeterNum].nextCmdFrame;
							}
						}
						if (HIS_DB.RTFrameState)
						{
							this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_REAL_CMD);
							this._route.MeterNum++;
							if (this._route.MeterNum == this._route.MeterList.Count)
							{
								this._route.MeterNum = 0;
							}
						}
						if (frame == null)
						{
							Thread.Sleep(100);
							this._procInfo.curFrameType = DeCommProc.FRAME_TYPE.FRAME_HIS_DATA;
							if (this.route.MeterNum == this._route.MeterList.Count - 1 && this.route.MeterList[this.route.MeterNum].ModReadHis.ReadState == 1)
							{
								base.StopComm();
							}
						}
						if (frame != null && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_CUR_CMD)
						{
							this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_CUR_CMD);
							this._route.MeterList[this._route.MeterNum].ModReadHis.CurrentChl = 0;
						}
						return;
					}
				}
			}
			else
			{
				for (int i = 0; i < this.route.MeterList.Count; i++)
				{
					if (this._readHISDataFrameManager.HaveCommFrame() && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_HIS_DATA)
					{
						Frame nextFrame;
						if (this._readHISDataFrameManager.curFrame != null && this._readHISDataFrameManager.IsContinueToRead)
						{
							nextFrame = this._readHISDataFrameManager.GetContinueReadHISDataFrame();
						}
						else
						{
							nextFrame = this._readHISDataFrameManager.GetNextFrame();
							if (this._readHISDataFrameManager.curFrame != null && nextFrame == null)
							{
								this._readHISDataFrameManager.curFrame = null;
							}
						}
						if (nextFrame != null)
						{
							this.SendFrame(nextFrame, DeCommProc.FRAME_TYPE.FRAME_HIS_DATA);
						}
					}
					else
					{
						Frame frame = this._route.MeterList[i].nextCmdFrame;
						if (frame == null)
						{
							Thread.Sleep(100);
							this._procInfo.curFrameType = DeCommProc.FRAME_TYPE.FRAME_HIS_DATA;
							if (this._route.MeterList[0].ModReadHis.ReadState == 1)
							{
								base.StopComm();
							}
						}
						if (frame != null && this._procInfo.curFrameType == DeCommProc.FRAME_TYPE.FRAME_CUR_CMD)
						{
							this.SendFrame(frame, DeCommProc.FRAME_TYPE.FRAME_CUR_CMD);
						}
					}
					this._procInfo.sendCount = 1u;
				}
			}
		}

		protected override bool StartReadMeters()
		{
			// The base setup runs first, then the first frame is sent straight away.
			base.StartReadMeters();
			this.SendNextFrame();
			return true;
		}

		protected override void ParseReceiveData(byte[] dataReceived)
		{
			// In multi-meter routes only the meter at MeterNum parses the reply. On success, its
			// CurReceiveNums is set from ReceiveNums. On failure, the current frame is resent.
			if (this._route.MeterList.Count > 1)
			{
				uint num = (uint)dataReceived.Length;
				if (this._route.MeterList[this._route.MeterNum] == null)
				{
					Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "_controler为null，无法解析返回帧");
					return;
				}
				if (this._route.MeterList[this._route.MeterNum].ParseFrame(this._CurFrame, dataReceived))
				{
					if (base.curCommDevice.commStatistic.CommDesc != "无数据")
					{
						base.curCommDevice.commStatistic.CommDesc = "";
					}
					this._CommThreadState = COMM_THREAD_STATE.RCV_FRAME;
					Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, this._route.MeterList[this._route.MeterNum].viewModMeterInfo.MeterName + "返回帧解析正确");
					if (this._CurFrame is FenreTroFrame)
					{
						FenreTroFrame fenreTroFrame = (FenreTroFrame)this._CurFrame;
						// Records whether the meter has more history to send. SendNextFrame reads
						// this when it chooses a continue-read frame.
						this._readHISDataFrameManager.IsContinueToRead = !fenreTroFrame.readHisDataFinished;
					}
					this._route.MeterList[this._route.MeterNum].commStatistic.CurReceiveNums = this._route.MeterList[this._route.MeterNum].commStatistic.ReceiveNums;
					base.NotifyParseSuccessEvent(this._route.MeterList[this._route.MeterNum]);
					return;
				}
				Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, this._route.MeterList[this._route.MeterNum].viewModMeterInfo.MeterName + "返回帧解析不正确");
				base.curCommDevice.commStatistic.CommDesc = "通讯异常";
				base.NotifyParseFailedEvent(this._route.MeterList[this._route.MeterNum]);
				this.ResendCurFrame();
				return;
			}
			else
			{
				// In a single-meter route every meter parses the reply. CurReceiveNums is copied
				// only when history comm is enabled.
				for (int i = 0; i < this._route.MeterList.Count; i++)
				{
					uint num = (uint)dataReceived.Length;
					if (this._route.MeterList[i] == null)
					{
						Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "_controler为null，无法解析返回帧");
					}
					else
					{
						if (this._route.MeterList[i].ParseFrame(this._CurFrame, dataReceived))
						{
							if (base.curCommDevice.commStatistic.CommDesc != "无数据")
							{
								base.curCommDevice.commStatistic.CommDesc = "";
							}
							this._CommThreadState = COMM_THREAD_STATE.RCV_FRAME;
							Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, this._route.MeterList[i].viewModMeterInfo.MeterName + "返回帧解析正确");
							if (this._CurFrame is FenreTroFrame)
							{
								FenreTroFrame fenreTroFrame = (FenreTroFrame)this._CurFrame;
								this._readHISDataFrameManager.IsContinueToRead = !fenreTroFrame.readHisDataFinished;
							}
							if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
							{
								this._route.MeterList[i].commStatistic.CurReceiveNums = this._route.MeterList[i].commStatistic.ReceiveNums;
							}
							base.NotifyParseSuccessEvent(this._route.MeterList[i]);
						}
						else
						{
							Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, this._route.MeterList[i].viewModMeterInfo.MeterName + "返回帧解析不正确");
							base.curCommDevice.commStatistic.CommDesc = "通讯异常";
							base.NotifyParseFailedEvent(this._route.MeterList[i]);
							// A failed parse resends the current frame immediately.
							this.ResendCurFrame();
						}
					}
				}
				return;
			}
		}

		public void AddReadHISDataFrame(Frame frame)
		{
			// Logs the frame payload in hex, then queues it. There is no duplicate check, so each
			// call adds one frame.
			Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.INFO, "添加帧:" + Util.ByteArrayToHexString(frame.dataSend));
			this._readHISDataFrameManager.AddFrame(frame);
		}

		public Route route
		{
			get
			{
				return this._route;
			}
		}

		/// <summary>
		/// Stays null until the constructor assigns it, so it is always set once an instance
		/// exists.
		/// </summary>
		protected HISFrameManager _readHISDataFrameManager = null;

		/// <summary>
		/// Holds the MeterNum cursor that SendNextFrame, ReSendNextFrame and ParseReceiveData all
		/// read and change.
		/// </summary>
		protected Route _route = null;
	}
}
