/*
 * Shows and edits the configuration of one meter: its series and model, its communication mode,
 * and its serial or Ethernet parameters. One constructor handles creating a meter for a new
 * project database, and the other handles editing the meter selected in a project manager;
 * `isCreatRect` records which mode is active. Both constructors call `InitCombox`, which binds
 * every drop-down to a lookup table from the history SQL connection and sizes the form. The
 * series, model and communication-mode event handlers keep the model list, device picture and form
 * height in step. OK then either adds a meter record through `AddRecInfo` or updates it through
 * `ModifyRecInfo`, both writing to the meter config file under `tbpath`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bll;
using Bll.HisCfg;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using System.IO;
using Model.DB.HisCfg;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using General;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmRectInfo : Form
    {
        /// <summary>
        /// Holds the meter record that the form fills in and saves; `GetMeterInfo` replaces it with
        /// the stored record in edit mode, and `FrmAdvance` receives it from `btnAdvance_Click`.
        /// </summary>
        ModMeterInfo ModMeterInfo = new ModMeterInfo();
        /// <summary>
        /// Set only by the edit constructor; `ModifyRecInfo` goes through it to reopen the project
        /// after saving.
        /// </summary>
        FrmInstrumentTreeView _frmI = null;

        /// <summary>
        /// Selects the path taken by OK, Cancel and Advanced: true adds a new meter, false updates
        /// an existing one. Only the edit constructor sets it to false.
        /// </summary>
        public Boolean isCreatRect = true;

        System.Resources.ResourceManager m_R = null;
        /// <summary>
        /// The add-instrument form, set only by the create constructor. `AddRecInfo` uses it to
        /// create the database, and Cancel and Back show it again.
        /// </summary>
        FrmAddInstrument frm = null;
        private ModProjectDB ProjectDb = null;
        /// <summary>
        /// `FrmHeight` is the full form height and `InitHeigh` is the collapsed height without the
        /// parameter group; both are captured once by `CalFrmSize`, and the radio handlers switch
        /// between them.
        /// </summary>
        public int FrmHeight = 0;
        public int InitHeigh = 0;

        /// <summary>
        /// Set only by the edit constructor; `ModifyRecInfo` reads the project path from it.
        /// </summary>
        ProManager.ProManager _pManger = null;
        /// <summary>
        /// Replaced by the current model's image file name without its extension each time a model
        /// is picked successfully.
        /// </summary>
        public string DevType = "MR3000";

        /// <summary>
        /// Create mode: `isCreatRect` keeps its default of true, and the meter name shows the new
        /// project database's name.
        /// </summary>
        public FrmRectInfo(FrmAddInstrument _frm, ModProjectDB _proDB, string RectPath)
        {
            InitializeComponent();
            frm = _frm;
            m_R = new System.Resources.ResourceManager(typeof(FrmRectInfo));
            InitCombox();
            ProjectDb = _proDB;
            tbpath.Text = RectPath;
            tbrectName.Text = _proDB.DBName;
        }


        /// <summary>
        /// Edit mode: the meter selected by `SelectIndex` in the manager's list gives the path,
        /// database and name. The `isCreat` argument is overwritten with false, so this constructor
        /// always puts the form in edit mode.
        /// </summary>
        public  FrmRectInfo(FrmInstrumentTreeView frI, ProManager.ProManager p_Manage,bool isCreat)
        {
            InitializeComponent();
            m_R = new System.Resources.ResourceManager(typeof(FrmRectInfo));
            InitCombox();
            _frmI = frI;
            tbpath.Text = p_Manage.ModProjectMain.ShmPath + p_Manage.MeterList[p_Manage.SelectIndex].ModProjectDB.DBDiscPath;
            ProjectDb = p_Manage.MeterList[p_Manage.SelectIndex].ModProjectDB;
            tbrectName.Text = p_Manage.MeterList[p_Manage.SelectIndex].MeterName;
            _pManger = p_Manage;

            // `GetRectType` has already bound the series list by this point. If that list has no
            // rows, `SelectedValue` is null and this line throws.
            int a = Convert.ToInt32(cmbSeriesRect.SelectedValue.ToString());

            GetRecVerison(a);
            // Loads the picture for the default model, before the stored meter is applied.
            cmbRecVertion_SelectedIndexChanged(null, null);
            // Loads the stored meter and sets the series, which reloads the model list, and then
            // sets the model text. The second call below refreshes the picture for that stored
            // model.
            GetMeterInfo(p_Manage.MeterList[p_Manage.SelectIndex].MeterName);
            cmbRecVertion_SelectedIndexChanged(null, null);
            isCreat = false;
            isCreatRect = isCreat;
        }

        /// <summary>
        /// 初始按钮下拉框值
        /// </summary>
        public void InitCombox()
        {
            // Order matters: the texts load first, and each lookup binding may raise
            // `SelectedIndexChanged`; binding the series list fills the model list through
            // `cmbSeriesRect_SelectedIndexChanged`. `EnableGroup(false)` must run before
            // `CalFrmSize` so the collapsed height is measured with the parameter group hidden.
            LoadResource(); 
            GetRectType();
            GetCom();
            GetBandRate();
            GetParity();
            GetDataBits();
            GetStopBits();
            EnableGroup(false);
            CalFrmSize();
        }

        /// <summary>
        /// 通讯方式不同，设置相应参数
        /// </summary>
        /// <param name="boolSate"></param>
        public void EnableGroup(Boolean boolSate)
        {
            // Hides the whole communication-parameter group and disables Advanced, matching the
            // "no communication" choice that the designer checks by default.
            groupTranPara.Visible = boolSate;
            btnAdvance.Enabled = boolSate;
        }

        /// <summary>
        /// 获得端口号
        /// </summary>
        public void GetPortNumbers()
        {
            
        }

        /// <summary>
        /// 计算窗体大小
        /// </summary>
        public void CalFrmSize()
        {
            // `FrmHeight` keeps the full height first, then the form is cut to the button panel's
            // vertical offset inside its parent subtracted from the height, plus 10; for example,
            // a height of 450 with an offset of 158 becomes 302. That result is kept as
            // `InitHeigh`.
            FrmHeight = this.Height;
            this.Height = this.Height - this.btnAdvance.Parent.Location.Y+10;
            InitHeigh = this.Height;
        }

        /// <summary>
        /// 加载显示
        /// </summary>
        public void LoadResource()
        {
            // Each text comes from the form's resource set by key.
            this.Text = m_R.GetString("RectInfo");//仪表组态信息显示

            groupRecInfo.Text = m_R.GetString("groupRecInfo");// 仪表信息显示
            lblRecName.Text = m_R.GetString("lbRecName");//仪表名称显示
            lblRecSavePath.Text = m_R.GetString("lbRecSavePath");
            lblRecSeri.Text = m_R.GetString("lbRecSeri");
            lblRecType.Text = m_R.GetString("lbRecType");

            GroupTranslate.Text = m_R.GetString("GroupTranslate");//通讯方式显示
            rdoCom.Text = m_R.GetString("radCom");
            rdoNet.Text = m_R.GetString("radNet");

            groupTranPara.Text = m_R.GetString("groupTranPara");//通讯参数

            groupComPara.Text = m_R.GetString("groupComPara");//串口设置显示
            lb1RecAddr.Text = m_R.GetString("lbRecAddr");
            lb1Baudrate.Text = m_R.GetString("lbBaudrate");
            lb1DataBits.Text = m_R.GetString("lbDataBits");
            lb1ComPort.Text = m_R.GetString("lbComPort");
            lb1CRC.Text = m_R.GetString("lbCRC");
            lb1Stop.Text = m_R.GetString("lbStop");

            GroupNetPara.Text = m_R.GetString("GroupNetPara");//以太网设置显示
            lblIPaddr.Text = m_R.GetString("lpIPaddr");
            lblModbus.Text = m_R.GetString("lbModbus");
            lblFenretro.Text = m_R.GetString("lbFenretro");

            btnClose.Text = m_R.GetString("btnClose");
            btnOK.Text = m_R.GetString("btnOK");
            btnAdvance.Text = m_R.GetString("btnAdvance");

            // A default address is shown until `GetMeterInfo` replaces it in edit mode.
            ipAddress.Text = "192.168.1.100";

            // An OEM value of 0 hides the Ethernet option, so only no communication and serial can
            // be chosen.
            if (XMLConfig.newInstance.OEM.OEM == 0)
            {
                rdoNet.Visible = false;

            }
            else
            {
                rdoNet.Visible = true;
            }

        }

        /// <summary>
        /// 增加仪表信息
        /// </summary>
        public void AddRecInfo()
        {
            // Builds a new meter record from the controls, asks the add-instrument form to create
            // the project database, stores the record in that project's meter config, and
            // refreshes the tree view.
            ModMeterInfo.MeterName = tbrectName.Text;

            // The model id is found in two lookups: the model's type name from the series id and
            // the model's display text, then the type id from the series id and that name. The id
            // is narrowed to `short` for `RecInfoId`.
            string typeName = BllRecInfo.Instance().GetRecInfoTypeName(HIS_DB.GetHisSqlConn(), (int)cmbSeriesRect.SelectedValue, cmbRecVertion.Text);
            int typeId = BllRecInfo.Instance().GetRecInfoTypeId(HIS_DB.GetHisSqlConn(), (int)cmbSeriesRect.SelectedValue, typeName);

            ModMeterInfo.CommRednyId = 0;
            ModMeterInfo.RecInfoId = (short)typeId;
            
            // `Convert.ToInt16` throws on text that is not a number in the `short` range;
            // `txtrectAddr_Leave` resets such text to 6 when the box loses focus.
            ModMeterInfo.RecAddress = Convert.ToInt16(txtrectAddr.Text);

            // Each id is the bound lookup table's `TypeId` column, read through `SelectedValue`.
            // Any combo left unbound has a null `SelectedValue`, and this line then throws.
            ModMeterInfo.CommPortNoId = Convert.ToInt16(cmbCom.SelectedValue.ToString());
            ModMeterInfo.BaudRateId = Convert.ToInt16(cmbRectBaud.SelectedValue.ToString());
            ModMeterInfo.ParityId = Convert.ToInt16(cmbCRC.SelectedValue.ToString());
            ModMeterInfo.DataBitsId = Convert.ToInt16(cmbRectDatabit.SelectedValue.ToString());
            ModMeterInfo.StopBitId = Convert.ToInt16(cmbStopBits.SelectedValue.ToString());
            ModMeterInfo.IPAddress = ipAddress.Text;
            ModMeterInfo.FenreTroPort = txtFenretro.Text.ToString();
            ModMeterInfo.ModbusPort = Convert.ToInt32(txtModBus.Text.ToString());
            ModMeterInfo.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ModMeterInfo.ModifyTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ModMeterInfo.MeterState = 1;
            // The default sample interval comes from the displayed baud text and the constant 600.
            // `int.Parse` throws if the displayed baud name is not a plain number.
            ModMeterInfo.DefSample =Convert.ToInt32( HISCurrFun.GetSendInterval(int.Parse(cmbRectBaud.Text), 600));
            // The three radio buttons share one group box, so exactly one is checked; the stored
            // codes are 0 for serial, 1 for Ethernet and -1 for no communication.
            if (rdoCom.Checked == true)
            {
                ModMeterInfo.CommTypeId = 0;
            }
            if (rdoNet.Checked == true)
            {
                ModMeterInfo.CommTypeId = 1;
            }
            if (rdoNoCom.Checked == true)
            {
                ModMeterInfo.CommTypeId = -1;
            }
            // The event flag is set on the project database only for the model whose text is
            // "mL1500"; it must be set before `CreatRec` receives `ProjectDb`.
            if (cmbRecVertion.Text == "mL1500")
            {
                ProjectDb.IsEvent = 1;
            }
            else
            {
                ProjectDb.IsEvent = 0;
            }
            // The project is created first; the meter record is then added to the config file
            // under `tbpath`.
            frm.CreatRec(ProjectDb);
            BllMeterInfo.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + this.tbpath.Text + HIS_DB.METER_CONFIG_PATH, ModMeterInfo);

            // Rebuilds the add form's tree for the current project and triggers its file-click
            // handling.
            if (frm.ins != null)
            {
                frm.ins.InitTreeViewList(frm._pro);
                if (Globle._ShowModel == 0)
                {
                    frm.ins.FileClick();
                }
                else
                {
                    frm.ins.FileClick();
                }
            }
        }

        /// <summary>
        /// 修改仪表信息
        /// </summary>
        public void ModifyRecInfo()
        {
            // Fills `ModMeterInfo` from the controls, much as `AddRecInfo` does, but leaves
            // `CreateTime` and `DefSample` untouched. The event flag is written directly to the
            // project config instead of being set on `ProjectDb`. This path needs `_pManger` and
            // `_frmI`, which only the edit constructor sets.
            ModMeterInfo.MeterName = tbrectName.Text;

            string typeName = BllRecInfo.Instance().GetRecInfoTypeName(HIS_DB.GetHisSqlConn(), (int)cmbSeriesRect.SelectedValue, cmbRecVertion.Text);
            int typeId = BllRecInfo.Instance().GetRecInfoTypeId(HIS_DB.GetHisSqlConn(), (int)cmbSeriesRect.SelectedValue, typeName);
            ModMeterInfo.CommRednyId = 0;
            ModMeterInfo.RecInfoId = (short)typeId;
            ModMeterInfo.RecAddress = Convert.ToInt16(txtrectAddr.Text);
            ModMeterInfo.CommPortNoId = Convert.ToInt16(cmbCom.SelectedValue.ToString());
            ModMeterInfo.BaudRateId = Convert.ToInt16(cmbRectBaud.SelectedValue.ToString());
            ModMeterInfo.ParityId = Convert.ToInt16(cmbCRC.SelectedValue.ToString());
            ModMeterInfo.DataBitsId = Convert.ToInt16(cmbRectDatabit.SelectedValue.ToString());
            ModMeterInfo.StopBitId = Convert.ToInt16(cmbStopBits.SelectedValue.ToString());
            ModMeterInfo.IPAddress = ipAddress.Text;
            ModMeterInfo.FenreTroPort = txtFenretro.Text.ToString();
            ModMeterInfo.ModbusPort =Convert.ToInt32( txtModBus.Text.ToString());
            ModMeterInfo.ModifyTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ModMeterInfo.MeterState = 1;
            if (cmbRecVertion.Text == "mL1500")
            {
                // Sets the project-level event flag to 1 for the "mL1500" model and to 0
                // otherwise, on the record whose id is `ProjectDb.Id`.
                BllProjectDB.Instance().UpdateEvent(HIS_DB.ACCESS_DB_DEFCONN + _pManger.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, 1, ProjectDb.Id);
            }
            else
            {
                BllProjectDB.Instance().UpdateEvent(HIS_DB.ACCESS_DB_DEFCONN + _pManger.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, 0, ProjectDb.Id);
            }

            if (rdoCom.Checked == true)
            {
                ModMeterInfo.CommTypeId = 0;
            }
            if (rdoNet.Checked == true)
            {
                ModMeterInfo.CommTypeId = 1;
            }
            if (rdoNoCom.Checked == true)
            {
                ModMeterInfo.CommTypeId = -1;
            }
            // The message box reports whether the update succeeded; either way, the form is hidden
            // afterwards and the project is reopened.
            if (BllMeterInfo.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + this.tbpath.Text + HIS_DB.METER_CONFIG_PATH, ModMeterInfo))
            {
                MessageBox.Show(m_R.GetString("MsgInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(m_R.GetString("MsgInfoErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this .Visible =false;

            // Runs while the form is hidden; `btnOK_Click` closes it right after this method
            // returns.
            _frmI.m_Main._FirstForm.OpenPro2();

        }

        /// <summary>
        /// 获得仪表信息
        /// </summary>
        /// <param name="meterName">仪表名称</param>
        public void GetMeterInfo(String meterName)
        {
           // The record is looked up by the name shown in `tbrectName`, inside the meter config
           // under `tbpath`.
           ModMeterInfo = BllMeterInfo.Instance().GetModel(HIS_DB.ACCESS_DB_DEFCONN + this.tbpath.Text + HIS_DB.METER_CONFIG_PATH, tbrectName.Text);
           // If no model is stored under `RecInfoId`, a default series is chosen by the OEM flag
           // so that the series list still gets a value.
           ModRecInfo ModRecInfo = BllRecInfo.Instance().GetModel(HIS_DB.GetHisSqlConn(), ModMeterInfo.RecInfoId);
            if (ModRecInfo == null)
            {


                if (XMLConfig.newInstance.OEM.OEM == 0)
                {
                    ModRecInfo = new ModRecInfo();
                    ModRecInfo.ClassId = 48;
                    ModRecInfo.OemName = "mR3000";
                }
                else
                {
                    ModRecInfo = new ModRecInfo();
                    ModRecInfo.ClassId = 43;
                    ModRecInfo.Name = "U6-200";
                }
            }
            // Setting the series fires cmbSeriesRect_SelectedIndexChanged, which reloads the model
            // list before the model text is set. Mono finds the value by Equals, so it takes the
            // type of the Id column (int), not the short of ClassId.
            cmbSeriesRect.SelectedValue = (int)ModRecInfo.ClassId;
            // This selects the model by its display text in the list that the series change just
            // reloaded.
            cmbRecVertion.Text = ModRecInfo.OemName;
            txtrectAddr.Text = ModMeterInfo.RecAddress.ToString();
            // A stored id of 0 is treated as unset and replaced by `TypeId` 1. For example, a
            // `BaudRateId` of 0 selects the baud row with `TypeId` 1. Parity is the exception: 0
            // is kept as 0.
            cmbCom.SelectedValue = ModMeterInfo.CommPortNoId==0?1:ModMeterInfo.CommPortNoId;
            cmbRectBaud.SelectedValue =ModMeterInfo.BaudRateId==0? 1:ModMeterInfo.BaudRateId; 
            cmbCRC.SelectedValue = ModMeterInfo.ParityId==0?0:ModMeterInfo.ParityId; 
            cmbRectDatabit.SelectedValue = ModMeterInfo.DataBitsId==0?1:ModMeterInfo.DataBitsId;
            cmbStopBits.SelectedValue =ModMeterInfo.StopBitId==0?1: ModMeterInfo.StopBitId; 
            // An empty stored address is replaced by a default in the record itself, not only in
            // the control.
            if(ModMeterInfo.IPAddress=="")
            {
                ModMeterInfo.IPAddress = "192.168.1.1";
            }
            ipAddress.Text = ModMeterInfo.IPAddress;
            // A stored port of "0" falls back to 32760 for UDP and 502 for TCP, the same defaults
            // the designer gives the text boxes.
            txtFenretro.Text = ModMeterInfo.FenreTroPort.ToString()=="0"? "32760":ModMeterInfo.FenreTroPort.ToString();
            txtModBus.Text = ModMeterInfo.ModbusPort.ToString()=="0"?"502": ModMeterInfo.ModbusPort.ToString();
            // Checking a radio button raises its `CheckedChanged` handler, which shows the
            // matching parameter group and resizes the form.
            if (ModMeterInfo.CommTypeId == 0)
            {
                rdoCom.Checked = true;
            }
            if (ModMeterInfo.CommTypeId == 1)
            {
                rdoNet.Checked = true;
            }
            if (ModMeterInfo.CommTypeId == -1)
            {
                rdoNoCom.Checked = true;
            }
        }

        /// <summary>
        /// 根据仪表系列改变仪表型号
        /// </summary>
        /// <param name="TypeId"></param>
        public void GetRecVerison(int TypeId)
        {


            // Loads the models whose `ClassId` equals the series id, with `OemName` displayed and
            // `Id` as the value. When there are no rows, the list is unbound, and
            // `cmbRecVertion_SelectedIndexChanged` then clears its items in the catch block.
            DataTable dt = BllRecInfo.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "Id,OemName", "ClassId=" + TypeId, "");
            if (dt.Rows.Count > 0)
            {
                cmbRecVertion.DisplayMember = "OemName";
                cmbRecVertion.ValueMember = "Id";
                cmbRecVertion.DataSource = dt;
            }
            else
            {
                cmbRecVertion.DisplayMember = "OemName";
                cmbRecVertion.ValueMember = "Id";
                cmbRecVertion.DataSource = null;
            }
        }

        /// <summary>
        /// 获得仪表类型
        /// </summary>
        public void GetRectType()
        {
            // Filters the series table by `State`: 1 when the OEM value is 0, and 0 otherwise.
            // With no rows, the combo stays unbound.
            int State=0;

            if (XMLConfig.newInstance.OEM.OEM == 0)
            {
                State = 1;
            }

            DataTable dt = Bll.Base.HisCfg.BllRecClass.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "State="+State, "");

            if (dt.Rows.Count > 0)
            {
                cmbSeriesRect.DisplayMember = "ClassName";
                cmbSeriesRect.ValueMember = "Id";
                cmbSeriesRect.DataSource = dt;
            }
        }

        /// <summary>
        /// 获得串口号
        /// </summary>
        public void GetCom()
        {


            // Binds the serial ports, with `TypeId` as the value that is stored as `CommPortNoId`.
            DataTable dt = BllCommPortNoType.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (dt.Rows.Count > 0)
            {
                cmbCom.DisplayMember = "CommPortNoName";
                cmbCom.ValueMember = "TypeId";
                cmbCom.DataSource = dt;
            }


        }

        /// <summary>
        /// 获得波特率
        /// </summary>
        public void GetBandRate()
        {
            // Rows come in descending `Id` order, and `SelectedIndex` 4 picks the fifth row. That
            // index needs at least five items in the list, from the binding or from the designer's
            // entries.
            DataTable dt = BllBaudRateType.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "Id desc");
            if (dt.Rows.Count > 0)
            {
                cmbRectBaud.DisplayMember = "BaudRateName";
                cmbRectBaud.ValueMember = "TypeId";
                cmbRectBaud.DataSource = dt;
            }
            // Binding and this selection can raise `cmbRectBaud_SelectedIndexChanged`; at this
            // point serial is not checked, so that handler does nothing.
            cmbRectBaud.SelectedIndex = 4;
        }

        /// <summary>
        /// 获得校验类型
        /// </summary>
        public void GetParity()
        {
            // Binds the parity types; `TypeId` is stored as `ParityId`, and 0 is a value that
            // `GetMeterInfo` keeps.
            DataTable dt = BllParityType.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (dt.Rows.Count > 0)
            {
                cmbCRC.DisplayMember = "ParityName";
                cmbCRC.ValueMember = "TypeId";
                cmbCRC.DataSource = dt;
            }
        }

        /// <summary>
        /// 获得数据位
        /// </summary>
        public void GetDataBits()
        {

            // Selects the first data-bits row by default; `GetMeterInfo` overrides this in edit
            // mode.
            DataTable dt = Bll.Base.HisCfg.BllDataBitsType.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (dt.Rows.Count > 0)
            {
                cmbRectDatabit.DisplayMember = "DataBitsName";
                cmbRectDatabit.ValueMember = "TypeId";
                cmbRectDatabit.DataSource = dt;
            }
            cmbRectDatabit.SelectedIndex = 0;
        }

        /// <summary>
        /// 获得停止位
        /// </summary>
        public void GetStopBits()
        {
            // Binds the stop-bit types, with `TypeId` stored as `StopBitId`.
            DataTable dt = BllStopBitType.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (dt.Rows.Count > 0)
            {
                cmbStopBits.DisplayMember = "StopBitName";
                cmbStopBits.ValueMember = "TypeId";
                cmbStopBits.DataSource = dt;
            }
        }
        /// <summary>
        /// 单击按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      
        private void btnAdvance_Click(object sender, EventArgs e)
        {
            // In create mode, the record gets starting timing values (delay 2, real-data delay 2,
            // sample 2, resend 3) before the advanced dialog opens, and the dialog is kept on top.
            // In edit mode, the dialog shows the values already loaded.
            if (isCreatRect)
            {
                ModMeterInfo.DelayTime = 2;
                ModMeterInfo.RealDataDelay = 2;
                ModMeterInfo.DefSample = 2;
                ModMeterInfo.ReSendTime = 3;

                FrmAdvance frmAds = new FrmAdvance(ModMeterInfo, this);
                frmAds.TopMost = true;
                frmAds.ShowDialog();
            }
            else
            {
                FrmAdvance frmAds = new FrmAdvance(ModMeterInfo, this);
                frmAds.ShowDialog();
            }
        }

        /// <summary>
        /// Serial mode shows the serial group inside the parameter group, hides the Ethernet group,
        /// and restores the full height measured by `CalFrmSize`.
        /// </summary>
        private void rdoCom_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCom.Checked == true)
            {
                groupTranPara.Visible = true;
                GroupNetPara.Visible = false;
                groupComPara.Visible = true;
                btnAdvance.Enabled = true;
                this.Height = FrmHeight;
            }
        }

        /// <summary>
        /// Ethernet mode shows the Ethernet group in place of the serial group, both of which sit
        /// at about the same position, and restores the full height.
        /// </summary>
        private void rdoNet_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNet.Checked == true)
            {
                groupTranPara.Visible = true;
                GroupNetPara.Visible = true;
                groupComPara.Visible = false;
                btnAdvance.Enabled = true;
                this.Height = FrmHeight;
            }
        }

        /// <summary>
        /// No-communication mode hides all parameters, disables Advanced and shrinks the form back
        /// to the collapsed height.
        /// </summary>
        private void rdoNoCom_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNoCom.Checked == true)
            {
                groupTranPara.Visible = false;
                btnAdvance.Enabled = false;
                this.Height = InitHeigh;
            }
        }


        /// <summary>
        /// Saves through the add or the modify path, depending on the mode. An exception thrown
        /// while saving leaves the form open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (isCreatRect)
            {
                AddRecInfo();
            }
            else
            {
                ModifyRecInfo();
            }

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // In create mode, Cancel deletes the whole directory at `tbpath`, including its
            // contents, then closes the form and shows the add form again.
            if (isCreatRect)
            {
                if (System.IO.Directory.Exists(this.tbpath.Text))
                {
                    Directory.Delete(this.tbpath.Text, true);//主动删除已创建
                }
            }

            this.Close();
            if (frm != null)
            {
                frm.Show();
            }
        }

        /// <summary>
        /// 仪表系列触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSeriesRect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the model list for the newly selected series; `GetMeterInfo` depends on this
            // reload when it sets the series.
            int TypeId = Convert.ToInt32(cmbSeriesRect.SelectedValue.ToString());
            GetRecVerison(TypeId);
        }

        private void cmbRecVertion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception in this block falls through to the catch, which shows the placeholder
            // picture.
            try
            {
                int TypeId = Convert.ToInt32(cmbSeriesRect.SelectedValue.ToString());
                // Throws when no model is selected, such as after the list was unbound, so that
                // case also reaches the catch.
                int verisonId = Convert.ToInt32(cmbRecVertion.SelectedValue.ToString());
                string imageName = BllRecInfo.Instance().GetDevImgName(HIS_DB.GetHisSqlConn(),TypeId, verisonId);

                // Strips the extension, so "x.png" gives "x". A name with no dot makes
                // `LastIndexOf` return -1, and `Substring` then throws into the catch.
                DevType = imageName.Substring(0,imageName.LastIndexOf("."));
              
                // Uses the model's image when the file exists and "NULL.png" when it does not,
                // scaled to the picture box size in either case.
                if (File.Exists(HIS_DB.GetDevImgPath(imageName)))
                {
                    Bitmap toBitmap = new Bitmap(Image.FromFile(HIS_DB.GetDevImgPath(imageName)), picDevImg.Width, picDevImg.Height);
                    picDevImg.Image = toBitmap; 
                }
                else
                {
                    Bitmap toBitmap = new Bitmap(Image.FromFile(HIS_DB.GetDevImgPath("NULL.png")), picDevImg.Width, picDevImg.Height);
                    picDevImg.Image = toBitmap; 
                }
            }
            catch
            {
                // Any failure, such as no selection, a null value or a bad name, clears the model
                // list when it is not data-bound and shows the placeholder picture.
                if (cmbRecVertion.DataSource == null)
                {
                    cmbRecVertion.Items.Clear();
                }
                Bitmap toBitmap = new Bitmap(Image.FromFile(HIS_DB.GetDevImgPath("NULL.png")), picDevImg.Width, picDevImg.Height);
                picDevImg.Image = toBitmap; 
            }

        }

        private void txtModBus_Leave(object sender, EventArgs e)
        {
            try
            {
                // The port must parse as an integer from 0 to 65535. A value such as 70000 shows
                // the range message and resets the box to 502; non-numeric text throws and takes
                // the same path in the catch.
                if (int.Parse(txtModBus.Text.Trim()) >= 0 && int.Parse(txtModBus.Text.Trim()) <= 65535)
                {
                }
                else
                {
                    MessageBox.Show(txtModBus.Text.Trim() + m_R.GetString("MsgModBusRange"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtModBus.Text = "502";
                    txtModBus.Focus();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(txtModBus.Text.Trim() + m_R.GetString("MsgModBusRange"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtModBus.Text = "502";
                txtModBus.Focus();
            }
        }

        private void txtFenretro_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 65535 check as the TCP port, with a separate message; out-of-range
                // or non-numeric text resets the box to 32760.
                if (int.Parse(txtFenretro.Text.Trim()) >= 0 && int.Parse(txtFenretro.Text.Trim()) <= 65535)
                {
                }
                else
                {
                    MessageBox.Show(txtFenretro.Text.Trim() + m_R.GetString("MsgModBusRange2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFenretro.Focus();
                    txtFenretro.Text = "32760";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(txtFenretro.Text.Trim() + m_R.GetString("MsgModBusRange2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtFenretro.Focus();
                txtFenretro.Text = "32760";
            }
        }
        
        private void txtrectAddr_Leave(object sender, EventArgs e)
        {
            try
            {
                // The meter address must be from 6 to 254; for example, 5 or 255 shows the message
                // and resets the box to 6, and so does text that does not parse.
                if (int.Parse(txtrectAddr.Text.Trim()) >= 6 && int.Parse(txtrectAddr.Text.Trim()) <= 254)
                {

                }
                else
                {
                    MessageBox.Show( m_R.GetString("MsgModBusRange3"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtrectAddr.Focus();
                    txtrectAddr.Text = "6";
                    return;
                }
            }
            catch
            {
                MessageBox.Show( m_R.GetString("MsgModBusRange3"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtrectAddr.Focus();
                txtrectAddr.Text = "6";
            }

        }

        /// <summary>
        /// Back closes the form and shows the add form again without deleting the directory created
        /// for the new meter.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            this.Close();
            if (frm != null)
            {
                frm.Show();
            }
        }

        /// <summary>
        /// Recomputes the default sample interval from the new baud text, but only while serial is
        /// checked, so binding during start-up does not change it.
        /// </summary>
        private void cmbRectBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdoCom.Checked == true)
            {
                ModMeterInfo.DefSample =Convert.ToInt32( HISCurrFun.GetSendInterval(int.Parse(cmbRectBaud.Text), 600));
            }
        }
    }
}
