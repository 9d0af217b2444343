/*
 * Drives a modal dialog that gathers search conditions and then starts a search. The conditions
 * are either a serial port or an Ethernet IP range, plus a device address range. The constructor
 * sets captions from this form's resources, binds the stop-bit and data-bit lists to database
 * tables, and has InitCtlValue fill the port, baud-rate and parity lists and restore saved values
 * from XMLConfig. On Search, btnFind_Click has InitMeterSchPara copy the controls into a
 * MeterSchPara and write them to Config.xml, rejects an inverted address range, runs
 * CheckMeterSchPara, then hides the form and opens SchMeterFrm modally. Throughout, the selected
 * tab index is the communication type: 0 for serial, 1 for Ethernet.
 */
using Assistant;
using Bll.HisCfg;
using General;
using Model;
using Model.DB;
using Model.DB.HisCfg;
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using ObdaVik.WinForm.SolutionForms;

namespace ObdaVik.WinForm
{
    public partial class QueryPraSetting : Form
    {
        #region private member

        /// <summary>
        /// Main form that supplies g_AppPara to InitCtlValue and InitMeterSchPara, and that is
        /// handed on to SchMeterFrm when a search starts.
        /// </summary>
        private MainForm m_Main = null;

        /// <summary>
        /// Reads strings from the resources tied to this form's type; every caption and every
        /// message box text in this class comes through it.
        /// </summary>
        private ResourceManager m_Rm = null;

        /// <summary>
        /// Only UpdateXmlPara reads this field, for DirectoryPath, which locates the Config.xml it
        /// rewrites.
        /// </summary>
        private AppPara m_App = null;

        #endregion

        #region 构造
        
        /// <summary>
        /// Builds the dialog in a fixed order: designer controls first, then resources and
        /// captions, then the database-bound stop-bit and data-bit lists, then the remaining lists
        /// and saved values in InitCtlValue.
        /// </summary>
        public QueryPraSetting(MainForm mainFrom)
        {
            InitializeComponent();

            m_Main = mainFrom;

            // Must be created before LoadResource, which reads every caption through it.
            m_Rm = new System.Resources.ResourceManager(typeof(QueryPraSetting));

            //载入资源
            LoadResource();

            // InitCtlValue and InitMeterSchPara do not use this field; they fetch g_AppPara from
            // m_Main again each time they run.
            m_App = mainFrom.g_AppPara;

            GetStopBits();//获取停止位
            GetDataBits();//获取数据位
            InitCtlValue();
        }
        #endregion
        #region 加载资源
        /// <summary>
        /// 加载界面显示文本
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_Rm.GetString("QueryPraSetting"); 
            this.gbxSearch.Text = m_Rm.GetString("GbxSearchText");
            // These two lines index TabPages[1], so they must run while both tabs are still
            // present, before the OEM removal below.
            this.tabCtlComm.TabPages[0].Text = m_Rm.GetString("TabPagesCom");
            this.tabCtlComm.TabPages[1].Text = m_Rm.GetString("TabPagesEth");
            this.gbxCom.Text = m_Rm.GetString("gbxCom");
            this.gbxEtn.Text = m_Rm.GetString("gbxEtn");
            this.gbxComlb101.Text = m_Rm.GetString("gbxComlb101");
            this.gbxComlb102.Text = m_Rm.GetString("gbxComlb102");
            this.gbxComlb103.Text = m_Rm.GetString("gbxComlb103");
            this.gbxEthlb101.Text = m_Rm.GetString("gbxEthlb101");
            this.gbxEthlb102.Text = m_Rm.GetString("gbxEthlb102");
            this.gbxEthlb103.Text = m_Rm.GetString("gbxEthlb103");
            this.gbxAdds.Text = m_Rm.GetString("gbxAdds");
            this.gbxAddsLbl01.Text = m_Rm.GetString("gbxAddsLbl01");
            this.gbxAddsLbl02.Text = m_Rm.GetString("gbxAddsLbl02");
            this.btnFind.Text = m_Rm.GetString("btnFind");
            this.btnCancel.Text = m_Rm.GetString("btnCancel");


            // With this OEM type the Ethernet tab is removed and one tab remains, so SelectedIndex
            // stays 0 and searches always take the serial branch of InitMeterSchPara.
            if (XMLConfig.newInstance.OEM.OEM == XMLConfig.OEMType.OEM_GP)
            {
               tabCtlComm.TabPages.Remove(this.tabPage2);//该OEM厂家删除以太网设置选项 
            }
           
        }
        #endregion

        #region methods
        /// <summary>
        /// 初始化控件值
        /// </summary>
        protected void InitCtlValue()
        {
            AppPara para = m_Main.g_AppPara;

            //串口配置
            Dictionary<int, string> coms = CommPara.getSerialPortNames();
            // Only the port names (dictionary values) go into the list and the integer keys are
            // dropped, so the displayed text alone identifies the port later in InitMeterSchPara
            // and CheckMeterSchPara.
            foreach (var kv in coms)
            {
                this.cmbComNO.Items.Add(kv.Value);
            }

            // Baud rates come from the database in the current language; InitMeterSchPara later
            // parses the displayed name as an integer, so a name that is not a plain number is
            // rejected there with a message.
            List<ModBaudRateType> baudRates = BllBaudRateType.Instance().GetListByLanguage(para.HisConfigSqlConn, para.LangType);
            foreach (var kv in baudRates)
            {
                this.cmbBaudrate.Items.Add(kv.BaudRateName);
            }

            // Parity names are shown in the current language; InitMeterSchPara maps the chosen
            // text back to an id through the same database table.
            List<ModParityType> parities = BllParityType.Instance().GetListByLanguage(para.HisConfigSqlConn, para.LangType);
            foreach (var kv in parities)
            {
                this.cmbcheck.Items.Add(kv.ParityName);
            }

            if (this.cmbComNO.Items.Count > 0)
            {
                // The first port is selected here; the ComName that UpdateXmlPara saves is not
                // applied in this method.
                this.cmbComNO.SelectedIndex = 0;
            }

            if (this.cmbBaudrate.Items.Count > 0)
            {
                // The saved value is a list position, matching the SelectedIndex that
                // UpdateXmlPara writes, not a rate: a saved 2 selects the third rate in database
                // order. It must be below Items.Count, since the SelectedIndex setter throws for a
                // larger index.
                this.cmbBaudrate.SelectedIndex = XMLConfig.newInstance.serialPara.baudrate;
            }

            if (this.cmbcheck.Items.Count > 0)
            {
                // Same rule as the baud rate: the saved parity is a position in the
                // database-ordered list, so reordering that table changes which parity is
                // restored.
                this.cmbcheck.SelectedIndex = XMLConfig.newInstance.serialPara.parity;
            }

            //以太网配置
            this.startIpAddress.Text = XMLConfig.newInstance.ethPara.StartIP;
            this.endIpAddress.Text = XMLConfig.newInstance.ethPara.EndIP;
            // The saved port is written back as text; tbPortNO_Leave resets it to 1 when focus
            // leaves the box with text outside 1..65535.
            this.tbPortNO.Text = XMLConfig.newInstance.ethPara.EthPort.ToString();

            //地址区间
            this.tbxAddStart.Text = XMLConfig.newInstance.serialPara.startAddr.ToString();
            // Both address boxes are restored from serialPara even for Ethernet, because
            // UpdateXmlPara keeps StartAddr and EndAddr under SerialPara for both tabs.
            this.tbxAddEnd.Text = XMLConfig.newInstance.serialPara.endAddr.ToString();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
           
            MeterSchPara schPara = new MeterSchPara();

            // InitMeterSchPara fills schPara and also saves the form's values to Config.xml. A
            // false return has already shown its own message.
            if (!InitMeterSchPara(schPara))
            {
                return;
            }

            // Both boxes have already passed HISCurrFun.CheckIsNumber inside InitMeterSchPara
            // before these parses. An inverted range, such as 200 to 10, is not swapped: both
            // boxes are reset to 1 and 254 and the search is abandoned.
            if (int.Parse(this.tbxAddStart.Text.Trim()) > int.Parse(this.tbxAddEnd.Text.Trim()))
            {
                MessageBox.Show(m_Rm.GetString("MsgAddRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbxAddStart.Text = "1";
                tbxAddEnd.Text = "254";
                tbxAddEnd.Focus();
                return;
            }

            // Bounds and format checks; each one that fails shows its own message.
            if (!CheckMeterSchPara(schPara))
            {
                return;
            }

            // The form is hidden rather than closed while SchMeterFrm runs modally. SchMeterFrm
            // receives a reference to this form and the tab index that also became
            // schPara.CommType.
            this.Hide();

            SchMeterFrm schMeter = new SchMeterFrm(m_Main, schPara, this.tabCtlComm.SelectedIndex,this);
            schMeter.TopMost = true;
            schMeter.ShowDialog();
            // Closed unless SchMeterFrm showed it again (under Mono a hidden modal form keeps its
            // owner disabled).
            if (!this.Visible)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 初始化抄表参数
        /// </summary>
        /// <param name="schPara">抄表参数</param>
        protected bool InitMeterSchPara(MeterSchPara schPara)
        {
            AppPara para = m_Main.g_AppPara;

            //1 是否是串口通讯
            schPara.CommType = this.tabCtlComm.SelectedIndex;
            
            //更新Xml文件
            UpdateXmlPara(schPara);
            
            // UpdateXmlPara has already saved the form's values at this point, so the file keeps
            // them even when a check below returns false. The tab index decides which controls are
            // read: 0 the serial ones, 1 the Ethernet ones.
            switch (schPara.CommType)
            {
               
                case 0://串口配置

                    try
                    {
                        // SelectedItem is null when no serial port was listed. The resulting
                        // exception is caught and reported as a port-number error.
                        schPara.ComNO = this.cmbComNO.SelectedItem.ToString();
                    }
                    catch
                    {
                        MessageBox.Show(m_Rm.GetString("MsgComNOError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    try
                    {
                        // The displayed rate name is parsed as the number itself, so an item
                        // "9600" gives 9600; null or non-numeric text lands in the catch.
                        schPara.BaudRate = int.Parse(this.cmbBaudrate.SelectedItem.ToString());
                    }
                    catch
                    {
                        MessageBox.Show(m_Rm.GetString("MsgBaudRateError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    try
                    {
                        // The parity id is looked up from the displayed name in the current
                        // language; CheckMeterSchPara later rejects a negative id.
                        schPara.ParityBit = BllParityType.Instance().GetTypeIdByParityName(para.HisConfigSqlConn,  para.LangType, this.cmbcheck.Text.ToString());

                        schPara.ParityBitName = this.cmbcheck.Text.ToString();
                    }
                    catch
                    {
                        MessageBox.Show(m_Rm.GetString("MsgParityBitError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    break;
                case 1://以太网通讯

                    // The IP strings are copied without checks here; CheckMeterSchPara validates
                    // each one and then the pair.
                    schPara.StartIP = this.startIpAddress.Text;
                    schPara.EndIP = this.endIpAddress.Text;
                    // This parse relies on the box holding digits; tbPortNO_KeyPress and
                    // tbPortNO_Leave restrict the text while the user edits it.
                    schPara.PortNO = int.Parse(this.tbPortNO.Text);
                    break;
                default:
                    MessageBox.Show(m_Rm.GetString("MsgCommTypeError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }

            //初试地址
            bool inputIntegerYes = HISCurrFun.CheckIsNumber(this.tbxAddStart.Text);
            // The address boxes are checked only for numeric form here; their bounds are checked
            // in CheckMeterSchPara.
            if (!inputIntegerYes)
            {
                MessageBox.Show(m_Rm.GetString("MsgStart") + m_Rm.GetString("MsgAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            //结束地址
            inputIntegerYes = HISCurrFun.CheckIsNumber(this.tbxAddEnd.Text);
            if (!inputIntegerYes)
            {
                MessageBox.Show(m_Rm.GetString("MsgEnd") + m_Rm.GetString("MsgAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // CheckMeterSchPara bounds-checks these two values against METER_ADDR_AREA.
            schPara.AddStart = int.Parse(this.tbxAddStart.Text);
            schPara.AddEnd = int.Parse(this.tbxAddEnd.Text);

            return true;
        }

        /// <summary>
        /// 更新Xml文件
        /// </summary>
        /// <param name="schPara"></param>
        public void UpdateXmlPara(MeterSchPara schPara)
        {
            // Rewrites Config.xml in place: it loads the file, edits matching children of the root
            // Config element and saves to the same path. Elements that are missing from the file
            // are not created.
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the document from fetching external resources, such as DTDs,
            // while it loads.
            doc.XmlResolver = null;
            // Named as XMLConfig reads it, since a case-sensitive file system tells config.xml apart.
            doc.Load(m_App.DirectoryPath + "\\Config.xml");
            // Only the direct children of the root Config element are visited, plus one level
            // below SerialPara and EthPara.
            XmlNodeList PortList = doc.SelectSingleNode("Config").ChildNodes;
            foreach (XmlNode node1 in PortList)
            {
                if (node1.NodeType == XmlNodeType.Element)
                {
                    XmlElement element1 = (XmlElement)node1;
                    if (element1.Name == "SerialPara")
                    {
                        XmlNodeList decSectList = element1.ChildNodes;
                        foreach (XmlNode node2 in decSectList)
                        {
                            if (node1.NodeType == XmlNodeType.Element)
                            {
                                // Port, baud rate and parity are saved only for a serial search.
                                // Baudrate and Parity store list positions (SelectedIndex), which
                                // InitCtlValue reads back as indexes through XMLConfig.
                                if (schPara.CommType == 0)
                                {
                                    if (node2.Name == "ComName")
                                    {
                                        node2.InnerText = this.cmbComNO.Text;
                                    }
                                    if (node2.Name == "Baudrate")
                                    {
                                        node2.InnerText = this.cmbBaudrate.SelectedIndex.ToString();
                                    }
                                    if (node2.Name == "Parity")
                                    {
                                        node2.InnerText = this.cmbcheck.SelectedIndex.ToString();
                                    }
                                }

                                // StartAddr and EndAddr are saved for both communication types, so
                                // an Ethernet search also updates the SerialPara section.
                                if (node2.Name == "StartAddr")
                                {
                                    node2.InnerText = this.tbxAddStart.Text;
                                }
                                if (node2.Name == "EndAddr")
                                {
                                    node2.InnerText = this.tbxAddEnd.Text;
                                }
                            }
                        }
                    }// end if (element1.Name == "SerialPara")

                    // Ethernet values are written only when the Ethernet tab is selected.
                    if (element1.Name == "EthPara" && schPara.CommType == 1)
                    {
                        XmlNodeList decSectList = element1.ChildNodes;
                        foreach (XmlNode node2 in decSectList)
                        {
                            if (node1.NodeType == XmlNodeType.Element)
                            {
                                if (node2.Name == "StartIP")
                                {
                                    node2.InnerText = this.startIpAddress.Text;
                                }
                                if (node2.Name == "EndIP")
                                {
                                    node2.InnerText = this.endIpAddress.Text;
                                }
                                if (node2.Name == "EthPort")
                                {
                                    node2.InnerText = this.tbPortNO.Text;
                                }
                            }
                        }
                    } //end if (element1.Name == "EthPara")
                }
            }
            
            // Overwrites the loaded file. A load or save failure is not caught in this class and
            // propagates out of btnFind_Click.
            doc.Save(m_App.DirectoryPath + "\\Config.xml");
           
        }

        /// <summary>
        ///检查搜索条件是否合法
        /// </summary>
        /// <param name="schPara">抄表参数</param>
        /// <returns>true 合法 false 不合法</returns>
        protected bool CheckMeterSchPara(MeterSchPara schPara)
        {
            // Validates what InitMeterSchPara put into schPara. Each failure shows one message and
            // returns false, so later checks are skipped. A CommType other than 0 or 1 goes
            // straight to the address checks.
            switch (schPara.CommType)
            {
              
                case 0://串口配置

                    // The port name is checked again through CommPara at search time, after the
                    // list was filled in the constructor.
                    if (!CommPara.checkSerialPort(schPara.ComNO))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgComNOError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // A negative id from the parity lookup is treated as an unknown parity.
                    if (schPara.ParityBit < 0)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgParityBitError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    break;
                case 1://以太网通讯

                    // Each IP string is checked alone, then validateIP checks the start and end as
                    // a pair; that failure's message uses the MsgMax prefix.
                    if (!Util.IsIPSect(schPara.StartIP))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgStart") + m_Rm.GetString("MsgIPAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (!Util.IsIPSect(schPara.EndIP))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgEnd") + m_Rm.GetString("MsgIPAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (!Util.validateIP(schPara.StartIP, schPara.EndIP))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgMax") + m_Rm.GetString("MsgIPAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // The bounds here come from ETH_PORT_AREA, separate from the 1..65535 test in
                    // tbPortNO_Leave.
                    if (!Util.IsInBound(schPara.PortNO, Assistant.ETH_PORT_AREA.MIN_PORT, Assistant.ETH_PORT_AREA.MAX_PORT))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgPortNOError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    break;
            }

            //初试地址
            if (!Util.IsInBound(schPara.AddStart, METER_ADDR_AREA.MIN_ADDR, METER_ADDR_AREA.MAX_ADDR))
            {
                MessageBox.Show(m_Rm.GetString("MsgStart") + m_Rm.GetString("MsgAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            //结束地址
            if (!Util.IsInBound(schPara.AddEnd, METER_ADDR_AREA.MIN_ADDR, METER_ADDR_AREA.MAX_ADDR))
            {
                MessageBox.Show(m_Rm.GetString("MsgEnd") + m_Rm.GetString("MsgAddrError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Runs only after every check above has passed.
            schPara.CheckSmallBig();

            return true;
        }
        #endregion

        #region event

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing Config.xml; only the search path writes it, through
            // UpdateXmlPara.
            this.Close();
        }

        //以下限制输入条件在合法的范围
        private void tbStartIP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }

        private void tbStartIP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }
        private void tbStartIP3_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }

        private void tbStartIP4_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }

        private void tbEndIP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }

        private void tbEndIP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }
        private void tbEndIP3_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }
    
        private void tbEndIP4_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }

        private void tbPortNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The designer wires this handler to tbPortNO; Util.LimitKeyPressIsDigit decides which
            // typed characters reach the box.
            Util.LimitKeyPressIsDigit(e);
        }

        private void tbxAddStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }
            
        private void tbxAddEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.LimitKeyPressIsDigit(e);
        }
        private void cmbComNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so it does not reach the list's own
            // handling. This applies to the port, baud-rate and parity lists, but not to the
            // stop-bit or data-bit lists.
            e.Handled = true;
        }
        private void cmbBaudrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbcheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        //获取数据位
        public void GetDataBits()
        {
            // Binds the data-bit rows from the HIS database, showing DataBitsName and using TypeId
            // as the value; the binding happens only when the table has rows.
            DataTable Temp = ((Bll.Base.HisCfg.BllDataBitsType)Bll.Base.HisCfg.BllDataBitsType.Instance()).GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (Temp.Rows.Count > 0)
            {
                this.cmbRectDatabit.DisplayMember = "DataBitsName";
                this.cmbRectDatabit.ValueMember = "TypeId";
                this.cmbRectDatabit.DataSource = Temp;
            }
            this.cmbRectDatabit.SelectedIndex = 0;
        }

        //获取停止位
        public void GetStopBits()
        {
            // Binds the stop-bit rows the same way, showing StopBitName with TypeId as the value.
            // No selection is set explicitly, so the bound first row is the one shown.
            DataTable Temp = ((Bll.Base.HisCfg.BllStopBitType)Bll.HisCfg.BllStopBitType.Instance()).GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "", "");
            if (Temp.Rows.Count > 0)
            {
                this.cmbStopBits.DisplayMember = "StopBitName";
                this.cmbStopBits.ValueMember = "TypeId";
                this.cmbStopBits.DataSource = Temp;
            }
        }

        /// <summary>
        /// 当光标离开地址初试时，作合法性检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxAddStart_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both parses read the same trimmed text. For example, "0" or "300" fails the
                // 1..254 test, the box is reset to 1 and focus returns here.
                if (int.Parse(this.tbxAddStart.Text.Trim()) < 1 || int.Parse(this.tbxAddStart.Text.Trim()) > 254)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbxAddStart.Text = "1";
                    tbxAddStart.Focus();
                }
            }
            catch
            {
                // Text that cannot be parsed, including empty text or a number too large for int,
                // throws and is also reset to 1, but focus moves to the end box.
                MessageBox.Show(m_Rm.GetString("MsgAddRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbxAddStart.Text = "1";
                tbxAddEnd.Focus();
            }
        }

        /// <summary>
        /// 当光标离开地址结束时，作合法性检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxAddEnd_Leave(object sender, EventArgs e)
        {
            try
            {
                // For example, "300" or "0" is reset to 254, and so is unparsable text in the
                // catch below; focus stays on this box in both cases.
                if (int.Parse(this.tbxAddEnd.Text.Trim()) > 254 || int.Parse(this.tbxAddEnd.Text.Trim()) < 1)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbxAddEnd.Text = "254";
                    tbxAddEnd.Focus();
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbxAddEnd.Text = "254";
                tbxAddEnd.Focus();
            }
        }

        /// <summary>
        /// 当光标离开端口时，作合法性检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPortNO_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1..65535. For example, "70000" or "0" is reset to "1"; empty or
                // non-numeric text throws and gets the same reset in the catch.
                if (int.Parse(this.tbPortNO.Text.Trim()) < 1 || int.Parse(this.tbPortNO.Text.Trim()) > 65535)
                {
                    MessageBox.Show(m_Rm.GetString("MsgRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbPortNO.Text = "1";
                    tbPortNO.Focus();
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgRange"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbPortNO.Text = "1";
                tbPortNO.Focus();
            }
        }

        #endregion

    }
}
