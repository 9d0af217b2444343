/*
 * Holds the single MeterManager, the list of meters, the database adapter that fills it and the
 * shared protocol and communication processor. The constructor picks the adapter from XMLConfig.
 * ReadAllMetersFromDB then has the adapter load the meters, attach their history reading settings
 * and create their databases, and RemoveMeter postpones a device's next command frame.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Protocol;
using General;
using CommProc;
using Device;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB.MeterCfg;
using Model.DB;
using System.Data.OleDb;
using System.Windows.Forms;
using Assistant;

namespace Manager
{
	/// <summary>
	/// 仪表管理器
	/// 提供仪表的初始化、仪表组的管理、提供访问仪表数据库的接口。
	/// </summary>
	public class MeterManager
	{
		#region 单件模式实现
		private static MeterManager _instance = null;
		public static MeterManager Instance
        {
			get 
            {
				if(_instance == null)
				{
					// Created on first access through the protected constructor, which selects the
					// adapter at that moment.
					_instance = new MeterManager();
				}
				return _instance;
			}
		}

        protected MeterManager()
        {
            if (XMLConfig.Instance.debugPara.xmlDB != XMLConfig.DB_Source_Type.AccessDB)
            {
                _dbAdapter = new DBAccess.XMLDBAdapter();
            }
            else
            {
                // With an Access source, only DBClass U6StandardStrategy sets an adapter; any
                // other value leaves _dbAdapter null until it is assigned through dbAdapter.
                switch (XMLConfig.Instance.debugPara.DBClass)
                {
                    case "U6StandardStrategy":
                        _dbAdapter = new DBAccess.MeterStrategy();
                        break;
                }
            }
        }



		#endregion
		#region 公共方法
		
		/// <summary>
        /// 从HIS.MDB中读取这个工程中的业务默认的所有表，以列表的形式返回这些表的配置。
		/// </summary>
		/// <param name="StartUp">程序路径</param>
		/// <param name="HisConfigPath">配置文件filepath(HIS.MDB)</param>
		/// <param name="proPath">工程文件路径(GongChen.MDB).</param>
        /// <returns>true查询成功， false查询失败</returns>
		public bool ReadAllMetersFromDB(string StartUp, string HisConfigPath, string proPath)
		{
            string projectConfigPath = proPath + HIS_DB.PROJECT_CONFIG_PATH;
            string strConn = HIS_DB.GetSqlConn(projectConfigPath);

            // The meter database name table read from the project configuration is passed to both
            // of the first two adapter calls.
            DataTable dt = BllPubOperate.Instance().GetMeterDBName(strConn);
			//查询文件并获取仪表集合
			_dbAdapter.GetAllMeters(proPath,HisConfigPath, ref _MeterList,dt);
            // GetAllMeters receives _MeterList by ref and may replace it, and GetReadHisInfo and
            // CreatDB then work on that filled list. Success is always reported, and exceptions
            // from these calls propagate.
            _dbAdapter.GetReadHisInfo(proPath, _MeterList, dt);
            _dbAdapter.CreatDB(StartUp, proPath, _MeterList);
            return true;
        }

        /// <summary>
        /// 远传时，推迟参数commDevice设备的下一次读数
        /// </summary>
        /// <param name="commDevice"></param>
        public void RemoveMeter(CommDevice commDevice)
        {
            // Nothing is postponed when only one meter is loaded or real-time communication is
            // disabled.
            if (this._MeterList.Count > 1)
            {
                if (General.XMLConfig.Instance.controlerPara.RTCommEnable == 1)
                {
                    for (int i = 0; i < this.MeterList.Count; i++)
                    {
                        // Devices are matched by comparing viewModMeterInfo with ==. The first
                        // match that has a next command frame is delayed 60 seconds from now, e.g.
                        // 10:00:00 becomes 10:01:00, and a match without one lets the search go
                        // on.
                        if (this.MeterList[i].viewModMeterInfo == commDevice.viewModMeterInfo)
                        {
                            if (this.MeterList[i].nextCmdFrame != null)
                            {
                                this.MeterList[i].nextCmdFrame.ReadTime = DateTime.Now.AddSeconds(60);
                                return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 把助手应用程序加到设备中
        /// </summary>
        /// <param name="commDevice">设备</param>
        protected void BindAssistant(CommDevice commDevice)
        {
            // Every bound device gets the same protocol object held here.
            commDevice.protocol = this._Protocol;
        }
        #endregion

        #region 属性方法
        /// <summary>
		/// 仪表列表
		/// </summary>
		protected List<Meter> _MeterList = new List<Meter>();
		public List<Meter> MeterList
		{
			get{return this._MeterList;}
		}

		/// <summary>
		/// 当前仪表
		/// </summary>
        protected int _CurMeterIndex;
		/// <summary>
		/// Stored as given, with no check against the size of MeterList.
		/// </summary>
		public int CurMeterIndex
		{
			get{return this._CurMeterIndex;}
			set{this._CurMeterIndex = value;}
		}

        /// <summary>
        /// 数据库适配器,此接口提供仪表初始化、仪表数据库读写操作。
        /// </summary>
        protected IDBAdapter _dbAdapter;
		public IDBAdapter dbAdapter
		{
			get{return this._dbAdapter;}
			set{this._dbAdapter = value;}
		}

		/// <summary>
		/// 通讯处理器
		/// </summary>
		protected DeCommProc _commProc = null;
		public DeCommProc commProc
		{
			get{return this._commProc;}
			set{this._commProc = value;}
		}

        /// <summary>
		/// 通讯协议
		/// </summary>
		protected IProtocol _Protocol = null;
        public IProtocol Protocol
        {
            get{return this._Protocol;}
			set{this._Protocol = value;}
        }

        #endregion

    }//End of class

}
