using System;
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    public class FrmConfigSetting : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public FrmConfigSetting()
        {
            InitializeComponent();

            _FORM_INIT = true;

            m_Rm = new System.Resources.ResourceManager(typeof(FrmConfigSetting));

            LoadResource();
            InitConfig();
        }

        private void InitConfig()
        {
            this.tbxMaxChlCount.Text = Properties.Settings.Default.MaxChlCount.ToString();
            this.tbxMaxCurveCount.Text = Properties.Settings.Default.MaxCurveCount.ToString();
            this.tbxPageCount.Text = Properties.Settings.Default.PageCount.ToString();
            this.tbxReportRecord.Text = Properties.Settings.Default.ReportRecord.ToString();
            this.tbxToExcel.Text = Properties.Settings.Default.ToExcel.ToString();
            this.tbxMaxExcelPageCount.Text = Properties.Settings.Default.MaxExcelPageCount.ToString();
        }

        /// <summary>
        /// 根据语言包中的内容加载界面
        /// </summary>
        private void LoadResource()
        {
            this.Text = m_Rm.GetString("MainForm");

            this.GroupRange.Text = m_Rm.GetString("GroupRangeText");
            this.cbxMaxChlCount.Text = m_Rm.GetString("CbxMaxChlCountText");
            this.cbxMaxCurveCount.Text = m_Rm.GetString("CbxMaxCurveCountText");
            this.cbxPageCount.Text = m_Rm.GetString("CbxPageCountText");
            this.cbxReportRecord.Text = m_Rm.GetString("CbxReportRecordText");
            this.cbxToExcel.Text = m_Rm.GetString("CbxToExcelText");
            this.cbxMaxExcelPageCount.Text = m_Rm.GetString("CbxMaxExcelPageCountText");

            this.btnShowDefault.Text = m_Rm.GetString("BtnShowDefaultText");
            this.btnOK.Text = m_Rm.GetString("BtnOKText");
            this.btnClose.Text = m_Rm.GetString("BtnCloseText");
        }

        private void SetDefConfigValue()
        {
            this.tbxMaxChlCount.Text = this.DEF_MAX_CHL_COUNT.ToString();
            this.tbxMaxCurveCount.Text = this.DEF_MAX_CURVE_COUNT.ToString();
            this.tbxPageCount.Text = this.DEF_PAGE_COUNT.ToString();
            this.tbxReportRecord.Text = this.DEF_MAX_REPORT_RECORD.ToString();
            this.tbxToExcel.Text = this.DEF_MAX_TO_EXCEL.ToString();
            this.tbxMaxExcelPageCount.Text = this.DEF_MAXEXCEL_PAGE_COUNT.ToString();
        }
        
        private void tbxMaxChlCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)ConsoleKey.Backspace) || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbxMaxChlCount_Leave(object sender, EventArgs e)
        {
            if (_FORM_INIT)
                return;

            try
            {
                int nVal = Convert.ToInt32(this.tbxMaxChlCount.Text.Trim());
                if(!(nVal >= 1 && nVal <= 32))
                {
                    MessageBox.Show(m_Rm.GetString("MsgMaxChlCount"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if(nVal < 1)
                {
                    this.tbxMaxChlCount.Text = this.DEF_MAX_CHL_COUNT.ToString();
                }
                else
                {
                    this.tbxMaxChlCount.Text = nVal.ToString();
                }
            }
            catch
            {
                this.tbxMaxChlCount.Text = this.DEF_MAX_CHL_COUNT.ToString();
            }
        }

        private void tbxMaxCurveCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)ConsoleKey.Backspace) || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbxMaxCurveCount_Leave(object sender, EventArgs e)
        {
            if (_FORM_INIT)
                return;

            try
            {
                int nVal = Convert.ToInt32(this.tbxMaxCurveCount.Text.Trim());
                if (nVal < 20000 || nVal > 80000)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMaxCurveCount"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (nVal < 1)
                {
                    this.tbxMaxCurveCount.Text = this.DEF_MAX_CURVE_COUNT.ToString();
                }
                else
                {
                    this.tbxMaxCurveCount.Text = nVal.ToString();
                }
            }
            catch
            {
                this.tbxMaxCurveCount.Text = this.DEF_MAX_CURVE_COUNT.ToString();
            }
        }

        private void tbxPageCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)ConsoleKey.Backspace) || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbxPageCount_Leave(object sender, EventArgs e)
        {
            if (_FORM_INIT)
                return;

            try
            {
                int nVal = Convert.ToInt32(this.tbxPageCount.Text.Trim());
                if (nVal < 360 || nVal > 3600)
                {
                    MessageBox.Show(m_Rm.GetString("MsgPageCount"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (nVal < 1)
                {
                    this.tbxPageCount.Text = this.DEF_PAGE_COUNT.ToString();
                }
                else
                {
                    this.tbxPageCount.Text = nVal.ToString();
                }
            }
            catch
            {
                this.tbxPageCount.Text = this.DEF_PAGE_COUNT.ToString();
            }
        }

        private void tbxReportRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)ConsoleKey.Backspace) || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbxReportRecord_Leave(object sender, EventArgs e)
        {
            if (_FORM_INIT)
                return;

            try
            {
                int nVal = Convert.ToInt32(this.tbxReportRecord.Text.Trim());
                if (nVal < 60000 || nVal > 600000)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMaxReportRecord"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (nVal < 1)
                {
                    this.tbxReportRecord.Text = this.DEF_MAX_REPORT_RECORD.ToString();
                }
                else
                {
                    this.tbxReportRecord.Text = nVal.ToString();
                }
            }
            catch
            {
                this.tbxReportRecord.Text = this.DEF_MAX_REPORT_RECORD.ToString();
            }
        }

        private void tbxToExcel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)ConsoleKey.Backspace) || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbxToExcel_Leave(object sender, EventArgs e)
        {
            if (_FORM_INIT)
                return;

            try
            {
                int nVal = Convert.ToInt32(this.tbxToExcel.Text.Trim());
                if (nVal < 300000 || nVal > 3000000)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMaxToExcel"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (nVal < 1)
                {
                    this.tbxToExcel.Text = this.DEF_MAX_TO_EXCEL.ToString();
                }
                else
                {
                    this.tbxToExcel.Text = nVal.ToString();
                }
            }
            catch
            {
                this.tbxToExcel.Text = this.DEF_MAX_TO_EXCEL.ToString();
            }

        }

        private void tbxMaxExcelPageCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)ConsoleKey.Backspace) || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbxMaxExcelPageCount_Leave(object sender, EventArgs e)
        {
            if (_FORM_INIT)
                return;

            try
            {
                int nVal = Convert.ToInt32(this.tbxMaxExcelPageCount.Text.Trim());
                if (nVal < 60000 || nVal > 600000)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMaxExcelPageCount"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (nVal < 1)
                {
                    this.tbxMaxExcelPageCount.Text = this.DEF_MAXEXCEL_PAGE_COUNT.ToString();
                }
                else
                {
                    this.tbxMaxExcelPageCount.Text = nVal.ToString();
                }
            }
            catch
            {
                this.tbxMaxExcelPageCount.Text = this.DEF_MAXEXCEL_PAGE_COUNT.ToString();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(this.cbxMaxChlCount.Checked || this.cbxMaxCurveCount.Checked
                || this.cbxPageCount.Checked || this.cbxReportRecord.Checked
                || this.cbxToExcel.Checked || this.cbxMaxExcelPageCount.Checked)
                )
                {
                    MessageBox.Show(m_Rm.GetString("MsgNoCbxChecked"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                System.Configuration.ExeConfigurationFileMap configfile = new System.Configuration.ExeConfigurationFileMap();

                configfile .ExeConfigFilename = Application.StartupPath + "\\BrileTra.EXE.config";
                System.Configuration.Configuration config
                    = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configfile, System.Configuration.ConfigurationUserLevel.None);

                System.Configuration.AppSettingsSection section = (System.Configuration.AppSettingsSection)config.GetSection("appSettings");

                if (this.cbxMaxChlCount.Checked)
                {
                    section.Settings["MaxChlCount"].Value = this.tbxMaxChlCount.Text.Trim();
                    Properties.Settings.Default.MaxChlCount = Convert.ToInt32(this.tbxMaxChlCount.Text.Trim());                        
                }
                if (this.cbxMaxCurveCount.Checked)
                {
                    section.Settings["MaxCurveCount"].Value = this.tbxMaxCurveCount.Text.Trim();
                    Properties.Settings.Default.MaxCurveCount = Convert.ToInt32(this.tbxMaxCurveCount.Text.Trim());
                      
                }
                if (this.cbxPageCount.Checked)
                {
                    section.Settings["PageCount"].Value = this.tbxPageCount.Text.Trim();
                    Properties.Settings.Default.PageCount = Convert.ToInt32(this.tbxPageCount.Text.Trim());
                    Properties.Settings.Default.BeforePageCount = Properties.Settings.Default.PageCount;
                }
                if (this.cbxReportRecord.Checked)
                {
                    section.Settings["ReportRecord"].Value = this.tbxReportRecord.Text.Trim();
                    Properties.Settings.Default.ReportRecord = Convert.ToInt32(this.tbxReportRecord.Text.Trim());
                }
                if (this.cbxToExcel.Checked)
                {
                    section.Settings["ToExcel"].Value = this.tbxToExcel.Text.Trim();
                    Properties.Settings.Default.ToExcel = Convert.ToInt32(this.tbxToExcel.Text.Trim());
                }
                if (this.cbxMaxExcelPageCount.Checked)
                {
                    section.Settings["MaxExcelPageCount"].Value = this.tbxMaxExcelPageCount.Text.Trim();
                    Properties.Settings.Default.MaxExcelPageCount = Convert.ToInt32(this.tbxMaxExcelPageCount.Text.Trim());
                }

                config.Save();
                Properties.Settings.Default.Save();


                MessageBox.Show(m_Rm.GetString("MsgSetSuccess"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.btnClose_Click(sender, e);
            }
            catch
            {                
                MessageBox.Show(m_Rm.GetString("MsgSetError"),
                        m_Rm.GetString("MsgTip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.btnShowDefault_Click(sender, e);
            }            
        }

        private void btnShowDefault_Click(object sender, EventArgs e)
        {
            SetCbxAllSelected();
            SetDefConfigValue();
        }

        private void SetCbxAllSelected()
        {
            cbxMaxChlCount.Checked = true;
            cbxMaxCurveCount.Checked = true;
            cbxPageCount.Checked = true;
            cbxReportRecord.Checked = true;
            cbxToExcel.Checked = true;
            cbxMaxExcelPageCount.Checked = true;
        }

        private void FrmConfigSetting_Shown(object sender, EventArgs e)
        {
            _FORM_INIT = false;
        }

        private void tbxMaxChlCount_TextChanged(object sender, EventArgs e)
        {
            if(!this._FORM_INIT)
                this.cbxMaxChlCount.Checked = true;
        }

        private void tbxMaxCurveCount_TextChanged(object sender, EventArgs e)
        {
            if(!this._FORM_INIT)
                this.cbxMaxCurveCount.Checked = true;
        }

        private void tbxPageCount_TextChanged(object sender, EventArgs e)
        {
            if(!this._FORM_INIT)
                this.cbxPageCount.Checked = true;
        }

        private void tbxReportRecord_TextChanged(object sender, EventArgs e)
        {
            if(!this._FORM_INIT)
                this.cbxReportRecord.Checked = true;
        }

        private void tbxToExcel_TextChanged(object sender, EventArgs e)
        {
            if(!this._FORM_INIT)
                this.cbxToExcel.Checked = true;
        }

        private void tbxMaxExcelPageCount_TextChanged(object sender, EventArgs e)
        {
            if(!this._FORM_INIT)
                this.cbxMaxExcelPageCount.Checked = true;
        }              
        
        private readonly int DEF_MAX_CHL_COUNT = 16;
        private readonly int DEF_MAX_CURVE_COUNT = 60000;
        private readonly int DEF_PAGE_COUNT = 1800;
        private readonly int DEF_MAX_REPORT_RECORD = 65535;
        private readonly int DEF_MAX_TO_EXCEL = 655350;
        private readonly int DEF_MAXEXCEL_PAGE_COUNT = 65535;

        private System.Resources.ResourceManager m_Rm = null;
        private bool _FORM_INIT = true;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupRange = new System.Windows.Forms.GroupBox();
            this.cbxMaxExcelPageCount = new System.Windows.Forms.CheckBox();
            this.cbxPageCount = new System.Windows.Forms.CheckBox();
            this.cbxReportRecord = new System.Windows.Forms.CheckBox();
            this.cbxToExcel = new System.Windows.Forms.CheckBox();
            this.cbxMaxChlCount = new System.Windows.Forms.CheckBox();
            this.cbxMaxCurveCount = new System.Windows.Forms.CheckBox();
            this.tbxMaxExcelPageCount = new System.Windows.Forms.TextBox();
            this.tbxPageCount = new System.Windows.Forms.TextBox();
            this.tbxReportRecord = new System.Windows.Forms.TextBox();
            this.tbxToExcel = new System.Windows.Forms.TextBox();
            this.tbxMaxChlCount = new System.Windows.Forms.TextBox();
            this.tbxMaxCurveCount = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnShowDefault = new System.Windows.Forms.Button();
            this.GroupRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupRange
            // 
            this.GroupRange.Controls.Add(this.cbxMaxExcelPageCount);
            this.GroupRange.Controls.Add(this.cbxPageCount);
            this.GroupRange.Controls.Add(this.cbxReportRecord);
            this.GroupRange.Controls.Add(this.cbxToExcel);
            this.GroupRange.Controls.Add(this.cbxMaxChlCount);
            this.GroupRange.Controls.Add(this.cbxMaxCurveCount);
            this.GroupRange.Controls.Add(this.tbxMaxExcelPageCount);
            this.GroupRange.Controls.Add(this.tbxPageCount);
            this.GroupRange.Controls.Add(this.tbxReportRecord);
            this.GroupRange.Controls.Add(this.tbxToExcel);
            this.GroupRange.Controls.Add(this.tbxMaxChlCount);
            this.GroupRange.Controls.Add(this.tbxMaxCurveCount);
            this.GroupRange.Location = new System.Drawing.Point(12, 12);
            this.GroupRange.Name = "GroupRange";
            this.GroupRange.Size = new System.Drawing.Size(372, 269);
            this.GroupRange.TabIndex = 1;
            this.GroupRange.TabStop = false;
            this.GroupRange.Text = "配置参数设定：";
            // 
            // cbxMaxExcelPageCount
            // 
            this.cbxMaxExcelPageCount.AutoSize = true;
            this.cbxMaxExcelPageCount.Location = new System.Drawing.Point(36, 225);
            this.cbxMaxExcelPageCount.Name = "cbxMaxExcelPageCount";
            this.cbxMaxExcelPageCount.Size = new System.Drawing.Size(138, 16);
            this.cbxMaxExcelPageCount.TabIndex = 11;
            this.cbxMaxExcelPageCount.Text = "Excel单页最大记录数";
            this.cbxMaxExcelPageCount.UseVisualStyleBackColor = true;
            // 
            // cbxPageCount
            // 
            this.cbxPageCount.AutoSize = true;
            this.cbxPageCount.Location = new System.Drawing.Point(36, 114);
            this.cbxPageCount.Name = "cbxPageCount";
            this.cbxPageCount.Size = new System.Drawing.Size(120, 16);
            this.cbxPageCount.TabIndex = 5;
            this.cbxPageCount.Text = "曲线一屏显示记录";
            this.cbxPageCount.UseVisualStyleBackColor = true;
            // 
            // cbxReportRecord
            // 
            this.cbxReportRecord.AutoSize = true;
            this.cbxReportRecord.Location = new System.Drawing.Point(36, 151);
            this.cbxReportRecord.Name = "cbxReportRecord";
            this.cbxReportRecord.Size = new System.Drawing.Size(132, 16);
            this.cbxReportRecord.TabIndex = 7;
            this.cbxReportRecord.Text = "数据搜索最大记录数";
            this.cbxReportRecord.UseVisualStyleBackColor = true;
            // 
            // cbxToExcel
            // 
            this.cbxToExcel.AutoSize = true;
            this.cbxToExcel.Location = new System.Drawing.Point(36, 188);
            this.cbxToExcel.Name = "cbxToExcel";
            this.cbxToExcel.Size = new System.Drawing.Size(138, 16);
            this.cbxToExcel.TabIndex = 9;
            this.cbxToExcel.Text = "Excel导出最大记录数";
            this.cbxToExcel.UseVisualStyleBackColor = true;
            // 
            // cbxMaxChlCount
            // 
            this.cbxMaxChlCount.AutoSize = true;
            this.cbxMaxChlCount.Location = new System.Drawing.Point(36, 40);
            this.cbxMaxChlCount.Name = "cbxMaxChlCount";
            this.cbxMaxChlCount.Size = new System.Drawing.Size(108, 16);
            this.cbxMaxChlCount.TabIndex = 1;
            this.cbxMaxChlCount.Text = "最大显示通道数";
            this.cbxMaxChlCount.UseVisualStyleBackColor = true;
            // 
            // cbxMaxCurveCount
            // 
            this.cbxMaxCurveCount.AutoSize = true;
            this.cbxMaxCurveCount.Location = new System.Drawing.Point(36, 77);
            this.cbxMaxCurveCount.Name = "cbxMaxCurveCount";
            this.cbxMaxCurveCount.Size = new System.Drawing.Size(120, 16);
            this.cbxMaxCurveCount.TabIndex = 3;
            this.cbxMaxCurveCount.Text = "最大曲线显示记录";
            this.cbxMaxCurveCount.UseVisualStyleBackColor = true;
            // 
            // tbxMaxExcelPageCount
            // 
            this.tbxMaxExcelPageCount.Location = new System.Drawing.Point(208, 222);
            this.tbxMaxExcelPageCount.Name = "tbxMaxExcelPageCount";
            this.tbxMaxExcelPageCount.Size = new System.Drawing.Size(100, 21);
            this.tbxMaxExcelPageCount.TabIndex = 12;
            this.tbxMaxExcelPageCount.Text = "65535";
            this.tbxMaxExcelPageCount.TextChanged += new System.EventHandler(this.tbxMaxExcelPageCount_TextChanged);
            this.tbxMaxExcelPageCount.Leave += new System.EventHandler(this.tbxMaxExcelPageCount_Leave);
            this.tbxMaxExcelPageCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxMaxExcelPageCount_KeyPress);
            // 
            // tbxPageCount
            // 
            this.tbxPageCount.Location = new System.Drawing.Point(208, 111);
            this.tbxPageCount.Name = "tbxPageCount";
            this.tbxPageCount.Size = new System.Drawing.Size(100, 21);
            this.tbxPageCount.TabIndex = 6;
            this.tbxPageCount.Text = "1800";
            this.tbxPageCount.TextChanged += new System.EventHandler(this.tbxPageCount_TextChanged);
            this.tbxPageCount.Leave += new System.EventHandler(this.tbxPageCount_Leave);
            this.tbxPageCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxPageCount_KeyPress);
            // 
            // tbxReportRecord
            // 
            this.tbxReportRecord.Location = new System.Drawing.Point(208, 148);
            this.tbxReportRecord.Name = "tbxReportRecord";
            this.tbxReportRecord.Size = new System.Drawing.Size(100, 21);
            this.tbxReportRecord.TabIndex = 8;
            this.tbxReportRecord.Text = "65535";
            this.tbxReportRecord.TextChanged += new System.EventHandler(this.tbxReportRecord_TextChanged);
            this.tbxReportRecord.Leave += new System.EventHandler(this.tbxReportRecord_Leave);
            this.tbxReportRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxReportRecord_KeyPress);
            // 
            // tbxToExcel
            // 
            this.tbxToExcel.Location = new System.Drawing.Point(208, 185);
            this.tbxToExcel.Name = "tbxToExcel";
            this.tbxToExcel.Size = new System.Drawing.Size(100, 21);
            this.tbxToExcel.TabIndex = 10;
            this.tbxToExcel.Text = "655350";
            this.tbxToExcel.TextChanged += new System.EventHandler(this.tbxToExcel_TextChanged);
            this.tbxToExcel.Leave += new System.EventHandler(this.tbxToExcel_Leave);
            this.tbxToExcel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxToExcel_KeyPress);
            // 
            // tbxMaxChlCount
            // 
            this.tbxMaxChlCount.Location = new System.Drawing.Point(208, 37);
            this.tbxMaxChlCount.Name = "tbxMaxChlCount";
            this.tbxMaxChlCount.Size = new System.Drawing.Size(100, 21);
            this.tbxMaxChlCount.TabIndex = 2;
            this.tbxMaxChlCount.Text = "16";
            this.tbxMaxChlCount.TextChanged += new System.EventHandler(this.tbxMaxChlCount_TextChanged);
            this.tbxMaxChlCount.Leave += new System.EventHandler(this.tbxMaxChlCount_Leave);
            this.tbxMaxChlCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxMaxChlCount_KeyPress);
            // 
            // tbxMaxCurveCount
            // 
            this.tbxMaxCurveCount.Location = new System.Drawing.Point(208, 74);
            this.tbxMaxCurveCount.Name = "tbxMaxCurveCount";
            this.tbxMaxCurveCount.Size = new System.Drawing.Size(100, 21);
            this.tbxMaxCurveCount.TabIndex = 4;
            this.tbxMaxCurveCount.Text = "60000";
            this.tbxMaxCurveCount.TextChanged += new System.EventHandler(this.tbxMaxCurveCount_TextChanged);
            this.tbxMaxCurveCount.Leave += new System.EventHandler(this.tbxMaxCurveCount_Leave);
            this.tbxMaxCurveCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxMaxCurveCount_KeyPress);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(309, 296);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(201, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "设置";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnShowDefault
            // 
            this.btnShowDefault.Location = new System.Drawing.Point(69, 296);
            this.btnShowDefault.Name = "btnShowDefault";
            this.btnShowDefault.Size = new System.Drawing.Size(99, 23);
            this.btnShowDefault.TabIndex = 15;
            this.btnShowDefault.Text = "显示默认值";
            this.btnShowDefault.UseVisualStyleBackColor = true;
            this.btnShowDefault.Click += new System.EventHandler(this.btnShowDefault_Click);
            // 
            // FrmConfigSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 338);
            this.Controls.Add(this.btnShowDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.GroupRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Shown += new System.EventHandler(this.FrmConfigSetting_Shown);
            this.GroupRange.ResumeLayout(false);
            this.GroupRange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    
        private System.Windows.Forms.GroupBox GroupRange;
        private System.Windows.Forms.TextBox tbxMaxCurveCount;
        private System.Windows.Forms.TextBox tbxMaxChlCount;
        private System.Windows.Forms.TextBox tbxToExcel;
        private System.Windows.Forms.TextBox tbxReportRecord;
        private System.Windows.Forms.TextBox tbxPageCount;
        private System.Windows.Forms.TextBox tbxMaxExcelPageCount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbxMaxExcelPageCount;
        private System.Windows.Forms.CheckBox cbxPageCount;
        private System.Windows.Forms.CheckBox cbxReportRecord;
        private System.Windows.Forms.CheckBox cbxToExcel;
        private System.Windows.Forms.CheckBox cbxMaxChlCount;
        private System.Windows.Forms.CheckBox cbxMaxCurveCount;
        private System.Windows.Forms.Button btnShowDefault;

        
    }
}
